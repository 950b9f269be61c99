/*
 * Keeps the game's shared turn, card and player state in static fields, so every script reads and
 * writes the same values and they outlast scene loads. Nothing here resets them, so starting a
 * fresh game needs other code to assign them again. The agerip end screen reads players at index 1
 * for its winner text.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

public static class PermanentContinue
{
    [NonSerialized] 
    public static bool forzarpasarTurno;

    [NonSerialized] 
    public static bool instantaction;

    [NonSerialized] 
    public static bool nextaction = true;

    [NonSerialized] 
    public static bool usinginstantcard;

    [NonSerialized] 
    public static int playerhasinstantselected = -1;

    [NonSerialized] 
    public static int playerhasactionselected = -1;

    [NonSerialized] 
    public static int playerhasstatusselected = -1;

    [NonSerialized] 
    public static string instantselectedcard = string.Empty;

    [NonSerialized] 
    public static string statusselectedcard = string.Empty;

    [NonSerialized] 
    public static bool ask = false;

    [NonSerialized] 
    public static bool instantmosaico = true;

    [NonSerialized] 
    public static UnityScript.Lang.Array cartasporrepartir = new UnityScript.Lang.Array();

    [NonSerialized] 
    public static UnityScript.Lang.Array cartasrepartidas = new UnityScript.Lang.Array();

    [NonSerialized] 
    public static UnityScript.Lang.Array cartasACTIVASjugadores = new UnityScript.Lang.Array();

    [NonSerialized] 
    public static int actualjugador = 1;

    [NonSerialized] 
    public static UnityScript.Lang.Array journal = new UnityScript.Lang.Array();

    [NonSerialized] 
    public static UnityScript.Lang.Array arrayDetalles = new UnityScript.Lang.Array();

    [NonSerialized] 
    public static int instantintselected;

    [NonSerialized] 
    public static int statusintselected;

    [NonSerialized] 
    public static int generalintselected;

    [NonSerialized] 
    public static bool verstatus = false;

    [NonSerialized] 
    public static bool iscartaflipping;

    [NonSerialized] 
    public static string textoaccioncarta = string.Empty;

    [NonSerialized] 
    public static string lastcardused;

    [NonSerialized] 
    public static int verstatusplayerint = -1;

    /// <summary>
    /// Starts as non-empty text, so it does not compare equal to string.Empty before it is first
    /// set.
    /// </summary>
    [NonSerialized] 
    public static string iscartaflippingtocard = "XXX";

    [NonSerialized] 
    public static int voltearcarta = -1;

    [NonSerialized] 
    public static string voltearcartamemory = string.Empty;

    [NonSerialized] 
    public static bool usingCOPYPASTA;

    [NonSerialized] 
    public static string usingCOPYPASTAcard = string.Empty;

    [NonSerialized] 
    public static int longcatprogress;

    [NonSerialized] 
    public static string stringlongcat;

    [NonSerialized]
    public static string instanttostatus = string.Empty;

    [NonSerialized]
    public static bool ocultarinstantmenu = false;

    /// <summary>
    /// Built from PermanentVariables.jugadores once, when this class's static fields are first
    /// initialized, so a later reassignment of that field is not seen here.
    /// </summary>
    [NonSerialized]
    public static UnityScript.Lang.Array jugadores = new UnityScript.Lang.Array((System.Collections.IEnumerable)PermanentVariables.jugadores);

    /// <summary>
    /// Starts empty, but agerip's win screen indexes entry 1, so at least two entries must be added
    /// before that scene draws.
    /// </summary>
    [NonSerialized] 
    public static UnityScript.Lang.Array players = new UnityScript.Lang.Array();
}
