/*
 * Runs one turn-based card game screen in Unity's immediate-mode GUI. OnGUI draws the panels and
 * reacts to clicks. Update drives the draw-flip animation, the background and the touch scrolling
 * and swiping. Main resets or restores state. Game state lives in static fields of
 * PermanentContinue so it survives scene loads; each entry of cartasACTIVASjugadores is a flat
 * list of pairs, a card code followed by a counter string, with index 0 holding the shared General
 * entry. Drawn cards are resolved by class letter through mandatory, action, instant and status,
 * which move codes between the player lists, the draw pile cartasmonton and the discard pile
 * cartasusadas and add journal entries whose idioma[N] tokens are only localised when the journal
 * is shown. Before a scene load the two piles are written back to PermanentContinue, because the
 * field initializers read them again when the component is created.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class juego : MonoBehaviour
{

	/// <summary>
	/// Journal scroll position. Its y component is kept at zero or below between frames and flipped
	/// to positive only around GUI.BeginScrollView, so the touch code in Update can clamp it
	/// between 0 and -JournalScrollToMax.
	/// </summary>
	public Vector2 scrollViewVector = Vector2.zero;
	/// <summary>
	/// Height of the journal text, measured with CalcHeight each time the journal is drawn and used
	/// as the content height of the scroll view.
	/// </summary>
	public float alturascrolljournal;
	/// <summary>
	/// Localised strings read by index (idioma[18], idioma[44] and so on), taken from
	/// PermanentVariables when the component is created, so a language change takes effect only
	/// when it is created again. Journal entries keep the literal token text such as "idioma[44]"
	/// and are translated through this list only when the journal is drawn.
	/// </summary>
	public Array idioma = new Array (new object[] { PermanentVariables.diccionarioidioma [PermanentVariables.selectidioma] });
	/// <summary>
	/// Maps the selected language key to the folder name used in card image paths of the form
	/// cartas/folder/code.
	/// </summary>
	public Hashtable listaidiomas = PermanentVariables.listaidiomas;
	/// <summary>
	/// Sets the skin's button backgrounds to the textures named boton1, boton2 and boton3 followed
	/// by the id, for the normal, hover and pressed states. With -1 it loads the resource named
	/// None for normal and hover only, so the pressed texture stays as the last call left it; OnGUI
	/// uses -1 around card-image buttons and 2 to return to the usual look. GUI.skin is shared, so
	/// every button drawn after a call uses these textures until the next call.
	/// </summary>
	public virtual void BotonColor (int id)
	{
		if (id != -1) {
			GUI.skin.button.normal.background = (Texture2D)Resources.Load ("boton1" + id, typeof(Texture2D));
			GUI.skin.button.hover.background = (Texture2D)Resources.Load ("boton2" + id, typeof(Texture2D));
			GUI.skin.button.active.background = (Texture2D)Resources.Load ("boton3" + id, typeof(Texture2D));
		} else {
			GUI.skin.button.normal.background = (Texture2D)Resources.Load ("None", typeof(Texture2D));
			GUI.skin.button.hover.background = (Texture2D)Resources.Load ("None", typeof(Texture2D));
		}
	}
	/// <summary>
	/// True while the in-game menu covers the screen. OnGUI keeps drawing the menu each frame while
	/// it is set, and the main game panel is skipped.
	/// </summary>
	bool menuActivate;
	/// <summary>
	/// Inside the menu, replaces the two menu buttons with the journal view.
	/// </summary>
	bool journalActivate;
	/// <summary>
	/// Set by the abandon button; while true, OnGUI shows the confirmation window whose Ok path
	/// removes the current player.
	/// </summary>
	bool abandon;
	/// <summary>
	/// Request to close the instant overlay, set by instant and by the play buttons. OnGUI acts on
	/// it in the close-button test, which resets all selection state and clears this flag.
	/// </summary>
	bool ocultarinstantmenu;
	/// <summary>
	/// Animation speed factor. Update overwrites it every frame with Time.deltaTime * 250, so the
	/// carousel and flip steps scale with frame time: about 8.3 at 30 fps.
	/// </summary>
	public float cardsswitchspeed = 1.0f;
	/// <summary>
	/// True while the focused carousel card slides out during a flip. The close and back paths and
	/// the card buttons ignore clicks until the slide sets it back to false.
	/// </summary>
	bool usingcardslide = false;
	/// <summary>
	/// Marks that a carousel flip has passed its midpoint. From then on the focused card is drawn
	/// with the image named by PermanentContinue.iscartaflippingtocard while it slides back in.
	/// </summary>
	bool changingcard = false;
	/// <summary>
	/// Scroll offset in rows for the list being drawn, zero or negative. It is loaded from
	/// alturascrollplayers, alturascrollstatus or alturamosaico before use, so each list keeps its
	/// own position.
	/// </summary>
	public float alturascroll;
	/// <summary>
	/// Upper end of the range for the scrollbar currently drawn.
	/// </summary>
	public float condicionbarra;
	/// <summary>
	/// Saved scroll offsets for the player picker, for the status and target lists, and for the
	/// mosaic. The back buttons reset them to 0.
	/// </summary>
	public float alturascrollplayers;
	public float alturascrollstatus;
	public float alturamosaico;
	/// <summary>
	/// Index of the last mosaic row from the latest draw. Update uses it to stop touch scrolling
	/// past the last row.
	/// </summary>
	public int actualalturaYscroll;
	/// <summary>
	/// Number of player rows shown at once in the player picker; rows outside that window are not
	/// drawn.
	/// </summary>
	public int nombresamostrar = 5;
	/// <summary>
	/// Set by Update when the General list holds S26 or S26v2. It switches the background sprite
	/// and the title font.
	/// </summary>
	public bool hayNIGHTMARE = false;
	/// <summary>
	/// Journal entry count at the last text rebuild. The starting value -1 forces a rebuild and a
	/// jump to the bottom the first time the journal opens.
	/// </summary>
	public int journalfilasinteradas = -1;
	/// <summary>
	/// Journal text with its tokens replaced, rebuilt only when the entry count changes.
	/// </summary>
	public string textareaHistory = "";
	/// <summary>
	/// Largest journal scroll distance, the content height minus the view height, used as the lower
	/// bound for scrollViewVector.y.
	/// </summary>
	public float JournalScrollToMax;
	/// <summary>
	/// Texture and content reused for every card-image button; each card sets the image just before
	/// its button is drawn.
	/// </summary>
	public Texture2D miniimage;
	public GUIContent imagebutton;
	/// <summary>
	/// Player names shared with PermanentContinue. After Main, index 0 is General and real players
	/// start at 1, matching the indices of cartasACTIVASjugadores.
	/// </summary>
	public Array jugadores = PermanentContinue.jugadores;
	/// <summary>
	/// Shows the refilled-pile window. It is set when the draw pile runs out at a turn change.
	/// </summary>
	public bool ask = PermanentContinue.ask;
	/// <summary>
	/// Sprite put on the Carta and efectocarta renderers whenever overlays, the menu or a new turn
	/// replace the card display.
	/// </summary>
	public Sprite spriteImageBorrar;
	/// <summary>
	/// Sprite meant for the Carta object at the moment (a card back, a card face or the pass card).
	/// It is put back on the Carta object when the overlay or the menu closes.
	/// </summary>
	public Sprite spriteImage;
	public Sprite NIGHTMAREbackground;
	public Sprite background;
	public Sprite efectocarta;
	/// <summary>
	/// Draw pile; index 0 is the next card. It starts as the same object as
	/// PermanentContinue.cartasporrepartir and is written back there before scene loads, because
	/// some paths replace it with a new Array.
	/// </summary>
	public Array cartasmonton = PermanentContinue.cartasporrepartir;
	/// <summary>
	/// Discard pile; the last element is the newest card. Update reads it into
	/// PermanentContinue.lastcardused, and status and instant remove it again for a freshly drawn
	/// card that stays in a player's list.
	/// </summary>
	public Array cartasusadas = PermanentContinue.cartasrepartidas;
	public Array clasesabrev = new Array ("A", "M", "I", "S");
	public Array clases = new Array ("Action", "Mandatory", "Instant", "Status");
	public Transform player;
	/// <summary>
	/// Touch start and latest touch positions. While a list scrolls, fp moves to the current
	/// position after each step, so scrolling uses per-move changes. In the carousel view no scroll
	/// branch runs, so fp stays at the start point and a swipe measures the whole gesture.
	/// </summary>
	Vector2 fp;
	Vector2 lp;

	/// <summary>
	/// Yields the elements of a value through the UnityScript runtime enumerator, so foreach can
	/// walk a PermanentContinue entry or an Array. Elements are produced lazily, one for each
	/// MoveNext.
	/// </summary>
	static IEnumerable RecorrerArray (object arr)
	{
		IEnumerator e = UnityRuntimeServices.GetEnumerator (arr);
		while (e.MoveNext ())
			yield return e.Current;
	}

	/// <summary>
	/// Draws the contents of the shared popup window, whose title OnGUI chooses. It shows whichever
	/// of three dialogs is active: the abandon confirmation, the refilled-pile question, or the
	/// result when three S21 to S23 cards are held. The two buttons sit left and right of centre:
	/// with a popup 600 wide, each is 200 wide and they start at about x 67 and x 333.
	/// </summary>
	public virtual void DoMyWindow (int windowID)
	{
		if (abandon) {
			if (GUI.Button (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2 - (PermanentVariables.popupwidth / 3 / 2 + PermanentVariables.popupwidth / 3 / 6), PermanentVariables.popupheight / 2 - 16, PermanentVariables.popupwidth / 3, 50), "Ok")) {
				// Saved first, so the card returns below, made through PermanentContinue, reach
				// the same Array objects this component uses.
				PermanentContinue.cartasporrepartir = cartasmonton;
				PermanentContinue.cartasrepartidas = cartasusadas;
				// Records the leaving player's name before the name is removed further down.
				RIP.nameRIP = jugadores [PermanentContinue.actualjugador].ToString ();
				PermanentContinue.journal.Add (jugadores [PermanentContinue.actualjugador] + "idioma[45]");
				// A copy of the leaving player's pairs; only even indices hold codes, so the loop
				// skips counters. A list with fewer than two elements holds no card, and then no
				// card journal entry is written.
				Array tempcartas = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.actualjugador]);
				string addcardtojournal = jugadores [PermanentContinue.actualjugador] + "idioma[44]";
				int contador = 0;
				if (tempcartas.Count > 1) {
					foreach (object card in tempcartas) {
						if (contador % 2 == 0) {
							// Returns the leaving player's cards. Plain instants and S21 to S23 go
							// back into the draw pile, other status cards go to the discard pile,
							// and SI21 and SI26 go back into the draw pile as I21 and I26. Codes
							// that match none of these, such as action cards, are dropped with the
							// list. The returned cards are named in one journal entry.
							if (card.ToString ().Substring (0, 2) != "SI" && card.ToString ().Substring (0, 1) == "I") {
								PermanentContinue.cartasporrepartir.Add (card.ToString ());
								addcardtojournal = addcardtojournal + ", '" + PermanentVariables.listacartas [card.ToString ()].ToString () + "'" + " (I)";
							} else if (card.ToString () == "S21" || card.ToString () == "S22" || card.ToString () == "S23") {
								PermanentContinue.cartasporrepartir.Add (card.ToString ());
								addcardtojournal = addcardtojournal + ", '" + PermanentVariables.listacartas [card.ToString ()].ToString () + "'" + " (S)";
							} else if (card.ToString ().Substring (0, 2) != "SI" && card.ToString ().Substring (0, 1) == "S") {
								PermanentContinue.cartasrepartidas.Add (card.ToString ());
								addcardtojournal = addcardtojournal + ", '" + PermanentVariables.listacartas [card.ToString ()].ToString () + "'" + " (S)";
							} else if (card.ToString () == "SI21") {
								PermanentContinue.cartasporrepartir.Add ("I21");
								addcardtojournal = addcardtojournal + ", '" + PermanentVariables.listacartas ["I21"].ToString () + "'" + " (I)";
							} else if (card.ToString () == "SI26") {
								PermanentContinue.cartasporrepartir.Add ("I26");
								addcardtojournal = addcardtojournal + ", '" + PermanentVariables.listacartas ["I26"].ToString () + "'" + " (I)";
							}
						}
						contador = contador + 1;
					}
					addcardtojournal = addcardtojournal + "idioma[51]";
					PermanentContinue.journal.Add (addcardtojournal);
				}
				// Removes the card list and the name at the same index, so the two stay aligned.
				PermanentContinue.cartasACTIVASjugadores.RemoveAt (PermanentContinue.actualjugador);
				// Reshuffles, so the returned cards are not drawn in the order they were added.
				if (PermanentContinue.cartasporrepartir.Count > 0) {
					RandomizeArray (PermanentContinue.cartasporrepartir);
				}
				jugadores.RemoveAt (PermanentContinue.actualjugador);
				// Wraps to 1, not 0, because index 0 is the General entry and never takes a turn.
				if (PermanentContinue.actualjugador >= jugadores.Count && PermanentVariables.started)
					PermanentContinue.actualjugador = 1;
				abandon = false;
				// Fewer than three entries means General and at most one player remain, so started
				// is cleared before the next scene loads. With more players the game stays
				// started.
				if (jugadores.Count < 3) {
					PermanentVariables.started = false;
					Application.LoadLevel (Application.loadedLevel + 1);
				} else
					Application.LoadLevel (Application.loadedLevel + 1);
			} else if (GUI.Button (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2 + (PermanentVariables.popupwidth / 3 / 2 + PermanentVariables.popupwidth / 3 / 6), PermanentVariables.popupheight / 2 - 16, PermanentVariables.popupwidth / 3, 50), idioma [18].ToString ()) || Input.GetKeyUp (KeyCode.Escape)) {
				// The cancel path is ignored while a card slide is running.
				if (!usingcardslide)
					abandon = false;
			}
		}
		// Shown after the draw pile was refilled from the discards. The first button resumes play;
		// the second clears started and loads the previous scene.
		if (ask) {
			if (GUI.Button (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2 - (PermanentVariables.popupwidth / 3 / 2 + PermanentVariables.popupwidth / 3 / 6), PermanentVariables.popupheight / 2 - 16, PermanentVariables.popupwidth / 3, 50), idioma [30].ToString ())) {
				PermanentContinue.nextaction = true;
				ask = false;
			} else if (GUI.Button (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2 + (PermanentVariables.popupwidth / 3 / 2 + PermanentVariables.popupwidth / 3 / 6), PermanentVariables.popupheight / 2 - 16, PermanentVariables.popupwidth / 3, 50), idioma [21].ToString ())) {
				ask = false;
				PermanentVariables.started = false;
				Application.LoadLevel (Application.loadedLevel - 1);
			}
		}

		// Set by checklongcat(0) when the players' lists hold three S21 to S23 cards in total. The
		// dialog shows the holders' names; Ok resets the count and calls checklongcat(1), which
		// discards those cards.
		if (PermanentContinue.longcatprogress == 3) {
			GUIStyle labelstyle = new GUIStyle ();
			labelstyle.fontSize = 15;
			labelstyle.alignment = TextAnchor.MiddleCenter;
			labelstyle.normal.textColor = new Color (1, 1, 1, 1);

			GUI.Box (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2, PermanentVariables.popupheight / 3 - 15, PermanentVariables.popupwidth / 3, 30), idioma [43].ToString (), labelstyle);
			GUI.Box (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2, PermanentVariables.popupheight / 2 - 15, PermanentVariables.popupwidth / 3, 30), PermanentContinue.stringlongcat, labelstyle);

			if (GUI.Button (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2, PermanentVariables.popupheight * 3 / 4 - 25, PermanentVariables.popupwidth / 3, 50), "Ok")) {
				PermanentContinue.longcatprogress = 0;
				PermanentContinue.stringlongcat = "";
				checklongcat (1);
			}
		}
	}
	/// <summary>
	/// Resolves a mandatory card; only M14 has an effect here. Every entry, General included, loses
	/// its status cards except S26 and the SI21 and SI26 variants into the draw pile, each entry's
	/// losses are journaled, and the pile is shuffled. For a drawn M14 the card at index 0 is taken
	/// out before the shuffle and put back on top afterwards, because the caller removes index 0
	/// after this returns. When a copy is being played (usingCOPYPASTAcard set), neither step is
	/// done.
	/// </summary>
	public virtual void mandatory (string card, int copiedcard)
	{

		if (card == "M14") {
			if (PermanentContinue.usingCOPYPASTAcard == "")
				cartasmonton.RemoveAt (0);
			for (int i = 0; i < jugadores.Count; i++) {
				// Works on a copy and rebuilds the list from the kept pairs in negativarray, so
				// the foreach never sees its own collection change.
				Array arraypalmandatory = new Array (PermanentContinue.cartasACTIVASjugadores [i]);
				Array negativarray = new Array ();
				int contador = 0;
				string addcardtojournal = jugadores [i] + "idioma[44]";
				foreach (object negativecard in arraypalmandatory) {
					if (contador % 2 == 0 && negativecard.ToString ().Substring (0, 1) == "S" && negativecard.ToString () != "S26" && negativecard.ToString () != "SI21" && negativecard.ToString () != "SI21v2" && negativecard.ToString () != "SI26" && negativecard.ToString () != "SI26v2") {
						cartasmonton.Add (negativecard.ToString ());
						// Copies carry a "v2" suffix that listacartas has no entry for, so the
						// suffix is cut off before the name lookup; the class letter is the first
						// character of the code.
						if (negativecard.ToString ().Substring (negativecard.ToString ().Length - 2, 2) == "v2") {
							addcardtojournal = addcardtojournal + ", '" + PermanentVariables.listacartas [negativecard.ToString ().Substring (0, negativecard.ToString ().Length - 2)] + "'" + " (" + negativecard.ToString ().Substring (0, 1) + ")";
						} else {
							addcardtojournal = addcardtojournal + ", '" + PermanentVariables.listacartas [negativecard.ToString ()] + "'" + " (" + negativecard.ToString ().Substring (0, 1) + ")";
						}
					} else if (contador % 2 == 0) {
						negativarray.Add (negativecard.ToString ());
						// Keeps the counter together with its card.
						negativarray.Add (arraypalmandatory [contador + 1]);
					}
					contador = contador + 1;
				}
				// If the text is still the initial string, this entry lost nothing and no journal
				// line is added.
				if (addcardtojournal != jugadores [i] + "idioma[44]")
					PermanentContinue.journal.Add (addcardtojournal);
				PermanentContinue.cartasACTIVASjugadores [i] = new Array (negativarray);
			}

			RandomizeArray (cartasmonton);
			if (PermanentContinue.usingCOPYPASTAcard == "") {
				cartasmonton = new Array ("M14").Concat (cartasmonton);
			}
		}
	}
	/// <summary>
	/// Resolves an action card; only A04 and A04v2 have an effect. The target list is the current
	/// player's, or the list of the player using a copy card. A drawn A04 is added with counter 3.
	/// While it is held, OnGUI sets forzarpasarTurno, hides the draw button and calls this method
	/// again when the player passes; each call lowers every held A04 counter by one and removes a
	/// pair that reaches 0. So the player passes three times before the pair is removed.
	/// </summary>
	public virtual void action (string card, int copiedcard)
	{
		Array tempcartasjugador;
		if (PermanentContinue.usingCOPYPASTAcard == "")
			tempcartasjugador = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.actualjugador]);
		else
			tempcartasjugador = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected]);
		if (card == "A04" || card == "A04v2") {
			// forzarpasarTurno is set only for the forced pass, so this branch handles a card just
			// drawn or copied.
			if (!PermanentContinue.forzarpasarTurno) {
				if (PermanentContinue.usingCOPYPASTAcard == "")
					tempcartasjugador.Add (card);
				else
					tempcartasjugador.Add (card + "v2");
				// Three forced passes before the pair is removed.
				tempcartasjugador.Add ("3");
			} else {
				int contador = 0;
				foreach (object negativecardA04 in RecorrerArray (tempcartasjugador)) {
					if (object.Equals (negativecardA04, "A04") || object.Equals (negativecardA04, "A04v2")) {
						// Counters never go below zero; a pair that reaches zero is journaled and
						// removed.
						if (int.Parse (tempcartasjugador [contador + 1].ToString ()) > 0) {
							tempcartasjugador [contador + 1] = (int.Parse (tempcartasjugador [contador + 1].ToString ()) - 1).ToString ();
						}
						if (int.Parse (tempcartasjugador [contador + 1].ToString ()) == 0) {
							if (tempcartasjugador [contador].ToString ().Substring (tempcartasjugador [contador].ToString ().Length - 2, 2) == "v2")
								PermanentContinue.journal.Add (jugadores [PermanentContinue.actualjugador] + "idioma[44]" + "'" + PermanentVariables.listacartas [tempcartasjugador [contador].ToString ().Substring (0, tempcartasjugador [contador].ToString ().Length - 2)] + "'" + " (" + tempcartasjugador [contador].ToString ().Substring (0, 1) + ")");
							else
								PermanentContinue.journal.Add (jugadores [PermanentContinue.actualjugador] + "idioma[44]" + "'" + PermanentVariables.listacartas [tempcartasjugador [contador].ToString ()] + "'" + " (" + tempcartasjugador [contador].ToString ().Substring (0, 1) + ")");
							tempcartasjugador.RemoveAt (contador);
							tempcartasjugador.RemoveAt (contador);
							// Moves the index back by the two removed slots, so the increment
							// below lands on the element that shifted into their place.
							contador = contador - 2;
						}
					}
					contador = contador + 1;
				}
			}
		}
		if (PermanentContinue.usingCOPYPASTAcard == "")
			PermanentContinue.cartasACTIVASjugadores [PermanentContinue.actualjugador] = tempcartasjugador;
		else
			PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected] = tempcartasjugador;
	}

	/// <summary>
	/// Resolves instant cards in two phases. When drawn (instantaction false), the card is kept in
	/// the drawer's list with counter 0 and taken back off the discard pile, where the draw step
	/// put it. When played from the instant overlay (instantaction true), the code decides the
	/// effect: generic instants are spent; I10 and I20 first switch to target selection and then
	/// remove a chosen status card; I16 removes all the holder's status cards; I18 starts copy
	/// mode; I19 starts the flip; I21 and I26 become SI21 and SI26 status entries.
	/// checkingtextbutton 1 only sets the action button text.
	/// </summary>
	public virtual void instant (string card, int checkingtextbutton)
	{

		Array abrirarray;
		// With no overlay selection the cards belong to the current player; otherwise they belong
		// to the player picked in the overlay.
		if (PermanentContinue.playerhasinstantselected == -1) {
			abrirarray = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.actualjugador]);
		} else {
			abrirarray = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected]);
		}
		// Generic instants are any codes not in the special list. During target selection they
		// have no target step, so only the button text is set.
		if (card != "I10" && card != "I16" && card != "I18" && card != "I19" && card != "I20" && card != "I21" && card != "I26" && !PermanentContinue.usinginstantcard) {

			if (!PermanentContinue.instantaction) {
				abrirarray.Add (card);
				abrirarray.Add ("0");
				// Undoes the discard made at the draw, so the card exists only in the holder's
				// list.
				cartasusadas.RemoveAt (cartasusadas.Count - 1);
			} else {
				// A plain play spends the selected card: it goes to the discard pile and its pair
				// at instantintselected is removed. A copy play discards the copying card instead
				// and removes its pair, found by searching the list.
				if (PermanentContinue.usingCOPYPASTAcard == "" && PermanentContinue.instantselectedcard.Substring (PermanentContinue.instantselectedcard.Length - 2, 2) != "v2") {
					cartasusadas.Add (card);
					PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [card] + "'");
					abrirarray.RemoveAt (PermanentContinue.instantintselected);
					abrirarray.RemoveAt (PermanentContinue.instantintselected);
				} else if (PermanentContinue.usingCOPYPASTAcard != "") {
					cartasusadas.Add (PermanentContinue.usingCOPYPASTAcard);
					PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [PermanentContinue.usingCOPYPASTAcard] + "'" + "idioma[48]" + "'" + PermanentVariables.listacartas [card] + "'");
					int contador = 0;
					foreach (object cartacopypasta in RecorrerArray (abrirarray)) {
						if (contador % 2 == 0 && cartacopypasta.ToString () == PermanentContinue.usingCOPYPASTAcard) {
							abrirarray.RemoveAt (contador);
							abrirarray.RemoveAt (contador);
						}
						contador = contador + 1;
					}
				}
				PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected] = abrirarray;
				// Closes the overlay on a later OnGUI pass.
				ocultarinstantmenu = true;
			}
		} else if (card != "I10" && card != "I16" && card != "I18" && card != "I19" && card != "I20" && card != "I21" && card != "I26")
			PermanentContinue.textoaccioncarta = idioma [39].ToString ();
		// The first play of I10 only sets usinginstantcard, which makes OnGUI show the players who
		// hold status cards. After a player and a card are picked, the call with
		// checkingtextbutton 0 applies the effect.
		if (card == "I10") {
			if (!PermanentContinue.usinginstantcard) {
				if (!PermanentContinue.instantaction) {
					abrirarray.Add (card);
					abrirarray.Add ("0");
					cartasusadas.RemoveAt (cartasusadas.Count - 1);
				} else
					PermanentContinue.usinginstantcard = true;
			} else {
				if (checkingtextbutton == 1) {
					PermanentContinue.textoaccioncarta = idioma [36].ToString ();
				} else {
					// The target status card sits at statusintselected in the chosen player's
					// list; a v2 copy is named without its suffix.
					Array arrayDestino = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasstatusselected]);
					if (PermanentContinue.usingCOPYPASTAcard == "") {
						if (arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2, 2) != "v2")
							PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[49]" + "'" + PermanentVariables.listacartas [arrayDestino [PermanentContinue.statusintselected].ToString ()] + "'" + "idioma[50]" + jugadores [PermanentContinue.playerhasstatusselected]);
						else
							PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[49]" + "'" + PermanentVariables.listacartas [arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (0, arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2)] + "'" + "idioma[50]" + jugadores [PermanentContinue.playerhasstatusselected]);
					} else {
						if (arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2, 2) != "v2")
							PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [PermanentContinue.usingCOPYPASTAcard] + "'" + "idioma[48]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[49]" + "'" + PermanentVariables.listacartas [arrayDestino [PermanentContinue.statusintselected].ToString ()] + "'" + "idioma[50]" + jugadores [PermanentContinue.playerhasstatusselected]);
						else
							PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [PermanentContinue.usingCOPYPASTAcard] + "'" + "idioma[48]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[49]" + "'" + PermanentVariables.listacartas [arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (0, arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2)] + "'" + "idioma[50]" + jugadores [PermanentContinue.playerhasstatusselected]);
					}
					// Returns the removed status card. SI21 and SI26 go to the discard pile as I21
					// and I26, S21 to S23 go back into the draw pile, other codes go to the
					// discard pile, and v2 copies go nowhere.
					if (arrayDestino [PermanentContinue.statusintselected].ToString () == "SI21")
						cartasusadas.Add ("I21");
					else if (arrayDestino [PermanentContinue.statusintselected].ToString () == "SI26")
						cartasusadas.Add ("I26");
					else if (arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2, 2) != "v2") {
						if (arrayDestino [PermanentContinue.statusintselected].ToString () == "S21" || arrayDestino [PermanentContinue.statusintselected].ToString () == "S22" || arrayDestino [PermanentContinue.statusintselected].ToString () == "S23")
							cartasmonton.Add (arrayDestino [PermanentContinue.statusintselected].ToString ());
						else
							cartasusadas.Add (arrayDestino [PermanentContinue.statusintselected].ToString ());
					}

					// Two removals at the same index drop the code and then its counter, which has
					// shifted into that slot.
					arrayDestino.RemoveAt (PermanentContinue.statusintselected);
					arrayDestino.RemoveAt (PermanentContinue.statusintselected);
					PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasstatusselected] = new Array (arrayDestino);
					// Reloads the holder's list after the write above, because OnGUI lets an I10
					// holder pick themself as target, and then both lists are the same.
					abrirarray = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected]);
					if (PermanentContinue.usingCOPYPASTAcard == "")
						cartasusadas.Add ("I10");
					else
						cartasusadas.Add (PermanentContinue.usingCOPYPASTAcard);
					int contador = 0;
					foreach (object undocard in RecorrerArray (abrirarray)) {
						if (contador % 2 == 0) {
							// && binds before ||. Without a copy this matches I10; with a copy it
							// matches the copying card. Each match removes its pair.
							if (undocard.ToString () == "I10" && PermanentContinue.usingCOPYPASTAcard == "" || undocard.ToString () == PermanentContinue.usingCOPYPASTAcard) {
								abrirarray.RemoveAt (contador);
								abrirarray.RemoveAt (contador);
							}
						}
						contador = contador + 1;
					}
				}
			}
		}
		// I16 removes every status card of the holder. Non-copies go to the discard pile, except
		// S21 to S23, which return to the draw pile, and all removed names go into one journal
		// entry. The played I16's pair, or the copying card's pair, is removed in the same pass.
		if (card == "I16") {
			if (!PermanentContinue.instantaction) {
				abrirarray.Add (card);
				abrirarray.Add ("0");
				cartasusadas.RemoveAt (cartasusadas.Count - 1);
			} else {
				int contador = 0;
				// Removals are made on this copy while the loop walks the original; subtracting 2
				// after each removal keeps contador on the same element of the copy, and parity
				// holds because two slots go each time. Example: with [S06, 3, I16, 0], removing
				// S06 leaves contador at -1 for the counter and at 0 for I16, its index in the
				// shortened copy.
				Array RemoveInstantArray = new Array (abrirarray);
				string discardreason;
				if (PermanentContinue.usingCOPYPASTAcard == "")
					discardreason = jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[44]";
				else
					discardreason = jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + PermanentVariables.listacartas [PermanentContinue.usingCOPYPASTAcard] + "idioma[48]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[44]";

				foreach (object card2 in abrirarray) {
					if (contador % 2 == 0 && card2.ToString ().Substring (0, 1) == "S") {
						if (card2.ToString ().Substring (card2.ToString ().Length - 2, 2) != "v2" && card2.ToString () != "S21" && card2.ToString () != "S22" && card2.ToString () != "S23")
							cartasusadas.Add (card2.ToString ());
						else if (card2.ToString () == "S21" || card2.ToString () == "S22" || card2.ToString () == "S23")
							cartasmonton.Add (card2.ToString ());
						if (card2.ToString ().Substring (card2.ToString ().Length - 2, 2) == "v2")
							discardreason = discardreason + ", '" + PermanentVariables.listacartas [card2.ToString ().Substring (0, card2.ToString ().Length - 2)] + "'";
						else
							discardreason = discardreason + ", '" + PermanentVariables.listacartas [card2.ToString ()] + "'";

						RemoveInstantArray.RemoveAt (contador);
						RemoveInstantArray.RemoveAt (contador);
						contador = contador - 2;
					} else if (object.Equals (card2, card) && PermanentContinue.instantselectedcard == card && !PermanentContinue.usingCOPYPASTA) {
						RemoveInstantArray.RemoveAt (contador);
						RemoveInstantArray.RemoveAt (contador);
						contador = contador - 2;
					} else if (PermanentContinue.usingCOPYPASTAcard != "" && object.Equals (card2, PermanentContinue.usingCOPYPASTAcard)) {
						if (card2.ToString ().Substring (card2.ToString ().Length - 2, 2) == "v2")
							discardreason = discardreason + ", '" + PermanentVariables.listacartas [card2.ToString ().Substring (0, card2.ToString ().Length - 2)] + "'";
						else
							discardreason = discardreason + ", '" + PermanentVariables.listacartas [card2.ToString ()] + "'";
						RemoveInstantArray.RemoveAt (contador);
						RemoveInstantArray.RemoveAt (contador);
						contador = contador - 2;
					}
					contador = contador + 1;
				}
				PermanentContinue.journal.Add (discardreason);
				abrirarray = new Array (RemoveInstantArray);
				// The played I16, or the copying card, goes to the discard pile once the removals
				// are done.
				if (PermanentContinue.usingCOPYPASTAcard == "")
					cartasusadas.Add (PermanentContinue.instantselectedcard);
				else
					cartasusadas.Add (PermanentContinue.usingCOPYPASTAcard);
				ocultarinstantmenu = true;
			}
		}
		// Playing I18 switches OnGUI to copy mode, which lists the discard pile.
		// usingCOPYPASTAcard records I18, so later steps discard it and status and action add "v2"
		// copies.
		if (card == "I18") {
			if (!PermanentContinue.usinginstantcard) {
				if (!PermanentContinue.instantaction) {
					abrirarray.Add (card);
					abrirarray.Add ("0");
					cartasusadas.RemoveAt (cartasusadas.Count - 1);
				} else {
					PermanentContinue.usingCOPYPASTA = true;
					PermanentContinue.usingCOPYPASTAcard = card;
					PermanentContinue.instantintselected = 0;
					PermanentContinue.instantselectedcard = "";
				}
			}
		}
		if (card == "I19") {
			if (!PermanentContinue.usinginstantcard) {
				if (!PermanentContinue.instantaction) {
					abrirarray.Add (card);
					abrirarray.Add ("0");
					cartasusadas.RemoveAt (cartasusadas.Count - 1);
				} else {
					// Playing I19 starts the carousel flip toward the last used card that is not a
					// status card. If none has been recorded, iscartaflippingtocard keeps its
					// value.
					PermanentContinue.iscartaflipping = true;
					if (PermanentContinue.lastcardused != "")
						PermanentContinue.iscartaflippingtocard = PermanentContinue.lastcardused;
					PermanentContinue.usingCOPYPASTAcard = card;
				}
			}
		}
		// Same target selection and status removal as I10, but the holder's own card at
		// instantintselected is then discarded and its pair removed, instead of a search by code.
		if (card == "I20") {
			if (!PermanentContinue.usinginstantcard) {
				if (!PermanentContinue.instantaction) {
					abrirarray.Add (card);
					abrirarray.Add ("0");
					cartasusadas.RemoveAt (cartasusadas.Count - 1);
				} else
					PermanentContinue.usinginstantcard = true;
			} else {
				if (checkingtextbutton == 1) {
					PermanentContinue.textoaccioncarta = idioma [36].ToString ();
				} else {
					Array arrayDestino = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasstatusselected]);
					if (PermanentContinue.usingCOPYPASTAcard == "") {
						if (arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2, 2) != "v2")
							PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[49]" + "'" + PermanentVariables.listacartas [arrayDestino [PermanentContinue.statusintselected].ToString ()] + "'" + "idioma[50]" + jugadores [PermanentContinue.playerhasstatusselected]);
						else
							PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[49]" + "'" + PermanentVariables.listacartas [arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (0, arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2)] + "'" + "idioma[50]" + jugadores [PermanentContinue.playerhasstatusselected]);
					} else {
						if (arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2, 2) != "v2")
							PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [PermanentContinue.usingCOPYPASTAcard] + "'" + "idioma[48]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[49]" + "'" + PermanentVariables.listacartas [arrayDestino [PermanentContinue.statusintselected].ToString ()] + "'" + "idioma[50]" + jugadores [PermanentContinue.playerhasstatusselected]);
						else
							PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [PermanentContinue.usingCOPYPASTAcard] + "'" + "idioma[48]" + "'" + PermanentVariables.listacartas [card] + "'" + "idioma[49]" + "'" + PermanentVariables.listacartas [arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (0, arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2)] + "'" + "idioma[50]" + jugadores [PermanentContinue.playerhasstatusselected]);
					}
					if (arrayDestino [PermanentContinue.statusintselected].ToString () == "SI21")
						cartasusadas.Add ("I21");
					else if (arrayDestino [PermanentContinue.statusintselected].ToString () == "SI26")
						cartasusadas.Add ("I26");
					else if (arrayDestino [PermanentContinue.statusintselected].ToString ().Substring (arrayDestino [PermanentContinue.statusintselected].ToString ().Length - 2, 2) != "v2") {
						if (arrayDestino [PermanentContinue.statusintselected].ToString () == "S21" || arrayDestino [PermanentContinue.statusintselected].ToString () == "S22" || arrayDestino [PermanentContinue.statusintselected].ToString () == "S23")
							cartasmonton.Add (arrayDestino [PermanentContinue.statusintselected].ToString ());
						else
							cartasusadas.Add (arrayDestino [PermanentContinue.statusintselected].ToString ());
					}

					arrayDestino.RemoveAt (PermanentContinue.statusintselected);
					arrayDestino.RemoveAt (PermanentContinue.statusintselected);
					PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasstatusselected] = new Array (arrayDestino);
					abrirarray = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected]);
					// Discards whatever code sits at instantintselected in the holder's reloaded
					// list, then removes that pair.
					cartasusadas.Add (abrirarray [PermanentContinue.instantintselected].ToString ());
					abrirarray.RemoveAt (PermanentContinue.instantintselected);
					abrirarray.RemoveAt (PermanentContinue.instantintselected);
				}
			}
		}
		// A played I21 is spent and replaced by an SI21 status entry in the holder's list through
		// status. During target selection it only sets the button text.
		if (card == "I21") {
			if (!PermanentContinue.usinginstantcard) {
				if (!PermanentContinue.instantaction) {
					abrirarray.Add (card);
					abrirarray.Add ("0");
					cartasusadas.RemoveAt (cartasusadas.Count - 1);
				} else {
					if (PermanentContinue.usingCOPYPASTAcard == "")
						PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [card] + "'");
					else
						PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + PermanentVariables.listacartas [PermanentContinue.usingCOPYPASTAcard]
							+ "idioma[48]" + "'" + PermanentVariables.listacartas [card] + "'");
					if (PermanentContinue.usingCOPYPASTAcard == "") {
						abrirarray.RemoveAt (PermanentContinue.instantintselected);
						abrirarray.RemoveAt (PermanentContinue.instantintselected);
					} else {
						int contador = 0;
						foreach (object cartacopypasta in RecorrerArray (abrirarray)) {
							if (contador % 2 == 0) {
								if (cartacopypasta.ToString () == "I10" && PermanentContinue.usingCOPYPASTAcard == "" || cartacopypasta.ToString () == PermanentContinue.usingCOPYPASTAcard) {
									abrirarray.RemoveAt (contador);
									abrirarray.RemoveAt (contador);
								}
							}
							contador = contador + 1;
						}
					}
					// Written before status is called, because status reads the holder's list from
					// PermanentContinue and writes its own result back.
					PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected] = abrirarray;

					status ("SI21", 1);
					ocultarinstantmenu = true;
				}
			} else {
				PermanentContinue.textoaccioncarta = idioma [39].ToString ();
			}
		}
		// Like I21, but status files SI26 under the General entry at index 0.
		if (card == "I26") {
			if (!PermanentContinue.usinginstantcard) {
				if (!PermanentContinue.instantaction) {
					abrirarray.Add (card);
					abrirarray.Add ("0");
					cartasusadas.RemoveAt (cartasusadas.Count - 1);
				} else {
					if (PermanentContinue.usingCOPYPASTAcard == "")
						PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + "'" + PermanentVariables.listacartas [card] + "'");
					else
						PermanentContinue.journal.Add (jugadores [PermanentContinue.playerhasinstantselected] + "idioma[47]" + PermanentVariables.listacartas [PermanentContinue.usingCOPYPASTAcard]
							+ "idioma[48]" + "'" + PermanentVariables.listacartas [card] + "'");
					if (PermanentContinue.usingCOPYPASTAcard == "") {
						abrirarray.RemoveAt (PermanentContinue.instantintselected);
						abrirarray.RemoveAt (PermanentContinue.instantintselected);
					} else {
						int contador = 0;
						foreach (object cartacopypasta in RecorrerArray (abrirarray)) {
							if (contador % 2 == 0) {
								if (cartacopypasta.ToString () == "I10" && PermanentContinue.usingCOPYPASTAcard == "" || cartacopypasta.ToString () == PermanentContinue.usingCOPYPASTAcard) {
									abrirarray.RemoveAt (contador);
									abrirarray.RemoveAt (contador);
								}
							}
							contador = contador + 1;
						}
					}
					PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected] = abrirarray;

					status ("SI26", 1);
					ocultarinstantmenu = true;
				}
			} else {
				PermanentContinue.textoaccioncarta = idioma [39].ToString ();
			}
		}
		// Writes the working list back. For a selected player, I21 and I26 are skipped, because
		// status has already stored a newer list and this copy would erase the new SI entry.
		if (PermanentContinue.playerhasinstantselected == -1) {
			PermanentContinue.cartasACTIVASjugadores [PermanentContinue.actualjugador] = abrirarray;
		} else {
			if (card != "I21" && card != "I26")
				PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected] = abrirarray;
		}
	}

	/// <summary>
	/// Adds or ticks status cards. With newcard 1 it appends the card and a counter: S06, S07, S08
	/// and S11 get 3, S15 gets 2, S24 and S26 get the number of entries in jugadores (General
	/// included), S29 gets 4, and other codes get -1, which never expires. With newcard 0 it ticks
	/// the current player's status counters, with -1 those of General; OnGUI runs both at each turn
	/// change.
	/// </summary>
	public virtual void status (string card, int newcard)
	{
		Array abrirarray = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.actualjugador]);
		// S24, S25, S26, SI26 and the -1 tick use the General list; everything else starts from
		// the current player's list.
		if (card == "S24" || card == "S25" || card == "S26" || card == "SI26" || newcard == -1)
			abrirarray = new Array (PermanentContinue.cartasACTIVASjugadores [0]);
		if (newcard == 1) {
			// SI21 and copies go to the player picked in the overlay, replacing the choice above.
			if (card == "SI21" || PermanentContinue.usingCOPYPASTAcard != "")
				abrirarray = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected]);
			if (PermanentContinue.usingCOPYPASTAcard == "")
				abrirarray.Add (card);
			else
				abrirarray.Add (card + "v2");
			// Example: with General and four players, S24 gets "5"; ticked at every turn change on
			// the General entry, it is removed at the fifth turn change, counting the one that
			// ends the turn it was drawn.
			if (card == "S08")
				abrirarray.Add ("3");
			else if (card == "S06")
				abrirarray.Add ("3");
			else if (card == "S07")
				abrirarray.Add ("3");
			else if (card == "S11")
				abrirarray.Add ("3");
			else if (card == "S15")
				abrirarray.Add ("2");
			else if (card == "S24")
				abrirarray.Add (jugadores.Count.ToString ());
			else if (card == "S26")
				abrirarray.Add (jugadores.Count.ToString ());
			else if (card == "S29")
				abrirarray.Add ("4");
			else
				abrirarray.Add ("-1");
			// The draw step put the drawn status card on the discard pile; removing the last
			// discard leaves it only in the list. SI entries and copies were never put there, so
			// nothing is removed for them.
			if (card != "SI21" && card != "SI26" && PermanentContinue.usingCOPYPASTAcard == "")
				cartasusadas.RemoveAt (cartasusadas.Count - 1);

		}
		if (newcard == 0 || newcard == -1) {
			int contador = 0;
			// Removals go to temparray2 while the loop walks abrirarray; subtracting 2 after each
			// one keeps contador matched to temparray2. Counters sit at odd indices and are
			// lowered only when positive, so -1 stays and a 0 is removed at once. Example: an S15
			// drawn this turn starts at "2", drops to "1" when the turn ends and is removed when
			// the holder's next turn ends.
			Array temparray2 = new Array (abrirarray);
			foreach (object card2 in abrirarray) {
				if (contador % 2 != 0 && temparray2 [contador - 1].ToString ().Substring (0, 1) == "S" && int.Parse (card2.ToString ()) >= 0) {
					if (int.Parse (card2.ToString ()) > 0) {
						temparray2 [contador] = (int.Parse (card2.ToString ()) - 1).ToString ();
					}
					if (int.Parse (temparray2 [contador].ToString ()) == 0) {
						// Copies ("v2") are not put on the discard pile. General's ticks are
						// journaled under jugadores[0].
						if (temparray2 [contador - 1].ToString ().Substring (temparray2 [contador - 1].ToString ().Length - 2, 2) != "v2")
							cartasusadas.Add (temparray2 [contador - 1].ToString ());
						if (card == "S24" || card == "S25" || card == "S26" || card == "SI26" || newcard == -1)
							PermanentContinue.journal.Add (jugadores [0] + "idioma[44]" + "'" + PermanentVariables.listacartas [temparray2 [contador - 1].ToString ()] + "'" + " (" + temparray2 [contador - 1].ToString ().Substring (0, 1) + ")");
						else if (temparray2 [contador - 1].ToString ().Substring (temparray2 [contador - 1].ToString ().Length - 2, 2) == "v2")
							PermanentContinue.journal.Add (jugadores [PermanentContinue.actualjugador] + "idioma[44]" + "'" + PermanentVariables.listacartas [temparray2 [contador - 1].ToString ().Substring (0, temparray2 [contador - 1].ToString ().Length - 2)] + "'" + " (" + temparray2 [contador - 1].ToString ().Substring (0, 1) + ")");
						else
							PermanentContinue.journal.Add (jugadores [PermanentContinue.actualjugador] + "idioma[44]" + "'" + PermanentVariables.listacartas [temparray2 [contador - 1].ToString ()] + "'" + " (" + temparray2 [contador - 1].ToString ().Substring (0, 1) + ")");

						// Removes the counter first, then the code in the slot before it.
						temparray2.RemoveAt (contador);
						temparray2.RemoveAt (contador - 1);
						contador = contador - 2;
					}
				}
				contador = contador + 1;
			}
			abrirarray = new Array (temparray2);
		}
		if (card == "S24" || card == "S25" || card == "S26" || card == "SI26" || newcard == -1) {
			PermanentContinue.cartasACTIVASjugadores [0] = abrirarray;
		} else {
			if (card == "SI21" || PermanentContinue.usingCOPYPASTAcard != "") {
				if (newcard == 1) {
					PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected] = abrirarray;
					// Returns early, so the current player's list is not overwritten with this
					// one.
					return;
				}
			}
			PermanentContinue.cartasACTIVASjugadores [PermanentContinue.actualjugador] = abrirarray;
		}
	}

	/// <summary>
	/// Action 0 counts the S21, S22 and S23 codes in the players' lists from index 1 (General is
	/// skipped) and builds a comma list of holders; a player holding two such cards is counted and
	/// named twice. OnGUI opens the popup when the count is exactly 3. Action 1 discards all those
	/// cards from the players' lists and writes one journal entry that names each loss.
	/// </summary>
	public virtual void checklongcat (int action)
	{
		if (action == 0) {
			PermanentContinue.longcatprogress = 0;
			PermanentContinue.stringlongcat = "";
			for (int i = 1; i < jugadores.Count; i++) {
				foreach (object longcard in RecorrerArray (PermanentContinue.cartasACTIVASjugadores [i])) {
					if (object.Equals (longcard, "S21") || object.Equals (longcard, "S22") || object.Equals (longcard, "S23")) {
						PermanentContinue.longcatprogress = PermanentContinue.longcatprogress + 1;
						if (PermanentContinue.longcatprogress == 1)
							PermanentContinue.stringlongcat = jugadores [i].ToString ();
						else
							PermanentContinue.stringlongcat = PermanentContinue.stringlongcat + ", " + jugadores [i];
					}
				}
			}

		}
		if (action == 1) {
			string longjournallog = idioma [42].ToString () + ".";
			for (int i = 1; i < jugadores.Count; i++) {
				int contador = 0;
				// Removals go to removelong while the loop walks the stored list; contador moves
				// back by 2 after each removal to stay aligned with removelong.
				Array removelong = new Array (PermanentContinue.cartasACTIVASjugadores [i]);
				foreach (object reslongcard in RecorrerArray (PermanentContinue.cartasACTIVASjugadores [i])) {
					if (object.Equals (reslongcard, "S21") || object.Equals (reslongcard, "S22") || object.Equals (reslongcard, "S23")) {
						cartasusadas.Add (reslongcard.ToString ());
						removelong.RemoveAt (contador);
						removelong.RemoveAt (contador);
						longjournallog = longjournallog + jugadores [i] + "idioma[44]" + "'" + PermanentVariables.listacartas [reslongcard.ToString ()] + "'" + ".";
						contador = contador - 2;
					}
					contador = contador + 1;
				}
				PermanentContinue.cartasACTIVASjugadores [i] = new Array (removelong);
			}
			PermanentContinue.journal.Add (longjournallog);
		}
	}

	/// <summary>
	/// Shuffles in place. Each step picks one of the remaining elements uniformly, moves it to the
	/// output and removes it from the working copy; the output is then copied over the input, so
	/// every holder of the same Array sees the new order. With int bounds Random.Range excludes the
	/// maximum, so i + 1 makes index i reachable. Example: with 3 elements the picks come from 3,
	/// then 2, then 1 remaining. An empty array is left unchanged.
	/// </summary>
	public static void RandomizeArray (Array arr)
	{
		//Array copy 
		Array tempArr = new Array (arr);
		//Output 
		Array newArr = new Array ();

		for (int i = arr.Count - 1; i >= 0; i--) {
			int rnd = Random.Range (0, i + 1);
			newArr.Add (tempArr [rnd]);
			tempArr.RemoveAt (rnd);
		}

		//Copy the result to the input 
		for (int i = 0; i < arr.Count; i++) {
			arr [i] = newArr [i];
		}

	}
	/// <summary>
	/// Draws the screen for each GUI event under one scale matrix. Flags in PermanentContinue
	/// decide what is shown: the turn controls, the player picker, the mosaic or carousel of one
	/// player's cards, the discard-pile view of copy mode, or the menu and journal. Clicks change
	/// those flags and call mandatory, action, instant and status, and several paths save the piles
	/// and load another scene.
	/// </summary>
	public virtual void OnGUI ()
	{
		{
			// Scales the GUI so layouts made for a screen 608 units high (380 * 16 / 10) fit the
			// real height, with a factor of at least 1. Example: at 1080 pixels the factor is 1080
			// / 380 * 10 / 16 ≈ 1.78, and the layout works in 1080 / 1.78 ≈ 608 scaled units.
			float currentScreen = Screen.height;
			float targetScreen = 380;
			currentScreen = currentScreen / targetScreen * 10 / 16;
			if (currentScreen < 1)
				currentScreen = 1;

			Matrix4x4 resolution = Matrix4x4.Scale (new Vector3 (currentScreen, currentScreen, currentScreen));
			GUI.matrix = resolution;
			GUILayout.BeginArea (new Rect (0, 0, Screen.width, Screen.height));
			GUILayout.BeginVertical ();

			// Screen size in scaled units; all rectangles below use these units.
			float scaledScreenWidth = Screen.width / currentScreen;
			float scaledScreenHeight = Screen.height / currentScreen;
			// Popup rectangle centred on the scaled screen.
			Rect popup = new Rect (scaledScreenWidth / 2 - PermanentVariables.popupwidth / 2, scaledScreenHeight / 2 - PermanentVariables.popupheight / 2, PermanentVariables.popupwidth, PermanentVariables.popupheight);
			GUI.skin = (GUISkin)Resources.Load ("MySkin", typeof(GUISkin));

			BotonColor (2);
			GUIStyle labelstyle = new GUIStyle ();
			labelstyle.fontSize = 40;
			labelstyle.alignment = TextAnchor.MiddleCenter;
			labelstyle.normal.textColor = new Color (1, 1, 1, 1);

			if (hayNIGHTMARE) {
				labelstyle.fontSize = 25;
				labelstyle.font = (Font)Resources.Load ("fonts/VINERITC", typeof(Font));
			} else {
				labelstyle.font = (Font)Resources.Load ("fonts/upcib", typeof(Font));
			}

			// Abandon is offered only at the start of a turn with no dialog or overlay open. Once
			// chosen, the window shows the confirmation; the refilled-pile window takes the same
			// slot.
			if (!menuActivate && PermanentContinue.nextaction == true && !abandon && !ask && !PermanentContinue.instantaction && PermanentContinue.playerhasinstantselected == -1 && !PermanentContinue.verstatus) {
				if (GUI.Button (new Rect (scaledScreenWidth / 2 - 62, scaledScreenHeight / 2 + 45 + 26.25f, 125, 40), idioma [21].ToString ())) {
					abandon = true;
				}
			} else if (!menuActivate && PermanentContinue.nextaction == true && abandon && !ask && PermanentContinue.playerhasinstantselected == -1) {
				popup = GUI.Window (0, popup, DoMyWindow, idioma [28].ToString ());
			} else if (ask && PermanentContinue.nextaction == true && PermanentContinue.playerhasinstantselected == -1 && !menuActivate) {
				popup = GUI.Window (0, popup, DoMyWindow, idioma [29].ToString ());
			}


			// Main game panel, skipped while the menu or either dialog is open.
			if (!menuActivate && !abandon && !ask) {
				Array CartaRobada = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.actualjugador]);
				GUI.skin.button.normal.background = (Texture2D)Resources.Load ("boton", typeof(Texture2D));
				// Back button; saves both piles before loading scene 1.
				if (GUI.Button (new Rect (10, 22.5f, scaledScreenWidth / 4, 35), idioma [7].ToString ()) && !usingcardslide) {
					PermanentContinue.cartasporrepartir = cartasmonton;
					PermanentContinue.cartasrepartidas = cartasusadas;
					Application.LoadLevel (1);
				}
				BotonColor (2);

				if (!PermanentContinue.instantaction) {
					if (hayNIGHTMARE)
						BotonColor (3);
					else
						BotonColor (4);
					// Opening the instant overlay resets every selection field to its empty value:
					// -1 for player indices, 0 for card indices, "" for codes and "XXX" for the
					// flip target.
					if (GUI.Button (new Rect (scaledScreenWidth / 2 - (scaledScreenWidth / 4 + 27) / 2, 45, scaledScreenWidth / 4 + 27, 35), idioma [23].ToString ()) && !usingcardslide) {
						PermanentContinue.instantaction = true;
						PermanentContinue.verstatus = false;
						PermanentContinue.verstatusplayerint = -1;
						PermanentContinue.usinginstantcard = false;
						PermanentContinue.playerhasinstantselected = -1;
						PermanentContinue.playerhasstatusselected = -1;
						PermanentContinue.instantselectedcard = "";
						PermanentContinue.statusselectedcard = "";
						PermanentContinue.instantintselected = 0;
						PermanentContinue.statusintselected = 0;
						PermanentContinue.usingCOPYPASTA = false;
						PermanentContinue.usingCOPYPASTAcard = "";
						ocultarinstantmenu = false;
						PermanentContinue.ocultarinstantmenu = false;
						PermanentContinue.iscartaflipping = false;
						PermanentContinue.iscartaflippingtocard = "XXX";
						changingcard = false;
						(GameObject.Find ("Carta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImageBorrar;
					}
					BotonColor (2);
				} else {
					if (hayNIGHTMARE)
						BotonColor (3);
					else
						BotonColor (4);
					// Closes the overlay from the button, from Escape while no player is picked,
					// or on a close request; the request flags are cleared here.
					if (GUI.Button (new Rect (scaledScreenWidth / 2 - (scaledScreenWidth / 4 + 27) / 2, 45, scaledScreenWidth / 4 + 27, 35), idioma [32].ToString ()) || Input.GetKeyDown (KeyCode.Escape) && PermanentContinue.playerhasinstantselected == -1 || ocultarinstantmenu || PermanentContinue.ocultarinstantmenu) {
						if (!usingcardslide) {
							PermanentContinue.instantaction = false;
							PermanentContinue.usinginstantcard = false;
							PermanentContinue.verstatus = false;
							PermanentContinue.verstatusplayerint = -1;
							PermanentContinue.playerhasinstantselected = -1;
							PermanentContinue.playerhasstatusselected = -1;
							PermanentContinue.instantselectedcard = "";
							PermanentContinue.statusselectedcard = "";
							PermanentContinue.instantintselected = 0;
							PermanentContinue.statusintselected = 0;
							PermanentContinue.iscartaflipping = false;
							PermanentContinue.iscartaflippingtocard = "XXX";
							PermanentContinue.usingCOPYPASTA = false;
							PermanentContinue.usingCOPYPASTAcard = "";
							PermanentContinue.instantmosaico = true;
							alturascrollplayers = 0;
							alturascrollstatus = 0;
							alturamosaico = 0;
							ocultarinstantmenu = false;
							PermanentContinue.ocultarinstantmenu = false;
							// A drawn card is on display (nextaction false), so its sprite is put
							// back.
							if (!PermanentContinue.nextaction)
								(GameObject.Find ("Carta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImage;
						}
					}
					BotonColor (2);
				}
				GUI.Box (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 2 - 236 + 19, scaledScreenWidth / 3, 30), idioma [8].ToString () + jugadores [PermanentContinue.actualjugador] + idioma [9].ToString (), labelstyle);
				if (PermanentContinue.instantaction == true || PermanentContinue.verstatus == true) {
					GUI.Box (new Rect (0, scaledScreenHeight / 5, scaledScreenWidth, scaledScreenHeight + PermanentContinue.players.Count * 20), "");
					GUI.Box (new Rect (0, scaledScreenHeight / 5, scaledScreenWidth, scaledScreenHeight + PermanentContinue.players.Count * 20), "");
				}

				// Start-of-turn controls. An A04 or A04v2 in the current list sets
				// forzarpasarTurno, which hides the draw button so the player can only pass.
				if (PermanentContinue.nextaction == true && !PermanentContinue.instantaction && PermanentContinue.playerhasinstantselected == -1 && !PermanentContinue.verstatus) {
					string forzedaccion = "";
					foreach (object cardstestforce in CartaRobada) {
						if (object.Equals (cardstestforce, "A04")) {
							PermanentContinue.forzarpasarTurno = true;
							forzedaccion = "A04";
						}
						if (object.Equals (cardstestforce, "A04v2")) {
							PermanentContinue.forzarpasarTurno = true;
							forzedaccion = "A04v2";
						}
					}
					if (!PermanentContinue.forzarpasarTurno) {
						int tempfontsize = GUI.skin.button.fontSize;
						GUI.skin.button.fontSize = 30;
						// Draw shows the back of the top card, chosen by its class letter, and
						// sets voltearcarta to 3. A click on the card sets 2, Update shrinks it
						// and shows the face (1), grows it back and sets 0, and the branch below
						// resolves the card and sets -1.
						if (GUI.Button (new Rect (scaledScreenWidth / 2 - 75, scaledScreenHeight / 2 + 45 - 143.75f, 150, 45), idioma [11].ToString ()) || Input.GetKey (KeyCode.KeypadEnter)) {
							spriteImage = (Sprite)Resources.Load ("cartas/Rev" + cartasmonton [0].ToString ().Substring (0, 1), typeof(Sprite));
							(GameObject.Find ("Carta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImage;
							PermanentContinue.voltearcarta = 3;
							PermanentContinue.nextaction = false;
						}
						// Puts back the shared skin's font size, changed for the draw button.
						GUI.skin.button.fontSize = tempfontsize;
					}
					if (GUI.Button (new Rect (scaledScreenWidth / 2 - 62, scaledScreenHeight / 2 + 45 - 78.75f, 125, 40), idioma [20].ToString ())) {
						PermanentContinue.verstatus = true;
					}
					// Pass button. On a forced pass, action lowers the A04 counter; the pass is
					// journaled with token 25, which the journal counts as a new turn.
					if (GUI.Button (new Rect (scaledScreenWidth / 2 - 62, scaledScreenHeight / 2 + 45 - 26.25f, 125, 40), idioma [22].ToString ())) {
						PermanentContinue.nextaction = false;
						if (PermanentContinue.forzarpasarTurno)
							action (forzedaccion, 1);
						PermanentContinue.forzarpasarTurno = false;
						PermanentContinue.journal.Add (jugadores [PermanentContinue.actualjugador] + "idioma[25]");
						spriteImage = (Sprite)Resources.Load ("cartas/cartapasarturno", typeof(Sprite));
						(GameObject.Find ("Carta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImage;
					}
				} else if (!ask && !PermanentContinue.instantaction && PermanentContinue.playerhasinstantselected == -1 && !PermanentContinue.verstatus && !PermanentContinue.usingCOPYPASTA) {
					// Click test against the card's world bounds: the x and y of the mouse ray's
					// origin must lie within the renderer's half extents around the card's
					// position.
					if (PermanentContinue.voltearcarta == 3 && Input.GetMouseButton (0)) {
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						float x = GameObject.Find ("Carta").transform.position.x;
						float y = GameObject.Find ("Carta").transform.position.y;
						float halfWidth = x - GameObject.Find ("Carta").GetComponent<Renderer> ().bounds.min.x;
						float halfHeight = y - GameObject.Find ("Carta").GetComponent<Renderer> ().bounds.min.y;
						float xray = ray.origin.x;
						float yray = ray.origin.y;
						if (xray >= x - halfWidth && xray <= x + halfWidth && yray >= y - halfHeight && yray <= y + halfHeight)
							PermanentContinue.voltearcarta = 2;

					}
					// Resolves the drawn card once. It goes to the discard pile first (status and
					// instant remove it again for cards kept in a list), its code is saved for
					// when the scene is reloaded, the journal records it (instants without their
					// name), the class letter selects the handler, and only then is it removed
					// from the top of the pile.
					if (PermanentContinue.voltearcarta == 0) {
						cartasusadas.Add (cartasmonton [0]);
						PermanentContinue.voltearcartamemory = cartasmonton [0].ToString ();
						if (cartasmonton [0].ToString ().Substring (0, 1) != "I")
							PermanentContinue.journal.Add (jugadores [PermanentContinue.actualjugador] + "idioma[26]" + "'" + PermanentVariables.listacartas [cartasmonton [0]] + "'" + " (" + cartasmonton [0].ToString ().Substring (0, 1) + ")");
						else
							PermanentContinue.journal.Add (jugadores [PermanentContinue.actualjugador] + "idioma[46]");
						if (cartasmonton [0].ToString ().Substring (0, 1) == "M")
							mandatory (cartasmonton [0].ToString (), 0);
						if (cartasmonton [0].ToString ().Substring (0, 1) == "A")
							action (cartasmonton [0].ToString (), 0);
						if (cartasmonton [0].ToString ().Substring (0, 1) == "I")
							instant (cartasmonton [0].ToString (), 0);
						if (cartasmonton [0].ToString ().Substring (0, 1) == "S")
							status (cartasmonton [0].ToString (), 1);
						cartasmonton.RemoveAt (0);
						// Counts S21 to S23 again after each resolution, so the popup appears as
						// soon as three are held.
						checklongcat (0);
						PermanentContinue.voltearcarta = -1;
					}
					labelstyle.fontSize = 18;
					labelstyle.font = (Font)Resources.Load ("fonts/upcib", typeof(Font));
					// Shows the next player's name, wrapping from the last player to index 1.
					if (PermanentContinue.actualjugador + 1 < jugadores.Count)
						GUI.Box (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 2 + scaledScreenHeight / 4 + 42 + 26, scaledScreenWidth / 3, 30), idioma [12].ToString () + jugadores [PermanentContinue.actualjugador + 1], labelstyle);
					else
						GUI.Box (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 2 + scaledScreenHeight / 4 + 42 + 26, scaledScreenWidth / 3, 30), idioma [12].ToString () + jugadores [1], labelstyle);

					// The three-card popup replaces the next-turn button until its Ok is pressed.
					if (PermanentContinue.longcatprogress == 3)
						popup = GUI.Window (0, popup, DoMyWindow, idioma [42].ToString ());
					else if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 2 + scaledScreenHeight / 4 + 42 - 2.75f, scaledScreenWidth / 3, 35), idioma [13].ToString ()) && !menuActivate && PermanentContinue.voltearcarta == -1) {
						// Ending the turn ticks the current player's statuses and then General's
						// before actualjugador moves on; the wrap back to 1 happens at the end of
						// this panel.
						PermanentContinue.nextaction = true;
						status ("ninguna", 0);
						status ("ninguna", -1);

						PermanentContinue.actualjugador += 1;
						(GameObject.Find ("Carta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImageBorrar;
						// Empty pile: the discards become the new pile (copied before the discard
						// pile is cleared), the pile is shuffled, and the refilled-pile window
						// opens.
						if (cartasmonton.Count == 0) {
							ask = true;
							cartasmonton = new Array (cartasusadas);
							cartasusadas.Clear ();
							RandomizeArray (cartasmonton);
						}
					}
				} else {
					// Player picker, used to choose who plays an instant, to choose the target of
					// I10 or I20, or to choose whose status cards to view.
					if (((PermanentContinue.instantaction && PermanentContinue.playerhasinstantselected == -1) || (PermanentContinue.usinginstantcard && PermanentContinue.playerhasstatusselected == -1) || (PermanentContinue.verstatus && PermanentContinue.verstatusplayerint == -1)) && !PermanentContinue.usingCOPYPASTA) {
						if (PermanentContinue.playerhasinstantselected == -1 && !PermanentContinue.verstatus)
							alturascroll = alturascrollplayers;
						else
							alturascroll = alturascrollstatus;
						// Scrollbar maximum: 5 when there are fewer players than visible rows,
						// otherwise the player count plus one. The bar is only drawn; its value
						// comes from the touch scrolling in Update.
						if (int.Parse (PermanentVariables.numplayers) < nombresamostrar)
							condicionbarra = nombresamostrar;
						else
							condicionbarra = int.Parse (PermanentVariables.numplayers) + 1;
						GUI.VerticalScrollbar (new Rect (scaledScreenWidth - 15, 225, 15, 325), -alturascroll, nombresamostrar, 0, condicionbarra);
						// Back from target selection: for a plain play it returns to the holder's
						// cards, for an I18 copy it goes back into copy mode, and for an I19 copy
						// it restarts the flip.
						if (PermanentContinue.playerhasinstantselected != -1) {
							if (PermanentContinue.usingCOPYPASTAcard == "") {
								if (GUI.Button (new Rect (10, scaledScreenHeight / 5 + 10, scaledScreenWidth / 6, 35), idioma [2].ToString ()) || Input.GetKeyUp (KeyCode.Escape)) {
									PermanentContinue.usinginstantcard = false;
									alturascrollstatus = 0;
									alturamosaico = 0;
								}
							} else if (PermanentContinue.usingCOPYPASTAcard == "I18") {
								if (GUI.Button (new Rect (10, scaledScreenHeight / 5 + 10, scaledScreenWidth / 6, 35), idioma [2].ToString ()) || Input.GetKeyUp (KeyCode.Escape)) {
									PermanentContinue.usingCOPYPASTA = true;
									PermanentContinue.usinginstantcard = false;
									alturascrollstatus = 0;
									alturamosaico = 0;
								}
							} else {
								if (GUI.Button (new Rect (10, scaledScreenHeight / 5 + 10, scaledScreenWidth / 6, 35), idioma [2].ToString ()) || Input.GetKeyUp (KeyCode.Escape)) {
									PermanentContinue.usinginstantcard = false;
									PermanentContinue.iscartaflipping = true;
									alturascrollstatus = 0;
									alturamosaico = 0;
								}
							}
						} else if (PermanentContinue.verstatus) {
							if (GUI.Button (new Rect (10, scaledScreenHeight / 5 + 10, scaledScreenWidth / 6, 35), idioma [2].ToString ()) || Input.GetKeyDown (KeyCode.Escape)) {
								PermanentContinue.verstatus = false;
								PermanentContinue.verstatusplayerint = -1;
								alturascrollplayers = 0;
								alturascrollstatus = 0;
								alturamosaico = 0;
							}
						}
						// General at index 0 is skipped when choosing who plays an instant, but is
						// listed as a status target and in the status view. Only rows inside the
						// window are drawn: with alturascroll -2, rows 2 to 6 are shown and row 2
						// is at the top, since y is h/4 + (i + alturascroll) * 70.
						for (int i = 0; i < PermanentContinue.players.Count; i++) {
							if (PermanentContinue.playerhasinstantselected == -1 && i == 0 && !PermanentContinue.verstatus)
								i = 1;
							if (Mathf.Abs (alturascroll) <= i && i - Mathf.Abs (alturascroll) < nombresamostrar) {
								Array temparray = new Array (PermanentContinue.cartasACTIVASjugadores [i]);
								bool arraystatus = false;
								bool arrayinstant = false;
								if (temparray.Count > 0) {
									foreach (object clasecheck in temparray) {
										if (clasecheck.ToString ().Substring (0, 1) == "S")
											arraystatus = true;
										if (clasecheck.ToString ().Substring (0, 1) == "I")
											arrayinstant = true;
									}
								}
								// A player's button works only if their list holds a card of the
								// needed class; other players are drawn with the plain background
								// and their clicks are ignored. A target must be another player,
								// except for I10, which may target its holder.
								if (!PermanentContinue.usinginstantcard && !PermanentContinue.verstatus) {
									if (temparray.Count > 0 && arrayinstant != false) {
										if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 4 + (i + alturascroll) * 70, scaledScreenWidth / 3, 50), PermanentContinue.players [i].ToString ())) {
											PermanentContinue.playerhasinstantselected = i;
											PermanentContinue.verstatus = false;
										}
									} else {
										GUI.skin.button.normal.background = (Texture2D)Resources.Load ("boton", typeof(Texture2D));
										GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 4 + (i + alturascroll) * 70, scaledScreenWidth / 3, 50), PermanentContinue.players [i].ToString ());
										BotonColor (2);
									}
								} else if (PermanentContinue.usinginstantcard && !PermanentContinue.verstatus) {
									if (temparray.Count > 0 && arraystatus != false && i != PermanentContinue.playerhasinstantselected || temparray.Count > 0 && arraystatus != false && PermanentContinue.instantselectedcard == "I10") {
										if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 4 + (i + alturascroll) * 70, scaledScreenWidth / 3, 50), PermanentContinue.players [i].ToString ()))
											PermanentContinue.playerhasstatusselected = i;
									} else {
										GUI.skin.button.normal.background = (Texture2D)Resources.Load ("boton", typeof(Texture2D));
										GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 4 + (i + alturascroll) * 70, scaledScreenWidth / 3, 50), PermanentContinue.players [i].ToString ());
										BotonColor (2);
									}
								} else if (PermanentContinue.verstatus) {
									if (temparray.Count > 0 && arraystatus != false) {
										if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 4 + (i + alturascroll) * 70, scaledScreenWidth / 3, 50), PermanentContinue.players [i].ToString ()))
											PermanentContinue.verstatusplayerint = i;
									} else {
										GUI.skin.button.normal.background = (Texture2D)Resources.Load ("boton", typeof(Texture2D));
										GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 4 + (i + alturascroll) * 70, scaledScreenWidth / 3, 50), PermanentContinue.players [i].ToString ());
										BotonColor (2);
									}
								}
							}

						}
					} else if (((PermanentContinue.instantaction && PermanentContinue.playerhasinstantselected >= 0 && !PermanentContinue.usinginstantcard) || PermanentContinue.playerhasstatusselected != -1 || (PermanentContinue.verstatus && PermanentContinue.verstatusplayerint != -1)) && !PermanentContinue.usingCOPYPASTA) {
						// Card view for one player: the holder's instants before a target is
						// chosen, otherwise the status cards of the target or of the viewed
						// player.
						int contador = 0;
						int abrircolumnas = 0;
						float abrirlineas = 0;
						float filaX = 0;
						float tamañoanchomultiplymobile = 0;
						float tamañoalturamultiplymobile = 0;
						int tamañoalturanomultiply = 0;
						Array cartaenseñar;
						string claseenseñar;
						if (PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus) {
							cartaenseñar = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected]);
							claseenseñar = "I";
						} else {
							if (!PermanentContinue.verstatus) {
								cartaenseñar = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasstatusselected]);
							} else {
								cartaenseñar = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.verstatusplayerint]);
							}
							claseenseñar = "S";
						}
						// Reorders the list so cards of the shown class come first, each pair kept
						// together, and stores the result back; instantintselected,
						// statusintselected and generalintselected are element indices in this
						// order. Example: viewing instants in [S06, 3, I10, 0] gives [I10, 0, S06,
						// 3].
						int contadororden = 0;
						Array tempcartaenseñar = new Array ();
						Array listapalesantiguos = new Array ();
						foreach (object orderstatus in cartaenseñar) {
							if (contadororden % 2 == 0) {
								if (orderstatus.ToString ().Substring (0, 1) == claseenseñar) {
									tempcartaenseñar.Add (orderstatus.ToString ());
									tempcartaenseñar.Add (cartaenseñar [contadororden + 1].ToString ());
								} else {
									listapalesantiguos.Add (orderstatus.ToString ());
									listapalesantiguos.Add (cartaenseñar [contadororden + 1].ToString ());
								}
							}
							contadororden = contadororden + 1;
						}

						cartaenseñar = new Array (tempcartaenseñar);
						cartaenseñar = cartaenseñar.Concat (listapalesantiguos);

						if (PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus)
							PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected] = new Array (cartaenseñar);
						else if (!PermanentContinue.verstatus)
							PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasstatusselected] = new Array (cartaenseñar);
						else
							PermanentContinue.cartasACTIVASjugadores [PermanentContinue.verstatusplayerint] = new Array (cartaenseñar);

						int posicionmosaico = -1;

						// Switches between the mosaic and the single-card carousel.
						if (!PermanentContinue.instantmosaico) {
							if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 5 + 10, scaledScreenWidth / 3, 35), idioma [33].ToString ()) && !usingcardslide) {
								PermanentContinue.instantmosaico = true;
								PermanentContinue.iscartaflipping = false;
								PermanentContinue.iscartaflippingtocard = "XXX";
								changingcard = false;
							}
						} else {
							if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 5 + 10, scaledScreenWidth / 3, 35), idioma [34].ToString ()))
								PermanentContinue.instantmosaico = false;
						}
						//AQUÍ EMPIEZA EL CODIGO DEL MOSAICO
						if (PermanentContinue.instantmosaico == true) {

							// Mosaic: three cards per row at 1/2.8 of texture size. The gap filaX
							// spreads the three columns between margins of 30 units. Column and
							// row come from the running count of shown cards: card 4 gets column 3
							// * (4/3 - 1) = 1 and row 1, since the row count goes up at cards 3, 6
							// and so on.
							alturascroll = alturamosaico;
							foreach (object card in cartaenseñar) {
								if (contador % 2 == 0 && card.ToString ().Substring (0, 1) == claseenseñar) {
									posicionmosaico = posicionmosaico + 1;
									miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + card.ToString (), typeof(Texture2D));
									// Copies use the image of their base code.
									if (card.ToString ().Substring (card.ToString ().Length - 2, 2) == "v2")
										miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + card.ToString ().Substring (0, card.ToString ().Length - 2), typeof(Texture2D));
									imagebutton.image = miniimage;
									tamañoanchomultiplymobile = (miniimage.width / 2.8f);
									tamañoalturamultiplymobile = (miniimage.height / 2.8f);

									filaX = (scaledScreenWidth - 60 - 3 * tamañoanchomultiplymobile) / 2;
									abrirlineas = 3 * (posicionmosaico / 3f - Mathf.Floor (posicionmosaico / 3f));
									if (posicionmosaico % 3 == 0 && posicionmosaico > 0)
										abrircolumnas = abrircolumnas + 1;
									BotonColor (-1);
									// Only the row at the scroll offset and the two below it are
									// drawn.
									if (Mathf.Abs (alturascroll) <= abrircolumnas && abrircolumnas - Mathf.Abs (alturascroll) < 3) {
										// Clicking a tile switches to the carousel focused on it
										// and stores its element index, which is even, as the
										// instant or status index.
										if (GUI.Button (new Rect (30 + abrirlineas * (tamañoanchomultiplymobile + filaX), scaledScreenHeight / 3 + (abrircolumnas + alturascroll) * (tamañoalturamultiplymobile + 20), tamañoanchomultiplymobile, tamañoalturamultiplymobile), imagebutton)) {
											PermanentContinue.instantmosaico = false;
											if (PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus) {
												PermanentContinue.instantselectedcard = card.ToString ();
											} else {
												PermanentContinue.statusselectedcard = card.ToString ();
											}
											if (PermanentContinue.playerhasinstantselected != -1 && PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus)
												PermanentContinue.instantintselected = contador;
											if (PermanentContinue.playerhasstatusselected != -1 || PermanentContinue.verstatus)
												PermanentContinue.statusintselected = contador;
										}
									}
									BotonColor (2);
								}
								contador = contador + 1;
							}
							// Kept for Update, which stops touch scrolling at this row.
							actualalturaYscroll = abrircolumnas;
							if (actualalturaYscroll < 1)
								condicionbarra = 1;
							else
								condicionbarra = actualalturaYscroll;
							GUI.VerticalScrollbar (new Rect (scaledScreenWidth - 15, 225, 15, 325), -alturascroll, 1, 0, condicionbarra);
						} else {

							// Carousel: the focused card is drawn centred at 1/1.1 of texture
							// size, the others at 1/2.8 to its left and right. Each card's drawn
							// width, height, x and y offset are kept in
							// PermanentContinue.arrayDetalles (slot 0 for instants, 1 for a
							// target's status cards, 2 for viewed status cards) so they move
							// toward their targets over several frames.
							contador = 0;
							if (PermanentContinue.playerhasinstantselected != -1 && PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus)
								PermanentContinue.generalintselected = PermanentContinue.instantintselected;
							if (PermanentContinue.playerhasstatusselected != -1 || PermanentContinue.verstatus)
								PermanentContinue.generalintselected = PermanentContinue.statusintselected;
							foreach (object card in cartaenseñar) {
								if (contador % 2 == 0 && card.ToString ().Substring (0, 1) == claseenseñar) {
									posicionmosaico = posicionmosaico + 1;
									miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + card.ToString (), typeof(Texture2D));
									if (card.ToString ().Substring (card.ToString ().Length - 2, 2) == "v2")
										miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + card.ToString ().Substring (0, card.ToString ().Length - 2), typeof(Texture2D));
									imagebutton.image = miniimage;

									Array arrayDetails;
									if (PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus)
										arrayDetails = new Array (PermanentContinue.arrayDetalles [0]);
									else if (!PermanentContinue.verstatus)
										arrayDetails = new Array (PermanentContinue.arrayDetalles [1]);
									else
										arrayDetails = new Array (PermanentContinue.arrayDetalles [2]);
									// A stored list longer than the number of shown cards belongs
									// to an earlier list and is cleared, so it is rebuilt from the
									// targets.
									if (arrayDetails.Count > tempcartaenseñar.Count / 2f)
										arrayDetails.Clear ();

									// The focused card is the one whose element index equals
									// generalintselected, or the first card while a target is
									// being picked and no card is chosen.
									if ((contador == 0 && PermanentContinue.usinginstantcard && PermanentContinue.instantselectedcard == "") || PermanentContinue.generalintselected == contador) {
										tamañoanchomultiplymobile = (miniimage.width / 1.1f);
										tamañoalturamultiplymobile = (miniimage.height / 1.1f);
										filaX = scaledScreenWidth / 2 - tamañoanchomultiplymobile / 2;
										tamañoalturanomultiply = 0;
										// While the stored list has fewer entries than cards,
										// entries are seeded with their targets, so cards first
										// appear in place without animating.
										if (arrayDetails.Count < tempcartaenseñar.Count / 2f) {
											arrayDetails [contador / 2] = new Array (tamañoanchomultiplymobile, tamañoalturamultiplymobile, filaX, tamañoalturanomultiply);
										}
									} else {
										tamañoanchomultiplymobile = (miniimage.width / 2.8f);
										tamañoalturamultiplymobile = (miniimage.height / 2.8f);
										// Side cards are offset by half a small card width per
										// element of distance; indices step by 2 per card, so that
										// is one card width per card. Their y offset centres them
										// vertically on the big card.
										if (contador < PermanentContinue.generalintselected) {
											filaX = 50 - tamañoanchomultiplymobile / 2 * (PermanentContinue.generalintselected - contador);
											tamañoalturanomultiply = (int)(miniimage.height / 1.1f / 2 - tamañoalturamultiplymobile / 2);
										} else {
											filaX = scaledScreenWidth - 50 - tamañoanchomultiplymobile + tamañoanchomultiplymobile / 2 * (contador - PermanentContinue.generalintselected);
											tamañoalturanomultiply = (int)(miniimage.height / 1.1f / 2 - tamañoalturamultiplymobile / 2);
										}
										if (arrayDetails.Count < tempcartaenseñar.Count / 2f) {
											arrayDetails [contador / 2] = new Array (tamañoanchomultiplymobile, tamañoalturamultiplymobile, filaX, tamañoalturanomultiply);
										}
									}
									Array arrayDetails3 = new Array (arrayDetails [contador / 2]);

									// Width and height move toward the target each frame by
									// cardsswitchspeed percent of the gap between the 1/1.1 and
									// 1/3 sizes, clamped at the target. Example: a texture 400
									// wide gives a gap of about 230; at 30 fps (speed about 8.3)
									// the width changes by about 19 units per frame.
									if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) != tamañoanchomultiplymobile) {
										if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) < tamañoanchomultiplymobile) {
											arrayDetails3 [0] = UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) + (cardsswitchspeed / 100) * (miniimage.width / 1.1f - miniimage.width / 3f);
											if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) > tamañoanchomultiplymobile)
												arrayDetails3 [0] = tamañoanchomultiplymobile;
										} else {
											arrayDetails3 [0] = UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) - (cardsswitchspeed / 100) * (miniimage.width / 1.1f - miniimage.width / 3f);
											if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) < tamañoanchomultiplymobile)
												arrayDetails3 [0] = tamañoanchomultiplymobile;
										}
									}

									if (UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) != tamañoalturamultiplymobile) {
										if (UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) < tamañoalturamultiplymobile) {
											arrayDetails3 [1] = UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) + (cardsswitchspeed / 100) * (miniimage.height / 1.1f - miniimage.height / 3f);
											if (UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) > tamañoalturamultiplymobile)
												arrayDetails3 [1] = tamañoalturamultiplymobile;
										} else {
											arrayDetails3 [1] = UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) - (cardsswitchspeed / 100) * (miniimage.height / 1.1f - miniimage.height / 3f);
											if (UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) < tamañoalturamultiplymobile)
												arrayDetails3 [1] = tamañoalturamultiplymobile;
										}
									}
									// x moves by |centre - target| * cardsswitchspeed / 50 each
									// frame, clamped at the target; at speed 8.3 that is one sixth
									// of the target's distance from the screen centre.
									if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) != filaX) {
										if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) < filaX) {
											arrayDetails3 [2] = UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) + Mathf.Abs ((scaledScreenWidth / 2 - filaX)) / (25.0f / cardsswitchspeed * 2);
											if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) > filaX)
												arrayDetails3 [2] = filaX;
										} else {
											arrayDetails3 [2] = UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) - Mathf.Abs ((scaledScreenWidth / 2 - filaX)) / (25.0f / cardsswitchspeed * 2);
											if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) < filaX)
												arrayDetails3 [2] = filaX;
										}

									} else if (PermanentContinue.iscartaflipping && PermanentContinue.generalintselected == contador) {
										if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) > 0 && changingcard) {
											arrayDetails3 [2] = UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) + Mathf.Abs ((scaledScreenWidth / 2 - filaX)) / (25.0f / cardsswitchspeed * 2);
											if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) > filaX)
												arrayDetails3 [2] = filaX;
										} else {
											arrayDetails3 [2] = UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) - Mathf.Abs ((scaledScreenWidth / 2 - filaX)) / (25.0f / cardsswitchspeed * 2);
											if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) < filaX)
												arrayDetails3 [2] = filaX;
										}

									}
									// The y offset moves toward its target at a different rate up
									// than down, and is not moved during a flip or a slide.
									if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) != tamañoalturanomultiply && !(PermanentContinue.iscartaflipping) && !(usingcardslide)) {
										if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) < tamañoalturanomultiply) {
											arrayDetails3 [3] = UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) + Mathf.Abs ((scaledScreenHeight / 2 - tamañoalturanomultiply)) / (25.0f / cardsswitchspeed * 6);
											if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) > tamañoalturanomultiply)
												arrayDetails3 [3] = tamañoalturanomultiply;
										} else {
											arrayDetails3 [3] = UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) - Mathf.Abs ((scaledScreenHeight / 2 - tamañoalturanomultiply)) / (25.0f / cardsswitchspeed * 8);
											if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) < tamañoalturanomultiply)
												arrayDetails3 [3] = tamañoalturanomultiply;
										}
									}
									// Flip of the focused card. First its y offset grows each
									// frame by 1/20 of the distance between half the scaled screen
									// height and its target, until it passes twice the card width;
									// then it jumps to minus that, ending the slide and setting
									// changingcard. After that the card is drawn with the flip
									// target's image and moves down by 1/30 of that distance per
									// frame until it reaches its target.
									if (PermanentContinue.iscartaflipping && PermanentContinue.generalintselected == contador) {
										if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) >= tamañoalturanomultiply && (PermanentContinue.iscartaflipping || usingcardslide) && !changingcard) {
											arrayDetails3 [3] = UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) + Mathf.Abs ((scaledScreenHeight / 2 - tamañoalturanomultiply)) / 20.0f;
											if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) > tamañoanchomultiplymobile * 2) {
												arrayDetails3 [3] = -tamañoanchomultiplymobile * 2;
												usingcardslide = false;
												changingcard = true;
											}
										} else {
											miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + PermanentContinue.iscartaflippingtocard, typeof(Texture2D));
											imagebutton.image = miniimage;
											arrayDetails3 [3] = UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) + Mathf.Abs ((scaledScreenHeight / 2 - tamañoalturanomultiply)) / 30.0f;
											if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) > tamañoalturanomultiply)
												arrayDetails3 [3] = tamañoalturanomultiply;
										}
									}

									// Saves the stepped values, so the next frame continues from
									// them.
									arrayDetails [contador / 2] = arrayDetails3;
									if (PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus)
										PermanentContinue.arrayDetalles [0] = arrayDetails;
									else if (!PermanentContinue.verstatus)
										PermanentContinue.arrayDetalles [1] = arrayDetails;
									else
										PermanentContinue.arrayDetalles [2] = arrayDetails;
									BotonColor (-1);
									// Rect x and y are rounded to whole units. Clicking a side
									// card focuses it and cancels any flip.
									if (GUI.Button (new Rect (System.Convert.ToInt32 (arrayDetails3 [2]), scaledScreenHeight / 3 + System.Convert.ToInt32 (arrayDetails3 [3]), Boo.Lang.Runtime.RuntimeServices.UnboxSingle (arrayDetails3 [0]), Boo.Lang.Runtime.RuntimeServices.UnboxSingle (arrayDetails3 [1])), imagebutton) && !usingcardslide) {
										PermanentContinue.generalintselected = contador;
										PermanentContinue.iscartaflipping = false;
										PermanentContinue.iscartaflippingtocard = "XXX";
										changingcard = false;
										if (!PermanentContinue.verstatus && PermanentContinue.playerhasstatusselected == -1) {
											PermanentContinue.instantselectedcard = card.ToString ();
										} else {
											PermanentContinue.statusselectedcard = card.ToString ();
										}
									}
									BotonColor (2);
								}
								contador = contador + 1;
							}
							// Copies the focus, possibly changed by a click, back to the index the
							// play buttons use.
							if (PermanentContinue.playerhasinstantselected != -1 && PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus)
								PermanentContinue.instantintselected = PermanentContinue.generalintselected;
							if (PermanentContinue.playerhasstatusselected != -1 || PermanentContinue.verstatus)
								PermanentContinue.statusintselected = PermanentContinue.generalintselected;

						}
						// Play button for the focused instant. I18 with an empty discard pile and
						// I19 with no recorded last card show a label (idioma[41]) instead of a
						// working button.
						if (PermanentContinue.instantmosaico == false && !PermanentContinue.verstatus) {
							if (PermanentContinue.playerhasstatusselected == -1) {
								//OJO. obtenermos la carta seleccionada a través de la posición instantint, no de la general
								if ((cartaenseñar [PermanentContinue.instantintselected].ToString () == "I18" && cartasusadas.Count == 0) || (cartaenseñar [PermanentContinue.instantintselected].ToString () == "I19" && PermanentContinue.lastcardused == ""))
									GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight - 70 - 30, scaledScreenWidth / 3, 33), idioma [41].ToString ());
								else if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight - 70 - 30, scaledScreenWidth / 3, 33), idioma [35].ToString () + " " + idioma [37].ToString ())) {
									// During an I19 flip, a press with no card selected starts the
									// slide. A later press resolves the flipped-to card as the
									// played card; for cards that are not instants it also
									// discards the I19 from the holder's list and closes the
									// overlay.
									if (PermanentContinue.iscartaflipping) {
										if (PermanentContinue.instantselectedcard == "")
											usingcardslide = true;
										else {
											changingcard = false;
											PermanentContinue.instantselectedcard = PermanentContinue.iscartaflippingtocard;
											if (PermanentContinue.iscartaflippingtocard.Substring (0, 1) == "M")
												mandatory (PermanentContinue.iscartaflippingtocard, 0);
											if (PermanentContinue.iscartaflippingtocard.Substring (0, 1) == "A")
												action (PermanentContinue.iscartaflippingtocard, 0);
											if (PermanentContinue.iscartaflippingtocard.Substring (0, 1) == "I")
												instant (PermanentContinue.iscartaflippingtocard, 0);
											if (PermanentContinue.instantselectedcard.Substring (0, 1) != "I") {
												ocultarinstantmenu = true;
												Array temparray = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected]);
												contador = 0;
												foreach (object card in RecorrerArray (temparray)) {
													if (contador % 2 == 0 && card.ToString () == PermanentContinue.usingCOPYPASTAcard) {
														temparray.RemoveAt (contador);
														temparray.RemoveAt (contador);
														cartasusadas.Add (PermanentContinue.usingCOPYPASTAcard);
													}
													contador = contador + 1;
												}
												PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected] = new Array (temparray);
											}
											PermanentContinue.usinginstantcard = true;

											PermanentContinue.iscartaflipping = false;
										}

									} else {
										// Plays the card at instantintselected; instanttostatus
										// records it, or the copying card during a copy. Except
										// for I10 and I20, which still need a target, and for
										// copies, the piles are saved and scene 4 loads right
										// away.
										PermanentContinue.instantselectedcard = cartaenseñar [PermanentContinue.instantintselected].ToString ();
										if (PermanentContinue.usingCOPYPASTAcard == "")
											PermanentContinue.instanttostatus = PermanentContinue.instantselectedcard;
										else
											PermanentContinue.instanttostatus = PermanentContinue.usingCOPYPASTAcard;
										instant (PermanentContinue.instantselectedcard, 0);
										if (PermanentContinue.instantselectedcard != "I10" && PermanentContinue.instantselectedcard != "I20" && PermanentContinue.usingCOPYPASTAcard == "") {
											PermanentContinue.cartasporrepartir = cartasmonton;
											PermanentContinue.cartasrepartidas = cartasusadas;
											Application.LoadLevel (4);
										}
									}
								}
							} else {
								// A target player is chosen. Each frame instant is called with 1
								// to set the button text; the button applies the card with 0 and
								// loads scene 4. An S26 cannot be removed and shows idioma[38]
								// instead.
								if (PermanentContinue.iscartaflippingtocard != "XXX")
									PermanentContinue.instantselectedcard = PermanentContinue.iscartaflippingtocard;
								if (PermanentContinue.usingCOPYPASTAcard == "")
									PermanentContinue.instanttostatus = PermanentContinue.instantselectedcard;
								else
									PermanentContinue.instanttostatus = PermanentContinue.usingCOPYPASTAcard;
								instant (PermanentContinue.instantselectedcard, 1);
								if (!object.Equals (cartaenseñar [PermanentContinue.generalintselected], "S26")) {
									if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight - 70, scaledScreenWidth / 3, 30), PermanentContinue.textoaccioncarta + " " + idioma [37].ToString ())) {
										instant (PermanentContinue.instantselectedcard, 0);
										ocultarinstantmenu = true;
										if (PermanentContinue.iscartaflippingtocard != "XXX")
											PermanentContinue.iscartaflippingtocard = "XXX";
										PermanentContinue.cartasporrepartir = cartasmonton;
										PermanentContinue.cartasrepartidas = cartasusadas;
										Application.LoadLevel (4);
									}
								} else
									GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight - 70, scaledScreenWidth / 3, 30), idioma [38].ToString ());
							}
						} else if (!PermanentContinue.instantmosaico && PermanentContinue.verstatus && cartaenseñar.Count > 0) {
							// In the status view, S17, S19 and S27 and their copies have a button
							// that removes the card from the viewed player; only non-copies go to
							// the discard pile, then scene 4 loads.
							if (cartaenseñar [PermanentContinue.generalintselected].ToString () == "S17" || cartaenseñar [PermanentContinue.generalintselected].ToString () == "S17v2" || cartaenseñar [PermanentContinue.generalintselected].ToString () == "S19" || cartaenseñar [PermanentContinue.generalintselected].ToString () == "S19v2" || cartaenseñar [PermanentContinue.generalintselected].ToString () == "S27" || cartaenseñar [PermanentContinue.generalintselected].ToString () == "S27v2")
								if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight - 70 - 30, scaledScreenWidth / 3, 33), idioma [52].ToString ())) {
									PermanentContinue.verstatus = false;
									PermanentContinue.instanttostatus = cartaenseñar [PermanentContinue.generalintselected].ToString ();
									if (cartaenseñar [PermanentContinue.generalintselected].ToString () == "S17")
										cartasusadas.Add ("S17");
									else if (cartaenseñar [PermanentContinue.generalintselected].ToString () == "S19")
										cartasusadas.Add ("S19");
									else if (cartaenseñar [PermanentContinue.generalintselected].ToString () == "S27")
										cartasusadas.Add ("S27");
									cartaenseñar.RemoveAt (PermanentContinue.generalintselected);
									cartaenseñar.RemoveAt (PermanentContinue.generalintselected);
									PermanentContinue.statusintselected = 0;
									PermanentContinue.cartasACTIVASjugadores [PermanentContinue.verstatusplayerint] = new Array (cartaenseñar);
									PermanentContinue.cartasporrepartir = cartasmonton;
									PermanentContinue.cartasrepartidas = cartasusadas;
									PermanentContinue.verstatusplayerint = -1;
									Application.LoadLevel (4);
								}
						}

						// Back steps one level: from a holder's cards to the player picker, from
						// an I18 target back to copy mode, from an I19 flip to the picker, or from
						// a target's cards to the target picker. The matching arrayDetalles slot
						// is cleared, so the carousel is rebuilt.
						if (GUI.Button (new Rect (10, scaledScreenHeight / 5 + 10, scaledScreenWidth / 6, 35), idioma [2].ToString ()) || Input.GetKeyUp (KeyCode.Escape)) {
							if (!usingcardslide) {
								if (!PermanentContinue.verstatus) {
									if (PermanentContinue.playerhasstatusselected == -1 && PermanentContinue.usingCOPYPASTAcard == "") {
										PermanentContinue.playerhasinstantselected = -1;
										PermanentContinue.instantselectedcard = "";
										PermanentContinue.instantintselected = 0;
										PermanentContinue.arrayDetalles [0] = new Array ();
										alturamosaico = 0;
										changingcard = false;
									} else if (PermanentContinue.usingCOPYPASTAcard == "I18") {
										PermanentContinue.usingCOPYPASTA = false;
										PermanentContinue.playerhasstatusselected = -1;
										PermanentContinue.statusselectedcard = "";
										PermanentContinue.statusintselected = 0;
										PermanentContinue.arrayDetalles [1] = new Array ();
										alturamosaico = 0;
									} else if (PermanentContinue.usingCOPYPASTAcard == "I19") {
										PermanentContinue.iscartaflipping = false;
										changingcard = false;
										PermanentContinue.iscartaflippingtocard = "XXX";
										PermanentContinue.playerhasinstantselected = -1;
										PermanentContinue.instantselectedcard = "";
										PermanentContinue.instantintselected = 0;
										PermanentContinue.arrayDetalles [0] = new Array ();
										alturamosaico = 0;
									} else {
										PermanentContinue.playerhasstatusselected = -1;
										PermanentContinue.statusselectedcard = "";
										PermanentContinue.statusintselected = 0;
										PermanentContinue.arrayDetalles [1] = new Array ();
										alturamosaico = 0;
									}
								} else {
									PermanentContinue.verstatusplayerint = -1;
									PermanentContinue.playerhasstatusselected = -1;
									PermanentContinue.statusselectedcard = "";
									PermanentContinue.statusintselected = 0;
									PermanentContinue.arrayDetalles [2] = new Array ();
									alturamosaico = 0;
								}
							}
						}
					} else if (PermanentContinue.usingCOPYPASTA) {
						// Copy mode after playing I18: the same mosaic and carousel, but over the
						// discard pile, whose elements are codes with no counters. Indices
						// therefore step by 1 per card, and slot 3 of arrayDetalles is used.
						int contador = 0;
						int abrircolumnas = 0;
						float abrirlineas = 0;
						float filaX = 0;
						float tamañoanchomultiplymobile = 0;
						float tamañoalturamultiplymobile = 0;
						int tamañoalturanomultiply = 0;


						Array tempcartaenseñar = new Array (cartasusadas);
						if (!PermanentContinue.instantmosaico) {
							if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 5 + 10, scaledScreenWidth / 3, 30), idioma [33].ToString ()))
								PermanentContinue.instantmosaico = true;
						} else {
							if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight / 5 + 10, scaledScreenWidth / 3, 30), idioma [34].ToString ()))
								PermanentContinue.instantmosaico = false;
						}
						//AQUÍ EMPIEZA EL CODIGO DEL MOSAICO
						if (PermanentContinue.instantmosaico == true) {
							alturascroll = alturamosaico;
							foreach (object card in tempcartaenseñar) {
								miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + card.ToString (), typeof(Texture2D));
								if (card.ToString ().Substring (card.ToString ().Length - 2, 2) == "v2")
									miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + card.ToString ().Substring (0, card.ToString ().Length - 2), typeof(Texture2D));
								imagebutton.image = miniimage;
								tamañoanchomultiplymobile = (miniimage.width / 2.8f);
								tamañoalturamultiplymobile = (miniimage.height / 2.8f);

								filaX = (scaledScreenWidth - 60 - 3 * tamañoanchomultiplymobile) / 2;
								abrirlineas = 3 * (contador / 3f - Mathf.Floor (contador / 3f));
								if (contador % 3 == 0 && contador > 0)
									abrircolumnas = abrircolumnas + 1;
								BotonColor (-1);
								if (Mathf.Abs (alturascroll) <= abrircolumnas && abrircolumnas - Mathf.Abs (alturascroll) < 3) {
									if (GUI.Button (new Rect (30 + abrirlineas * (tamañoanchomultiplymobile + filaX), scaledScreenHeight / 3 + (abrircolumnas + alturascroll) * (tamañoalturamultiplymobile + 20), tamañoanchomultiplymobile, tamañoalturamultiplymobile), imagebutton)) {
										PermanentContinue.instantmosaico = false;
										PermanentContinue.instantselectedcard = card.ToString ();
										if (PermanentContinue.playerhasinstantselected != -1)
											PermanentContinue.instantintselected = contador;
									}
								}
								BotonColor (2);
								contador = contador + 1;
							}
							actualalturaYscroll = abrircolumnas;
							if (actualalturaYscroll < 1)
								condicionbarra = 1;
							else
								condicionbarra = actualalturaYscroll;
							GUI.VerticalScrollbar (new Rect (scaledScreenWidth - 15, 225, 15, 325), -alturascroll, 1, 0, condicionbarra);
						} else {
							contador = 0;
							if (PermanentContinue.playerhasinstantselected != -1)
								PermanentContinue.generalintselected = PermanentContinue.instantintselected;
							foreach (object card in tempcartaenseñar) {
								miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + card.ToString (), typeof(Texture2D));
								if (card.ToString ().Substring (card.ToString ().Length - 2, 2) == "v2")
									miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + card.ToString ().Substring (0, card.ToString ().Length - 2), typeof(Texture2D));
								imagebutton.image = miniimage;
								Array arrayDetails = new Array (PermanentContinue.arrayDetalles [3]);
								if (arrayDetails.Count > tempcartaenseñar.Count)
									arrayDetails.Clear ();

								if ((contador == 0 && PermanentContinue.usinginstantcard && PermanentContinue.instantselectedcard == "") || PermanentContinue.generalintselected == contador) {
									tamañoanchomultiplymobile = (miniimage.width / 1.1f);
									tamañoalturamultiplymobile = (miniimage.height / 1.1f);
									filaX = scaledScreenWidth / 2 - tamañoanchomultiplymobile / 2;
									tamañoalturanomultiply = 0;
									if (arrayDetails.Count < tempcartaenseñar.Count) {
										arrayDetails [contador] = new Array (tamañoanchomultiplymobile, tamañoalturamultiplymobile, filaX, tamañoalturanomultiply);

									}
								} else {
									tamañoanchomultiplymobile = (miniimage.width / 2.8f);
									tamañoalturamultiplymobile = (miniimage.height / 2.8f);
									if (contador < PermanentContinue.generalintselected) {
										// The distance is doubled here because indices step by 1
										// per card, which gives the same one-card spacing as the
										// paired lists.
										filaX = 50 - tamañoanchomultiplymobile / 2 * (PermanentContinue.generalintselected - contador) * 2;
										tamañoalturanomultiply = (int)(miniimage.height / 1.1f / 2 - tamañoalturamultiplymobile / 2);
									} else {
										filaX = scaledScreenWidth - 50 - tamañoanchomultiplymobile + tamañoanchomultiplymobile / 2 * (contador - PermanentContinue.generalintselected) * 2;
										tamañoalturanomultiply = (int)(miniimage.height / 1.1f / 2 - tamañoalturamultiplymobile / 2);
									}
									if (arrayDetails.Count < tempcartaenseñar.Count) {
										arrayDetails [contador] = new Array (tamañoanchomultiplymobile, tamañoalturamultiplymobile, filaX, tamañoalturanomultiply);
									}
								}
								Array arrayDetails3 = new Array (arrayDetails [contador]);

								if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) != tamañoanchomultiplymobile) {
									if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) < tamañoanchomultiplymobile) {
										arrayDetails3 [0] = UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) + (cardsswitchspeed / 100) * (miniimage.width / 1.1f - miniimage.width / 3f);
										if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) > tamañoanchomultiplymobile)
											arrayDetails3 [0] = tamañoanchomultiplymobile;
									} else {
										arrayDetails3 [0] = UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) - (cardsswitchspeed / 100) * (miniimage.width / 1.1f - miniimage.width / 3f);
										if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) < tamañoanchomultiplymobile)
											arrayDetails3 [0] = tamañoanchomultiplymobile;
									}

								}
								if (UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) != tamañoalturamultiplymobile) {
									if (UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) < tamañoalturamultiplymobile) {
										arrayDetails3 [1] = UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) + (cardsswitchspeed / 100) * (miniimage.height / 1.1f - miniimage.height / 3f);
										if (UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) > tamañoalturamultiplymobile)
											arrayDetails3 [1] = tamañoalturamultiplymobile;
									} else {
										arrayDetails3 [1] = UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) - (cardsswitchspeed / 100) * (miniimage.height / 1.1f - miniimage.height / 3f);
										if (UnityBuiltins.parseFloat (arrayDetails3 [1].ToString ()) < tamañoalturamultiplymobile)
											arrayDetails3 [1] = tamañoalturamultiplymobile;
									}
								}
								if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) != filaX) {
									if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) < filaX) {
										arrayDetails3 [2] = UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) + Mathf.Abs ((scaledScreenWidth / 2 - filaX)) / (25.0f / cardsswitchspeed * 2);
										if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) > filaX)
											arrayDetails3 [2] = filaX;
									} else {
										arrayDetails3 [2] = UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) - Mathf.Abs ((scaledScreenWidth / 2 - filaX)) / (25.0f / cardsswitchspeed * 2);
										if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) < filaX)
											arrayDetails3 [2] = filaX;
									}

								} else if (PermanentContinue.iscartaflipping && PermanentContinue.generalintselected == contador) {
									if (UnityBuiltins.parseFloat (arrayDetails3 [0].ToString ()) > 0 && changingcard) {
										arrayDetails3 [2] = UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) + Mathf.Abs ((scaledScreenWidth / 2 - filaX)) / (25.0f / cardsswitchspeed * 2);
										if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) > filaX)
											arrayDetails3 [2] = filaX;
									} else {
										arrayDetails3 [2] = UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) - Mathf.Abs ((scaledScreenWidth / 2 - filaX)) / (25.0f / cardsswitchspeed * 2);
										if (UnityBuiltins.parseFloat (arrayDetails3 [2].ToString ()) < filaX)
											arrayDetails3 [2] = filaX;
									}

								}
								if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) != tamañoalturanomultiply && !(PermanentContinue.iscartaflipping) && !(usingcardslide)) {
									if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) < tamañoalturanomultiply) {
										arrayDetails3 [3] = UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) + Mathf.Abs ((scaledScreenHeight / 2 - tamañoalturanomultiply)) / (25.0f / cardsswitchspeed * 6);
										if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) > tamañoalturanomultiply)
											arrayDetails3 [3] = tamañoalturanomultiply;
									} else {
										arrayDetails3 [3] = UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) - Mathf.Abs ((scaledScreenHeight / 2 - tamañoalturanomultiply)) / (25.0f / cardsswitchspeed * 8);
										if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) < tamañoalturanomultiply)
											arrayDetails3 [3] = tamañoalturanomultiply;
									}
								}
								if (PermanentContinue.iscartaflipping && PermanentContinue.generalintselected == contador) {
									if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) >= tamañoalturanomultiply && (PermanentContinue.iscartaflipping || usingcardslide) && !changingcard) {
										arrayDetails3 [3] = UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) + Mathf.Abs ((scaledScreenHeight / 2 - tamañoalturanomultiply)) / 20.0f;
										if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) > tamañoanchomultiplymobile * 2) {
											arrayDetails3 [3] = -tamañoanchomultiplymobile * 2;
											usingcardslide = false;
											changingcard = true;
										}
									} else {
										miniimage = (Texture2D)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + PermanentContinue.iscartaflippingtocard, typeof(Texture2D));
										imagebutton.image = miniimage;
										arrayDetails3 [3] = UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) + Mathf.Abs ((scaledScreenHeight / 2 - tamañoalturanomultiply)) / 30.0f;
										if (UnityBuiltins.parseFloat (arrayDetails3 [3].ToString ()) > tamañoalturanomultiply)
											arrayDetails3 [3] = tamañoalturanomultiply;
									}
								}

								arrayDetails [contador] = arrayDetails3;
								PermanentContinue.arrayDetalles [3] = arrayDetails;
								BotonColor (-1);
								if (GUI.Button (new Rect (System.Convert.ToInt32 (arrayDetails3 [2]), scaledScreenHeight / 3 + System.Convert.ToInt32 (arrayDetails3 [3]), Boo.Lang.Runtime.RuntimeServices.UnboxSingle (arrayDetails3 [0]), Boo.Lang.Runtime.RuntimeServices.UnboxSingle (arrayDetails3 [1])), imagebutton) && !usingcardslide) {
									PermanentContinue.generalintselected = contador;
									PermanentContinue.iscartaflipping = false;
									PermanentContinue.iscartaflippingtocard = "XXX";
									changingcard = false;
									PermanentContinue.instantselectedcard = card.ToString ();
								}
								BotonColor (2);
								contador = contador + 1;
							}
							if (PermanentContinue.playerhasinstantselected != -1)
								PermanentContinue.instantintselected = PermanentContinue.generalintselected;
						}
						// Play button for the focused discard; it is not shown for S21 to S23, and
						// a press does nothing when the card is I19. The card runs through its
						// class handler as a copy; cards that are not instants then close the
						// overlay and discard the copying card from the holder's list. Scene 4
						// loads unless the copied card is I10 or I20, which go on to target
						// selection.
						if (!PermanentContinue.instantmosaico && !(object.Equals (cartasusadas [PermanentContinue.generalintselected], "S21") || object.Equals (cartasusadas [PermanentContinue.generalintselected], "S22") || object.Equals (cartasusadas [PermanentContinue.generalintselected], "S23")))
							if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 3 / 2, scaledScreenHeight - 70 - 30, scaledScreenWidth / 3, 33), idioma [40].ToString () + "/" + idioma [35].ToString () + " " + idioma [37].ToString ()) && !object.Equals (cartasusadas [PermanentContinue.instantintselected], "I19")) {
								PermanentContinue.instantselectedcard = cartasusadas [PermanentContinue.instantintselected].ToString ();
								if (PermanentContinue.usingCOPYPASTAcard == "")
									PermanentContinue.instanttostatus = PermanentContinue.instantselectedcard;
								else
									PermanentContinue.instanttostatus = PermanentContinue.usingCOPYPASTAcard;
								if (PermanentContinue.instantselectedcard.Substring (0, 1) == "I")
									instant (PermanentContinue.instantselectedcard, 0);
								else if (PermanentContinue.instantselectedcard.Substring (0, 1) == "S")
									status (PermanentContinue.instantselectedcard, 1);
								else if (PermanentContinue.instantselectedcard.Substring (0, 1) == "A")
									action (PermanentContinue.instantselectedcard, 0);
								else if (PermanentContinue.instantselectedcard.Substring (0, 1) == "M")
									mandatory (PermanentContinue.instantselectedcard, 0);
								if (PermanentContinue.instantselectedcard.Substring (0, 1) != "I") {
									ocultarinstantmenu = true;
									Array temparray = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected]);
									contador = 0;
									foreach (object card in RecorrerArray (temparray)) {
										if (contador % 2 == 0 && card.ToString () == PermanentContinue.usingCOPYPASTAcard) {
											temparray.RemoveAt (contador);
											temparray.RemoveAt (contador);
											cartasusadas.Add (PermanentContinue.usingCOPYPASTAcard);
										}
										contador = contador + 1;
									}
									PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected] = new Array (temparray);
								}
								PermanentContinue.usingCOPYPASTA = false;
								if (PermanentContinue.instantselectedcard != "I10" && PermanentContinue.instantselectedcard != "I20") {
									PermanentContinue.cartasporrepartir = cartasmonton;
									PermanentContinue.cartasrepartidas = cartasusadas;
									Application.LoadLevel (4);
								}
							}
						// Leaving copy mode focuses the holder's copying card again by searching
						// their list, then clears usingCOPYPASTAcard.
						if (GUI.Button (new Rect (10, scaledScreenHeight / 5 + 10, scaledScreenWidth / 6, 35), idioma [2].ToString ()) || Input.GetKeyUp (KeyCode.Escape)) {
							PermanentContinue.usingCOPYPASTA = false;
							PermanentContinue.arrayDetalles [3] = new Array ();
							contador = 0;
							foreach (object card in RecorrerArray (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected])) {
								if (contador % 2 == 0 && card.ToString () == PermanentContinue.usingCOPYPASTAcard)
									PermanentContinue.instantintselected = contador;
								contador = contador + 1;
							}

							alturascrollplayers = 0;
							alturamosaico = 0;
							PermanentContinue.usingCOPYPASTAcard = "";
						}
					}
				}

				// Wraps the turn after the last player back to index 1, skipping General.
				if (PermanentContinue.actualjugador == jugadores.Count) {
					PermanentContinue.actualjugador = 1;

				}
			}
			GUI.skin.button.normal.background = (Texture2D)Resources.Load ("boton", typeof(Texture2D));
			// Menu button. Once it is pressed, menuActivate keeps this block drawing each frame
			// until the close button clears it.
			if (GUI.Button (new Rect (scaledScreenWidth - scaledScreenWidth / 4 - 10, 22.5f, scaledScreenWidth / 4, 35), idioma [10].ToString ()) || menuActivate) {

				if (!usingcardslide) {
					menuActivate = true;
					(GameObject.Find ("Carta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImageBorrar;
					GUI.Box (new Rect (0, 0, scaledScreenWidth, scaledScreenHeight), "");

					if (!journalActivate) {
						if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 2.75f / 2, scaledScreenHeight / 2 - 20 - 25, scaledScreenWidth / 2.75f, 40), idioma [19].ToString ()))
							journalActivate = true;
					} else {
						if (journalActivate) {
							if (GUI.Button (new Rect (10, 22, scaledScreenWidth / 6, 35), idioma [2].ToString ()) || Input.GetKeyUp (KeyCode.Escape))
								journalActivate = false;
							// Rebuilds the text only when the entry count has changed. Each entry
							// gets idioma[27] and a turn number that goes up at entries holding
							// token 25, 26 or 46 (a pass or a draw), and its tokens are replaced
							// by the localised strings. Example: entries for a draw, a status loss
							// and a pass are numbered 1, 1 and 2; entries before the first draw
							// get 0.
							if (PermanentContinue.journal.Count > 0 && journalfilasinteradas != PermanentContinue.journal.Count) {
								textareaHistory = "";
								int numturno = 0;
								for (int i = 0; i < PermanentContinue.journal.Count; i++) {
									if (PermanentContinue.journal [i].ToString ().Contains ("idioma[25]") || PermanentContinue.journal [i].ToString ().Contains ("idioma[26]") || PermanentContinue.journal [i].ToString ().Contains ("idioma[46]"))
										numturno = numturno + 1;
									textareaHistory = textareaHistory + "\t" + idioma [27].ToString () + numturno.ToString () + ": " + PermanentContinue.journal [i].ToString ().Replace ("idioma[25]", idioma [25].ToString ()).Replace ("idioma[26]", idioma [26].ToString ()).Replace ("idioma[44]", idioma [44].ToString ()).Replace ("idioma[45]", idioma [45].ToString ()).Replace ("idioma[46]", idioma [46].ToString ()).Replace ("idioma[47]", idioma [47].ToString ()).Replace ("idioma[48]", idioma [48].ToString ()).Replace ("idioma[49]", idioma [49].ToString ()).Replace ("idioma[50]", idioma [50].ToString ()).Replace ("idioma[51]", idioma [51].ToString ()) + System.Environment.NewLine;
								}

							}

							// y is kept at zero or below outside this call, so it is flipped for
							// BeginScrollView and flipped back afterwards.
							scrollViewVector [1] = -scrollViewVector [1];
							GUI.BeginScrollView (new Rect (0, 80, scaledScreenWidth, scaledScreenHeight - 120), scrollViewVector, new Rect (0, 0, scaledScreenWidth - 20, alturascrolljournal));
							scrollViewVector [1] = -scrollViewVector [1];
							GUIStyle customTextareaStyle = new GUIStyle (GUI.skin.box);
							customTextareaStyle.fontSize = 14;
							customTextareaStyle.alignment = TextAnchor.UpperLeft;
							customTextareaStyle.normal.textColor = new Color (1, 1, 1, 1);
							customTextareaStyle.wordWrap = true;
							GUIContent gcBox = new GUIContent (textareaHistory);
							// Content height is measured at the width the text box uses.
							alturascrolljournal = customTextareaStyle.CalcHeight (gcBox, scaledScreenWidth - 40);
							// After a rebuild, scrolls to the bottom so the newest entry shows.
							if (PermanentContinue.journal.Count > 0 && journalfilasinteradas != PermanentContinue.journal.Count) {
								journalfilasinteradas = PermanentContinue.journal.Count;
								scrollViewVector [1] = -(alturascrolljournal - (scaledScreenHeight - 120));
								JournalScrollToMax = alturascrolljournal - (scaledScreenHeight - 120);
							}
							GUI.Box (new Rect (20, 0, scaledScreenWidth - 40, alturascrolljournal), textareaHistory, customTextareaStyle);
							GUI.EndScrollView ();

						}
					}

					if (!journalActivate)
						if (GUI.Button (new Rect (scaledScreenWidth / 2 - scaledScreenWidth / 2.75f / 2, scaledScreenHeight / 2 - 20 - 25 + 100, scaledScreenWidth / 2.75f, 40), idioma [18].ToString ()) || Input.GetKeyUp (KeyCode.Escape)) {

							// Closing the menu puts back the drawn card only in the plain turn
							// view.
							if (!PermanentContinue.nextaction && !PermanentContinue.instantaction && !PermanentContinue.verstatus)
								(GameObject.Find ("Carta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImage;
							menuActivate = false;
						}

				}
			}

			// Stores the names every frame, so Main can take them back after the scene is
			// reloaded.
			PermanentContinue.players = jugadores;
			GUILayout.EndVertical ();
			GUILayout.EndArea ();
		}
	}

	/// <summary>
	/// Per-frame work outside the GUI: sets the animation speed, tracks the last used card, updates
	/// sprites, runs the drawn-card flip and handles touch scrolling and swipes.
	/// </summary>
	public virtual void Update ()
	{
		Array enseñarcarta = null;

		cardsswitchspeed = Time.deltaTime * 250;

		// lastcardused is the newest discard that is neither a status card nor I18; I19 flips to
		// it, and the play button checks it.
		if (cartasusadas.Count > 0) {
			if (cartasusadas [cartasusadas.Count - 1].ToString ().Substring (0, 1) != "S" && cartasusadas [cartasusadas.Count - 1].ToString () != "I18")
				PermanentContinue.lastcardused = cartasusadas [cartasusadas.Count - 1].ToString ();


		}
		// The effect sprite is shown only in the plain turn view.
		if (!PermanentContinue.verstatus && !PermanentContinue.instantaction && !menuActivate) {
			(GameObject.Find ("efectocarta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = efectocarta;
		} else {
			(GameObject.Find ("efectocarta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImageBorrar;
		}
		// The General list decides the NIGHTMARE look each frame.
		Array arrayGENERAL = new Array (PermanentContinue.cartasACTIVASjugadores [0]);
		hayNIGHTMARE = false;
		foreach (object carta in arrayGENERAL) {
			if (object.Equals (carta, "S26") || object.Equals (carta, "S26v2"))
				hayNIGHTMARE = true;
		}
		if (hayNIGHTMARE)
			(GameObject.Find ("Fondo").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = NIGHTMAREbackground;
		else
			(GameObject.Find ("Fondo").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = background;

		// Drawn-card flip. State 2 narrows the Carta x scale by cardsswitchspeed / 15 per frame
		// until it is below 0.05, then shows the top card's face and moves to 1. State 1 widens it
		// by cardsswitchspeed / 10 until it reaches the y scale, snaps to it and sets 0, at which
		// point OnGUI resolves the card. The face comes from cartasmonton[0], so the pile must not
		// change between the draw and the resolution.
		if (PermanentContinue.voltearcarta == 2) {
			Vector3 escalacarta = GameObject.Find ("Carta").transform.localScale;
			escalacarta.x = escalacarta.x - (cardsswitchspeed / 15);
			GameObject.Find ("Carta").transform.localScale = escalacarta;
			if (GameObject.Find ("Carta").transform.localScale.x < 0.05f) {
				spriteImage = (Sprite)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + cartasmonton [0].ToString (), typeof(Sprite));
				(GameObject.Find ("Carta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImage;
				PermanentContinue.voltearcarta = 1;
			}
		} else if (PermanentContinue.voltearcarta == 1) {
			if (GameObject.Find ("Carta").transform.localScale.x < GameObject.Find ("Carta").transform.localScale.y) {
				Vector3 escalacarta = GameObject.Find ("Carta").transform.localScale;
				escalacarta.x = escalacarta.x + (cardsswitchspeed / 10);
				GameObject.Find ("Carta").transform.localScale = escalacarta;
			}
			if (GameObject.Find ("Carta").transform.localScale.x >= GameObject.Find ("Carta").transform.localScale.y) {
				Vector3 escalacarta = GameObject.Find ("Carta").transform.localScale;
				escalacarta.x = escalacarta.y;
				GameObject.Find ("Carta").transform.localScale = escalacarta;
				PermanentContinue.voltearcarta = 0;
			}
		}
		// Each touch is handled by phase: Began records the start, Moved scrolls the active list,
		// Ended checks for a carousel swipe.
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				fp = touch.position;
				lp = touch.position;
			}
			// Scroll steps use the change since the last step; moving the finger down (fp.y above
			// lp.y) scrolls back toward 0.
			if (touch.phase == TouchPhase.Moved) {
				lp = touch.position;
				// Player picker: the offset changes by 0.375 rows per pixel per second and is
				// clamped at 0 and at -(numplayers - 4). With numplayers 8 and 5 visible rows, the
				// lowest offset is -4, showing rows 4 to 8.
				if (((PermanentContinue.instantaction && PermanentContinue.playerhasinstantselected == -1) || (PermanentContinue.usinginstantcard && PermanentContinue.playerhasstatusselected == -1) || (PermanentContinue.verstatus && PermanentContinue.verstatusplayerint == -1)) && !PermanentContinue.usingCOPYPASTA && !journalActivate) {
					if (PermanentContinue.playerhasinstantselected == -1 && !PermanentContinue.verstatus)
						alturascroll = alturascrollplayers;
					else
						alturascroll = alturascrollstatus;
					// Scrolling back toward 0 is only done when there are more players than
					// visible rows.
					if (fp.y - lp.y > 0 && alturascroll < 0) {
						if (int.Parse (PermanentVariables.numplayers) > nombresamostrar) {
							alturascroll = alturascroll + ((fp.y - lp.y) * Time.deltaTime * 3.75f / 10);
							if (alturascroll > 0)
								alturascroll = 0;
						}
					}
					if (fp.y - lp.y < 0 && Mathf.Abs (alturascroll) < int.Parse (PermanentVariables.numplayers) - (nombresamostrar - 1)) {
						alturascroll = alturascroll + ((fp.y - lp.y) * Time.deltaTime * 3.75f / 10);
						if (Mathf.Abs (alturascroll) > int.Parse (PermanentVariables.numplayers) - (nombresamostrar - 1) && Mathf.Abs (alturascroll) + int.Parse (PermanentVariables.numplayers) > nombresamostrar - 1)
							alturascroll = -(int.Parse (PermanentVariables.numplayers) - (nombresamostrar - 1));
					}
					if (PermanentContinue.playerhasinstantselected == -1 && !PermanentContinue.verstatus)
						alturascrollplayers = alturascroll;
					else
						alturascrollstatus = alturascroll;
					fp = touch.position;
				} else if (((PermanentContinue.instantaction && PermanentContinue.playerhasinstantselected >= 0 && !PermanentContinue.usinginstantcard) || (PermanentContinue.playerhasstatusselected != -1) || (PermanentContinue.verstatus && PermanentContinue.verstatusplayerint != -1)) && PermanentContinue.instantmosaico && !journalActivate) {
					alturascroll = alturamosaico;
					if (fp.y - lp.y > 0 && alturascroll < 0) {
						alturascroll = alturascroll + ((fp.y - lp.y) * Time.deltaTime * 1.875f / 10);
						if (alturascroll > 0)
							alturascroll = 0;
					}
					if (fp.y - lp.y < 0 && Mathf.Abs (alturascroll) < actualalturaYscroll) {
						alturascroll = alturascroll + ((fp.y - lp.y) * Time.deltaTime * 1.875f / 10);
						if (Mathf.Abs (alturascroll) > actualalturaYscroll - 1)
							alturascroll = -(actualalturaYscroll - 1);
					}
					alturamosaico = alturascroll;
					fp = touch.position;
				} else if (journalActivate) {
					if (fp.y - lp.y > 0 && scrollViewVector [1] < 0) {
						scrollViewVector [1] = scrollViewVector [1] + (fp.y - lp.y) * 30 * 7.7f / 10 * Time.deltaTime;
						if (scrollViewVector [1] > 0)
							scrollViewVector [1] = 0;
					}
					if (fp.y - lp.y < 0 && Mathf.Abs (scrollViewVector [1]) < JournalScrollToMax) {
						scrollViewVector [1] = scrollViewVector [1] + (fp.y - lp.y) * 30 * 7.7f / 10 * Time.deltaTime;
						if (Mathf.Abs (scrollViewVector [1]) > JournalScrollToMax)
							scrollViewVector [1] = -JournalScrollToMax;
					}
					fp = touch.position;
				}
			}
			// Swipe at touch end in the carousel. lastvar counts the shown cards: status cards in
			// a status list, instants otherwise, every discard in copy mode. A swipe of more than
			// 20 pixels to the left moves to the next card (2 elements in paired lists, 1 in copy
			// mode), and to the right to the previous one. Example: with three instants the focus
			// stops at element 4 = (3 - 1) * 2.
			if (touch.phase == TouchPhase.Ended) {
				if (PermanentContinue.playerhasinstantselected >= 0 || PermanentContinue.verstatusplayerint >= 0 || PermanentContinue.usingCOPYPASTA) {
					if (PermanentContinue.playerhasinstantselected != -1 && PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus && !PermanentContinue.usingCOPYPASTA)
						enseñarcarta = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasinstantselected]);
					else if (PermanentContinue.playerhasstatusselected != -1 && !PermanentContinue.verstatus && !PermanentContinue.usingCOPYPASTA)
						enseñarcarta = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.playerhasstatusselected]);
					else if (PermanentContinue.verstatus && !PermanentContinue.usingCOPYPASTA)
						enseñarcarta = new Array (PermanentContinue.cartasACTIVASjugadores [PermanentContinue.verstatusplayerint]);
					else if (PermanentContinue.usingCOPYPASTA)
						enseñarcarta = new Array (cartasusadas);
					int lastvar = 0;
					foreach (object card in enseñarcarta) {
						if (PermanentContinue.playerhasstatusselected != -1 || PermanentContinue.verstatus) {
							if (!PermanentContinue.usingCOPYPASTA) {
								if (card.ToString ().Substring (0, 1) == "S")
									lastvar = lastvar + 1;
								// The status views count only status cards and skip the instant
								// count below.
								continue;
							}
						}
						if (!PermanentContinue.usingCOPYPASTA && card.ToString ().Substring (0, 1) == "I")
							lastvar = lastvar + 1;
					}
					if (PermanentContinue.usingCOPYPASTA)
						lastvar = enseñarcarta.Count;

					if (fp.x - lp.x > 20) {

						// The bound relies on the shown cards coming first in the list, as OnGUI
						// sorts them.
						if (PermanentContinue.generalintselected < (lastvar - 1) * (PermanentContinue.usingCOPYPASTA ? 1 : 2)) {
							PermanentContinue.generalintselected = PermanentContinue.generalintselected + 1;
							if (!PermanentContinue.usingCOPYPASTA) {
								PermanentContinue.generalintselected = PermanentContinue.generalintselected + 1;
								changingcard = false;
							}
							if (PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus || PermanentContinue.usingCOPYPASTA) {
								PermanentContinue.instantselectedcard = enseñarcarta [PermanentContinue.generalintselected].ToString ();
								PermanentContinue.instantintselected = PermanentContinue.generalintselected;
							} else {
								PermanentContinue.statusselectedcard = enseñarcarta [PermanentContinue.generalintselected].ToString ();
								PermanentContinue.statusintselected = PermanentContinue.generalintselected;
							}
						}
					} else if (fp.x - lp.x < -20 && PermanentContinue.generalintselected > 0) {
						PermanentContinue.generalintselected = PermanentContinue.generalintselected - 1;
						if (!PermanentContinue.usingCOPYPASTA) {
							PermanentContinue.generalintselected = PermanentContinue.generalintselected - 1;
							changingcard = false;
						}
						if (PermanentContinue.playerhasstatusselected == -1 && !PermanentContinue.verstatus || PermanentContinue.usingCOPYPASTA) {
							PermanentContinue.instantselectedcard = enseñarcarta [PermanentContinue.generalintselected].ToString ();
							PermanentContinue.instantintselected = PermanentContinue.generalintselected;
						} else {
							PermanentContinue.statusselectedcard = enseñarcarta [PermanentContinue.generalintselected].ToString ();
							PermanentContinue.statusintselected = PermanentContinue.generalintselected;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fixes the frame rate at 30 and keeps the screen awake. With no game started it resets every
	/// shared field and picks the first player; it then builds jugadores with General at index 0
	/// and makes the pile, shuffled for a new game. When players are already stored it takes them
	/// back and restores the card on display. It ends by loading the background and effect sprites
	/// and marking the game started.
	/// </summary>
	public virtual void Main ()
	{
		Application.targetFrameRate = 30;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (PermanentVariables.started == false) {
			PermanentContinue.jugadores = new Array (PermanentVariables.jugadores);
			jugadores = PermanentContinue.jugadores;
			PermanentContinue.forzarpasarTurno = false;
			PermanentContinue.players.Clear ();
			PermanentContinue.nextaction = true;
			PermanentContinue.cartasporrepartir.Clear ();
			PermanentContinue.cartasrepartidas.Clear ();
			// Picked before General is prepended. With int bounds Random.Range gives 1 up to the
			// player count, which after the prepend are exactly the real players' indices.
			// Example: four players give 1 to 4.
			PermanentContinue.actualjugador = Random.Range (1, jugadores.Count + 1);
			PermanentContinue.journal.Clear ();
			PermanentContinue.playerhasinstantselected = -1;
			PermanentContinue.playerhasactionselected = -1;
			PermanentContinue.playerhasstatusselected = -1;
			PermanentContinue.instantselectedcard = "";
			PermanentContinue.statusselectedcard = "";
			PermanentContinue.instantaction = false;
			PermanentContinue.cartasACTIVASjugadores = new Array ();
			PermanentContinue.arrayDetalles [0] = new Array ();
			PermanentContinue.arrayDetalles [1] = new Array ();
			PermanentContinue.arrayDetalles [2] = new Array ();
			PermanentContinue.arrayDetalles [3] = new Array ();
			PermanentContinue.arrayDetalles [4] = new Array ();
			PermanentContinue.instantintselected = 0;
			PermanentContinue.statusintselected = 0;
			PermanentContinue.generalintselected = 0;
			PermanentContinue.verstatus = false;
			PermanentContinue.verstatusplayerint = -1;
			PermanentContinue.iscartaflipping = false;
			PermanentContinue.iscartaflippingtocard = "XXX";
			PermanentContinue.lastcardused = "";
			PermanentContinue.voltearcarta = -1;
			PermanentContinue.voltearcartamemory = "";
			PermanentContinue.usingCOPYPASTA = false;
			PermanentContinue.usingCOPYPASTAcard = "";
			PermanentContinue.longcatprogress = 0;
			PermanentContinue.stringlongcat = "";
			PermanentContinue.instanttostatus = "";
		}

		// Index 0 becomes General, and one empty card list is added per entry, so card lists and
		// names share indices.
		jugadores = new Array ("General").Concat (jugadores);
		foreach (object player in jugadores)
			PermanentContinue.cartasACTIVASjugadores.Add (new Array ());
		if (PermanentVariables.started == false)
			cartasmonton = new Array (PermanentSettings.cardstoplay);
		// Shuffled only on a fresh start. With stored players, the pile read from
		// PermanentContinue is kept, and the stored names, General included, replace the list
		// built above.
		if (PermanentContinue.players.Count == 0)
			RandomizeArray (cartasmonton);
		else {
			jugadores = PermanentContinue.players;
			if (!PermanentContinue.nextaction) {
				// Restores the Carta sprite: the back of the top card if the flip was waiting for
				// a click, otherwise the face of the last drawn card.
				if (PermanentContinue.voltearcarta == 3)
					spriteImage = (Sprite)Resources.Load ("cartas/" + "Rev" + cartasmonton [0].ToString ().Substring (0, 1), typeof(Sprite));
				else if (PermanentContinue.voltearcartamemory != "")
					spriteImage = (Sprite)Resources.Load ("cartas/" + listaidiomas [PermanentVariables.selectidioma.ToString ()] + "/" + PermanentContinue.voltearcartamemory, typeof(Sprite));
				if (!PermanentContinue.instantaction)
					(GameObject.Find ("Carta").GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = spriteImage;
			}
		}

		NIGHTMAREbackground = (Sprite)Resources.Load ("nightmare", typeof(Sprite));
		background = (Sprite)Resources.Load ("fondoappingame", typeof(Sprite));
		efectocarta = (Sprite)Resources.Load ("efectocarta", typeof(Sprite));


		// Marks the game started, so reloading this scene restores state instead of resetting it.
		PermanentVariables.started = true;
	}
}
