using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the game through the host in-process, with the player's commands, from a fresh state.
public abstract class Play
{
	protected readonly Host host = new Host ();
	// What the last command printed, and the last screen of it.
	protected string printed, screen;

	// The game's static state as the program starts, taken before any test plays.
	static readonly List<(FieldInfo, object)> fresh = new List<(FieldInfo, object)> ();

	/// <summary>
	/// Taken once, before any test instance exists, so it holds the values the program starts with.
	/// </summary>
	static Play ()
	{
		foreach (Type type in new[] { typeof(PermanentVariables), typeof(PermanentSettings), typeof(PermanentContinue), typeof(RIP) })
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public))
				fresh.Add ((field, Copy (field.GetValue (null))));
	}

	static object Copy (object value)
	{
		// Hashtables are copied one level deep. Arrays are copied all the way down, so a
		// per-player card list changed in one test never reaches the snapshot.
		if (value is Hashtable table)
			return new Hashtable (table);
		if (!(value is UnityScript.Lang.Array array))
			return value;
		UnityScript.Lang.Array copy = new UnityScript.Lang.Array ();
		foreach (object item in array)
			copy.Add (Copy (item));
		return copy;
	}

	protected Play ()
	{
		// Each test starts without saved prefs; Restart alone keeps them.
		File.Delete ("PlayerPrefs.txt");
		Restart ();
	}

	// A new start of the program: its static state anew, the saved prefs kept.
	protected void Restart ()
	{
		// Each restore hands out a fresh copy and leaves the snapshot untouched.
		foreach (var (field, value) in fresh)
			field.SetValue (null, Copy (value));
		Printed (host.Start ());
	}

	void Printed (string text)
	{
		printed = text;
		// The screen runs from the last "--- " before the final " ---". Output without a marker
		// leaves the previous screen in place.
		if (text.Contains ("--- "))
			screen = text.Substring (text.LastIndexOf ("--- ", text.LastIndexOf (" ---")));
	}

	protected string Run (params string[] commands)
	{
		foreach (string command in commands)
			Printed (host.Run (command));
		return printed;
	}

	protected static juego Game => GameObject.Find ("Juego").GetComponent<juego> ();

	protected static UnityScript.Lang.Array Cards (int player) => (UnityScript.Lang.Array)PermanentContinue.cartasACTIVASjugadores [player];

	// A new game of these players, the first of them to play.
	protected void NewGame (params string[] names)
	{
		Run ("click Nueva Partida", "type #1 " + names.Length);
		for (int i = 0; i < names.Length; i++)
			Run ("type #" + (i + 2) + " " + names [i]);
		Run ("click Siguiente");
		PermanentContinue.actualjugador = 1;
	}

	// This card goes to the top of the deck.
	protected static void Top (string card)
	{
		Game.cartasmonton.Remove (card);
		Game.cartasmonton.Insert (0, card);
	}

	// The player whose turn it is draws this card and flips it.
	protected string Draw (string card)
	{
		Top (card);
		return Run ("click Sacar carta", "tap Carta");
	}
}
