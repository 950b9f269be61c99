// The host: plays Unity's part for the game's scripts, on the engine stand-ins in stubs/. It loads the
// scenes, runs the frames, takes the player's commands (click, type, tap, key, swipe) and prints the screen.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Stands in for Unity's player loop: keeps the loaded scene's components in load order, sends them
/// Unity's messages by reflection, and buffers the text each command prints until it is returned.
/// </summary>
public class Host
{
	// Each level: its name, then its objects (name, position, components).
	static readonly (string name, (string name, float x, float y, Type[] components)[] objects)[] scenes = {
		("plus18", new[] { ("plus18", 0f, 0f, new[] { typeof(SpriteRenderer), typeof(agerip) }) }),
		("menu", new[] { ("Fondo", 0f, 0f, new[] { typeof(SpriteRenderer) }), ("Menu", 0f, 0f, new[] { typeof(Players) }),
			("Espanol", -2f, -3f, new[] { typeof(SpriteRenderer), typeof(idiomaswitch) }), ("English", 2f, -3f, new[] { typeof(SpriteRenderer), typeof(idiomaswitch) }) }),
		("juego", new[] { ("Fondo", 0f, 0f, new[] { typeof(SpriteRenderer) }), ("efectocarta", 0f, 0f, new[] { typeof(SpriteRenderer) }),
			("Carta", 0f, 0f, new[] { typeof(SpriteRenderer) }), ("Juego", 0f, 0f, new[] { typeof(juego) }) }),
		("ripwin", new[] { ("ripwin", 0f, 0f, new[] { typeof(SpriteRenderer), typeof(agerip) }) }),
		("carta", new[] { ("Carta", 0f, 0f, new[] { typeof(SpriteRenderer), typeof(CartaInstantAMazo) }) }),
		("settings", new[] { ("Settings", 0f, 0f, new[] { typeof(GestionSettings) }) }),
	};
	/// <summary>
	/// At the stub's fixed Time.deltaTime of 1/30 s, 300 frames give each command 10 seconds of
	/// game time for fades and animations to run; a quit ends the run early.
	/// </summary>
	const int framesPerCommand = 300;
	readonly List<Component> components = new List<Component> ();
	readonly StringBuilder printed = new StringBuilder ();
	/// <summary>
	/// Kept across level loads, but each screen starts with the level's number and name, so the
	/// first screen of a new level always prints.
	/// </summary>
	string lastScreen;

	public static void Main ()
	{
		Host host = new Host ();
		Console.Write (host.Start ());
		string command;
		// Stops at the end of input or once a frame has called Application.Quit.
		while (!Application.quit && (command = Console.ReadLine ()) != null)
			Console.Write (host.Run (command));
	}

	// Level 0, then the first frames.
	public string Start ()
	{
		// Cleared so that a second Start, as the tests do to restart, runs frames again after an
		// earlier quit.
		Application.quit = false;
		Load (0);
		return Frames ();
	}

	public string Run (string command)
	{
		printed.Append ("> " + command + Environment.NewLine);
		// Splitting at most in two keeps the rest whole: "type #2 Ana Maria" gives "#2 Ana Maria",
		// which splits again into field 2 and the text "Ana Maria".
		string[] words = command.Trim ().Split (' ', 2);
		string argument = words.Length > 1 ? words [1].Trim () : "";
		switch (words [0]) {
		case "click":
			// Matches a button's label or its number as "#n"; it stays pending through the frames
			// until a button takes it.
			GUI.click = argument;
			return Frames ();
		case "type":
			string[] field = argument.Split (' ', 2);
			// "type #1" with no text sets field 1 to an empty string; a field number that does not
			// parse runs no frames.
			if (!int.TryParse (field [0].TrimStart ('#'), out GUI.textField))
				break;
			GUI.text = field.Length > 1 ? field [1] : "";
			return Frames ();
		case "tap":
			GameObject tapped = GameObject.Find (argument);
			if (tapped == null)
				break;
			Vector3 position = tapped.transform.position;
			return Frames (() => {
				Input.mouseButton = true;
				Input.mousePosition = position;
			});
		case "key":
			if (!Enum.TryParse (argument, true, out KeyCode key))
				break;
			// The name is matched ignoring case, so "key escape" works; the key is down in frame 0
			// and up in frame 1.
			return Frames (() => Input.keyDown = key, () => Input.keyUp = key);
		case "swipe":
			// "swipe x1 y1 x2 y2": a word that is not a number becomes NaN and rejects the
			// command, and numbers past the fourth are ignored; the touch begins at (x1, y1) in
			// frame 0, moves to (x2, y2) in frame 1 and ends there in frame 2.
			float[] p = Array.ConvertAll (argument.Split (' ', StringSplitOptions.RemoveEmptyEntries), word => float.TryParse (word, out float number) ? number : float.NaN);
			if (p.Length < 4 || Array.Exists (p, float.IsNaN))
				break;
			return Frames (() => Touches (TouchPhase.Began, p [0], p [1]), () => Touches (TouchPhase.Moved, p [2], p [3]), () => Touches (TouchPhase.Ended, p [2], p [3]));
		}
		// Reached by an unknown word or a bad argument; no frames run.
		printed.Append ("not understood: " + command + Environment.NewLine);
		return Flush ();
	}

	static void Touches (TouchPhase phase, float x, float y)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2 (x, y) } };
	}

	// The frames after a command; inputs[i] sets the input of frame i.
	string Frames (params Action[] inputs)
	{
		// Each frame clears the last frame's input before setting its own, so every input lasts
		// one frame. A level asked for during a frame loads only after that frame's screen is
		// printed, so that screen still shows the old level, and the new scene gets Main and Start
		// before the next Update.
		for (int frame = 0; frame < framesPerCommand && !Application.quit; frame++) {
			Input.keyDown = Input.keyUp = null;
			Input.mouseButton = false;
			Input.touches = new Touch[0];
			if (frame < inputs.Length)
				inputs [frame] ();
			Send ("Update");
			GUI.BeginFrame ();
			Send ("OnGUI");
			Print ();
			if (Application.levelToLoad >= 0)
				Load (Application.levelToLoad);
		}
		// Drops a click no button took and a field number no field reached, so neither acts on a
		// later command.
		GUI.click = null;
		GUI.textField = 0;
		if (Application.quit)
			printed.Append ("Quit" + Environment.NewLine);
		return Flush ();
	}

	string Flush ()
	{
		string text = printed.ToString ();
		printed.Clear ();
		return text;
	}

	void Load (int level)
	{
		GameObject.scene.Clear ();
		components.Clear ();
		// Reset first so each request loads the level once; a level number outside the scenes
		// table throws.
		Application.levelToLoad = -1;
		Application.loadedLevel = level;
		Application.loadedLevelName = scenes [level].name;
		foreach (var o in scenes [level].objects) {
			GameObject gameObject = new GameObject (o.name);
			gameObject.transform.position = new Vector3 (o.x, o.y, 0);
			foreach (Type type in o.components) {
				Component component = gameObject.AddComponent (type);
				// As Unity does, serialisable public fields are never null.
				foreach (FieldInfo field in type.GetFields ())
					if (field.GetValue (component) == null && field.FieldType.IsDefined (typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom (field.FieldType) && field.FieldType.GetConstructor (Type.EmptyTypes) != null)
						field.SetValue (component, Activator.CreateInstance (field.FieldType));
				// Only the listed components get messages; the Transform each GameObject makes for
				// itself is not in this list.
				components.Add (component);
			}
		}
		// Every component gets Main before any gets Start, each in the order of the scenes table.
		Send ("Main");
		Send ("Start");
	}

	// Calls the message on each component that has it, public or not.
	void Send (string message)
	{
		foreach (Component component in components.ToArray ()) {
			// Only a parameterless method of that name counts; a component without one is skipped.
			MethodInfo method = component.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try {
				method?.Invoke (component, null);
			} catch (TargetInvocationException e) {
				// Rethrows the script's own exception with its stack trace instead of the
				// reflection wrapper.
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}

	// The screen of this frame, when it differs from the last one printed.
	void Print ()
	{
		// URLs opened during the frame are printed even when the screen has not changed.
		foreach (string url in Application.openedURLs)
			printed.Append ("OpenURL " + url + Environment.NewLine);
		Application.openedURLs.Clear ();
		StringBuilder screen = new StringBuilder ("--- " + Application.loadedLevel + " " + Application.loadedLevelName + " ---" + Environment.NewLine);
		foreach (string line in GUI.drawn)
			screen.Append (line + Environment.NewLine);
		// Each scene object with a SpriteRenderer adds "name: sprite name", or "-" when it has no
		// sprite.
		foreach (GameObject gameObject in GameObject.scene)
			if (gameObject.GetComponent<SpriteRenderer> () is SpriteRenderer renderer)
				screen.Append (gameObject.name + ": " + (renderer.sprite == null ? "-" : renderer.sprite.name) + Environment.NewLine);
		string text = screen.ToString ();
		if (text != lastScreen)
			printed.Append (lastScreen = text);
	}
}
