/*
 * Draws the main menu, a confirmation popup, the rules or privacy text screens, and the screen for
 * entering the player count and names, all with Unity's immediate-mode GUI rebuilt on every OnGUI
 * call. The instance flags showButton, HowTo, HowToPolitc and exit, together with the static
 * PermanentVariables.NewGame and started, decide which screen is drawn. Update uses the same flags
 * to swap the background sprite, and it turns touch drags into alturascroll, the row offset that
 * OnGUI uses to place the name rows. Main fills the shared language, rules, privacy and card
 * tables and reads the saved language index. Confirming the names trims
 * PermanentVariables.jugadores to the chosen count and loads scene 5.
 */
using UnityEngine;
using System;

[Serializable]
public class Players : MonoBehaviour{
        /// <summary>
        /// True while the main menu, rules or privacy screens are active; false switches OnGUI to
        /// the player-name entry screen.
        /// </summary>
        public bool showButton = true;
        /// <summary>
        /// When set, OnGUI draws the rules text instead of the menu.
        /// </summary>
        public bool HowTo;
        /// <summary>
        /// When set, OnGUI draws the privacy text instead of the menu. If both this and HowTo are
        /// set, the rules win.
        /// </summary>
        public bool HowToPolitc;

        // nº de jugadores antiguo para comparar movimiento del scroll
        public int antiguonumplayer=2;
        // nº de jugadores que se muestran en la pantalla con el scroll
        public int nombresamostrar=6;

        /// <summary>
        /// Set by the exit button or Escape. It makes the popup ask about quitting instead of about
        /// starting a new game.
        /// </summary>
        public bool exit;
        /// <summary>
        /// Reset to 0 when the quit popup opens and grown by Time.deltaTime on each OnGUI call
        /// while a popup shows. Escape closes the quit popup only once this exceeds 20 frames'
        /// worth of deltaTime, about 0.67 s at 30 fps, so the release of the key that opened it
        /// cannot close it straight away.
        /// </summary>
        public float timestap;

        /// <summary>
        /// Scroll offset in rows, kept at or below 0. Row i is drawn at 35 * (i + alturascroll), so
        /// -3 moves every row up three slots.
        /// </summary>
        public float alturascroll;
        /// <summary>
        /// Initialised from the static player-name list. OnGUI reads this field while the reset
        /// paths clear PermanentVariables.jugadores, so both names are expected to refer to the
        /// same list.
        /// </summary>
        public UnityScript.Lang.Array jugadores = PermanentVariables.jugadores;
        /// <summary>
        /// Strings for the selected language, read by index (for example 18, 31). OnGUI rebuilds it
        /// on every call.
        /// </summary>
        public UnityScript.Lang.Array idioma = new UnityScript.Lang.Array (new object[]{ PermanentVariables.diccionarioidioma[PermanentVariables.selectidioma] });
        public Transform player;
        /// <summary>
        /// Position of the previous touch sample; Update compares it with lp to get the drag delta.
        /// </summary>
        private Vector2 fp;
        /// <summary>
        /// Latest touch position.
        /// </summary>
        private Vector2 lp;
	/// <summary>
	/// Window callback passed to GUI.Window; coordinates are relative to the popup. Both buttons
	/// are a third of the popup wide and sit side by side around its centre. With popupwidth 600,
	/// the left button starts at 300 - 100 - (100 + 33) = 67 and the right one at 300 - 100 + 133 =
	/// 333.
	/// </summary>
	public void DoMyWindow(int windowID){
                // Quit confirmation: Ok ends the application. The second button (label
                // idioma[18]), or Escape once the delay has passed, clears exit and returns to the
                // menu.
                if (exit) {
            if (GUI.Button (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2 - (PermanentVariables.popupwidth / 3 / 2 + PermanentVariables.popupwidth / 3 / 6), PermanentVariables.popupheight / 2 - 16, PermanentVariables.popupwidth / 3, 50), "Ok"))
                                Application.Quit ();
                        else if (GUI.Button (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2 + (PermanentVariables.popupwidth / 3 / 2 + PermanentVariables.popupwidth / 3 / 6), PermanentVariables.popupheight / 2 - 16, PermanentVariables.popupwidth / 3, 50), idioma[18].ToString ())||(Input.GetKeyUp(KeyCode.Escape) && (timestap > Time.deltaTime*20)))                           
                                        exit = false;
                }
                else{
		        // New-game confirmation: Ok drops the saved names, resets the count text to "2",
		        // opens the name-entry screen and clears the NewGame, started and settings flags.
		        // The other button or Escape only closes the popup.
		        if (GUI.Button (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2 - (PermanentVariables.popupwidth / 3 / 2 + PermanentVariables.popupwidth / 3 / 6), PermanentVariables.popupheight / 2 - 16, PermanentVariables.popupwidth / 3, 50), "Ok")) {
			        PermanentVariables.jugadores.Clear ();
                                PermanentVariables.numplayers = "2";
				showButton = false;
				PermanentVariables.NewGame = false;
                                PermanentVariables.started = false;
                                PermanentVariables.settings = false;
		        }else if (GUI.Button (new Rect (PermanentVariables.popupwidth / 2 - PermanentVariables.popupwidth / 3 / 2 + (PermanentVariables.popupwidth / 3 / 2 + PermanentVariables.popupwidth / 3 / 6), PermanentVariables.popupheight / 2 - 16, PermanentVariables.popupwidth / 3, 50), idioma[18].ToString ())||Input.GetKeyUp (KeyCode.Escape))
			        PermanentVariables.NewGame = false; 
		}
	}

	/// <summary>
	/// Unity can call this several times per frame, once per GUI event, so everything here is
	/// recomputed on each call and nothing in it should depend on running once per frame.
	/// </summary>
	public void OnGUI () {

                // Rebuilt on each call so a change of selectidioma is shown at once.
                idioma = new UnityScript.Lang.Array (new object[]{ PermanentVariables.diccionarioidioma[PermanentVariables.selectidioma] });
		//Etiquetas personalizables

                float screenHeight = Screen.height; //320 en asus fonepad 7
                // Reference height the layout was sized for.
                float fakeScreenHeight = 380; 
                // aspect = Screen.height / 380 * 10 / 16. A 1080-pixel screen gives 2.842 * 0.625
                // ≈ 1.78; a 320-pixel screen gives 0.53, which is clamped to 1, so the GUI is only
                // enlarged, never shrunk.
                float aspect = screenHeight / fakeScreenHeight * 10 / 16f;
                if(aspect < 1)
                        aspect = 1;
                
                // Uniform scale applied to all later GUI drawing, so positions below are in
                // unscaled units.
                Matrix4x4 scaleMatrix = Matrix4x4.Scale(new Vector3(aspect,aspect,aspect));
                GUI.matrix = scaleMatrix;

                // Paired with EndArea at the end of the method; every branch must fall through to
                // it so Begin and End stay balanced.
                GUILayout.BeginArea(new Rect(0, 0,Screen.width, Screen.height));		//Area para los controles
                  
		GUILayout.BeginVertical();	//Empezamos el grupo de controles
                // Screen size in the units the scale matrix expects. For 1920×1080 with aspect
                // 1.78 this is about 1081×608, and centring uses these values.
                float screenWidth = Screen.width / aspect;
                float screenHeightAdj = Screen.height / aspect;
                // The skin is loaded on each call. Its button style is modified in place below, so
                // every branch sets the textures it needs instead of relying on values left from
                // an earlier call.
                GUISkin mySkin = Resources.Load("MySkin", typeof(GUISkin)) as GUISkin;

                GUI.skin = mySkin;

                // New style on each call, so the font sizes changed later (17, 14) do not carry
                // over to the next call.
                GUIStyle labelStyle = new GUIStyle();
		labelStyle.fontSize = 20;
                labelStyle.alignment = TextAnchor.MiddleCenter;
                labelStyle.normal.textColor = new Color(1, 1, 1, 1); 
        
                // The popup is two thirds of the scaled width and one third of the height. It is
                // stored statically because DoMyWindow builds its buttons from these values.
                PermanentVariables.popupwidth = (int)(screenWidth* 2/3);
                PermanentVariables.popupheight = (int)(screenHeightAdj / 3);
		
                //dialogo que aparece a pantalla completa
                Rect windowRect=new Rect(screenWidth/2-PermanentVariables.popupwidth/2,screenHeightAdj/2-PermanentVariables.popupheight/2,PermanentVariables.popupwidth,PermanentVariables.popupheight); //position of rect is set using left and top

                /*
                 *      Botones principales del juego
                 *      Botón de Play, Jugar, Condiciones y Salir.
                 */           

                if(!showButton || HowTo  || HowToPolitc) {
                    // Secondary screens and the name entry use a smaller font and the second
                    // texture set; the main menu uses font size 25 and the first set.
                    GUI.skin.button.fontSize = 23;
                    GUI.skin.button.normal.background = Resources.Load("boton12", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.hover.background = Resources.Load("boton22", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.active.background = Resources.Load("boton32", typeof(Texture2D)) as Texture2D;
                }else{
                    GUI.skin.button.fontSize = 25;
                    GUI.skin.button.normal.background = Resources.Load("boton11", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.hover.background = Resources.Load("boton21", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.active.background = Resources.Load("boton31", typeof(Texture2D)) as Texture2D;
                }

                // Main-menu state.
                if (showButton && !HowTo && !HowToPolitc) {
                        // No popup is open; otherwise the else branch below draws one.
                        if (!PermanentVariables.NewGame && !exit) {

                    // Menu buttons are screenWidth / 2.5 wide and centred. At width 1081 that is
                    // about 432 wide, starting at x ≈ 324.
                    float widAux = 2.5f;
		// The continue button (idioma[14]) works only when names are already stored.
		if (jugadores.Count > 0) {
                        if (GUI.Button (new Rect (screenWidth/ 2 - screenWidth / widAux / 2, screenHeightAdj / 2 - 20 + (-60 + (-0)), screenWidth / widAux, 40), idioma [14].ToString ()))
                                showButton = false;
                    }else{
                        // With no stored names, the same button is drawn at 20% alpha and its
                        // click result is ignored, so it shows but does nothing.
                        Color bgcolor = GUI.backgroundColor;
                        GUI.backgroundColor = new Color(1,1,1,0.2f);
                        Color txtcolor = GUI.skin.button.normal.textColor;
                        GUI.skin.button.normal.textColor = new Color(1,1,1, 0.2f);
                        GUI.Button (new Rect (screenWidth/ 2 - screenWidth / widAux / 2, screenHeightAdj / 2 - 20 + (-60 + (-0)), screenWidth / widAux, 40), idioma [14].ToString ());
                        // The previous tint and text colour are restored so the later buttons are
                        // drawn at full opacity.
                        GUI.backgroundColor = bgcolor;
                        GUI.skin.button.normal.textColor = txtcolor;
                    }
                    // New game: with no stored names it goes straight to name entry; otherwise it
                    // sets NewGame so the confirmation popup asks first.
                    if (GUI.Button (new Rect (screenWidth/ 2 - screenWidth / widAux / 2, screenHeightAdj / 2 - 20 + (-20 + 5), screenWidth / widAux, 40), idioma [1].ToString ())) {
				if (jugadores.Count == 0) {
                                        PermanentVariables.jugadores.Clear (); 
                                        PermanentVariables.numplayers = "2";
					showButton = false;
				}else
					PermanentVariables.NewGame = true;
		    }
                    // Opens the rules screen.
                    if (GUI.Button (new Rect (screenWidth/ 2 - screenWidth / widAux / 2, screenHeightAdj / 2 - 20 + (20 + 10), screenWidth / widAux, 40), idioma [15].ToString ()))
			            HowTo = true;
                    // Opens the privacy screen.
                    if (GUI.Button (new Rect (screenWidth/ 2 - screenWidth / widAux / 2, screenHeightAdj / 2 - 20 + (100 + 20), screenWidth / widAux, 40), idioma [62].ToString ()))
			            HowToPolitc = true;

                    //--- Botones peques de feedback
                    GUI.skin.button.normal.background = Resources.Load("web", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.hover.background = Resources.Load("web", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.active.background = Resources.Load("web", typeof(Texture2D)) as Texture2D;
                    // Small icon button to the left of the rules button. It opens a
                    // language-specific web page for selectidioma 0 or 1; any other index does
                    // nothing.
                    if (GUI.Button (new Rect (screenWidth/ 2 - screenWidth / (widAux-0.1f) / 2 - 60, screenHeightAdj / 2 -19+ (20 + 10), 55, 38), string.Empty)){
                        if (PermanentVariables.selectidioma == 0)
                            Application.OpenURL("http://teldemex.wix.com/mdg-es");
                        else if (PermanentVariables.selectidioma == 1)
                            Application.OpenURL("http://teldemex.wix.com/mdg-en");
                    }

                    // Botón de mandar Mail
                    GUI.skin.button.normal.background = Resources.Load("mailto", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.hover.background = Resources.Load("mailto", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.active.background = Resources.Load("mailto", typeof(Texture2D)) as Texture2D;

                    // Icon button to the right of the rules button that opens a mail link.
                    if (GUI.Button (new Rect (screenWidth/ 2 + screenWidth / (widAux-0.1f) / 2 + 5,screenHeightAdj / 2 -19+ (20 + 10), 50, 38), string.Empty)){
                            Application.OpenURL("mailto:TeldeMex@gmail.com");
                    }

                    // Restores the menu textures after the icon buttons so the exit button uses
                    // the normal look.
                    GUI.skin.button.normal.background = Resources.Load("boton11", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.hover.background = Resources.Load("boton21", typeof(Texture2D)) as Texture2D;
                    GUI.skin.button.active.background = Resources.Load("boton31", typeof(Texture2D)) as Texture2D;

                    // The exit button or an Escape press opens the quit popup. timestap is reset
                    // so the close delay counts from this moment.
                    if(GUI.Button(new Rect (screenWidth/ 2 - screenWidth / widAux / 2, screenHeightAdj / 2 - 20 + (60 + 15), screenWidth / widAux, 40), idioma[31].ToString()) || Input.GetKeyDown(KeyCode.Escape)){
                        exit=true;
                        timestap=0;
                    }


                } else{
			// Runs while a popup is open and feeds the Escape delay checked in DoMyWindow.
			timestap += Time.deltaTime;
			// Both popups use window id 0 and DoMyWindow; only the title differs (idioma[31] for
			// quit, idioma[17] for new game).
			if (exit == true)
                                windowRect=GUI.Window(0, windowRect, DoMyWindow,idioma[31].ToString());
			else
                                windowRect=GUI.Window(0, windowRect, DoMyWindow,idioma[17].ToString()); 
		}

            } else {
               
                // Rules or privacy screen: the top-left back button or Escape clears both flags
                // and returns to the menu.
                if (showButton && (HowTo || HowToPolitc)) {
                            GUI.skin.button.normal.background = Resources.Load("boton", typeof(Texture2D)) as Texture2D;
					if (GUI.Button (new Rect (10,22.5f, screenWidth/ 6, 35), idioma [2].ToString ())||Input.GetKeyUp (KeyCode.Escape)) {
					        HowTo = false;HowToPolitc=false;
					}
                            // Copies the box style so the skin's box background stays while the
                            // font, alignment and colour are overridden.
                            GUIStyle txtStl = new GUIStyle(GUI.skin.box);
                            txtStl.fontSize = 15;
                            txtStl.alignment = TextAnchor.UpperLeft;
                            txtStl.normal.textColor = new Color(1, 1, 1, 1);
                            // The text is picked by selectidioma from the lists filled in Main,
                            // where index 0 is Spanish and 1 is English.
                            if (HowTo)
                                GUI.Box(new Rect(10, 70, screenWidth - 20, screenHeightAdj - 80 - 29), PermanentVariables.rules[PermanentVariables.selectidioma].ToString(),txtStl);
                            else
                                GUI.Box(new Rect(10, 70, screenWidth - 20, screenHeightAdj - 80 - 29), PermanentVariables.politics[PermanentVariables.selectidioma].ToString(),txtStl);

                            // Puts back the texture used by the other secondary screens after this
                            // screen's back button.
                            GUI.skin.button.normal.background = Resources.Load("boton12", typeof(Texture2D)) as Texture2D;


				}else if (!showButton && !HowTo && !PermanentVariables.started) {
                                // Name-entry screen, drawn only while the game has not started;
                                // when it has started, the following else branch loads scene 2
                                // instead.
                                GUI.skin.button.normal.background = Resources.Load("boton", typeof(Texture2D)) as Texture2D;
					// The back button or Escape returns to the main menu without changing the
					// stored names.
					if (GUI.Button (new Rect (10,22.5f, screenWidth/ 6, 35), idioma [2].ToString ())||Input.GetKeyUp (KeyCode.Escape)) {
						showButton = true;
					}
                            GUI.skin.button.normal.background = Resources.Load("boton12", typeof(Texture2D)) as Texture2D;
			
                            // The text field returns the edited string, and it is stored back on
                            // every call.
                            PermanentVariables.numplayers = GUI.TextField (new Rect (screenWidth / 2 - screenWidth / 4 / 2, 50 * 2, screenWidth / 4, 30), PermanentVariables.numplayers);

                            // Removing every digit shows whether anything else was typed. "12"
                            // leaves "", so it is kept; "1a" or "-3" leaves text, so the whole
                            // value resets to "2". The count can therefore only ever be digits.
                            string output = PermanentVariables.numplayers;

			        for (int i = 0; i < 10; i++)
			            output = output.Replace (i.ToString (), string.Empty);
                            if (output.Length > 0)
                            PermanentVariables.numplayers = "2";

			        if (PermanentVariables.numplayers.Length == 0)
				        PermanentVariables.numplayers = string.Empty;
			        // Caps the count at 99, so "150" becomes "99".
			        if (PermanentVariables.numplayers != string.Empty && int.Parse (PermanentVariables.numplayers) > 99)
					        PermanentVariables.numplayers = "99";

                            GUI.Box (new Rect (screenWidth / 2 - screenWidth / 4 / 2, labelStyle.fontSize * 4, screenWidth / 4, 30), idioma [0].ToString (),labelStyle);

			        // The scrollbar range is the larger of nombresamostrar and count + 1. With 10
			        // players and 6 visible rows the range is 0 to 11 with a thumb size of 6.
			        float maxscroll=0;
                            //--- Scroll
                            if (PermanentVariables.numplayers != string.Empty) {
			        	        if(int.Parse (PermanentVariables.numplayers)<=nombresamostrar)
			        		        maxscroll=nombresamostrar;
			        	        else
			        		        maxscroll=int.Parse (PermanentVariables.numplayers)+1;
			            }
                            // Shows -alturascroll as the position. The return value is discarded,
                            // so the bar only displays the position; scrolling is done by the
                            // touch handling in Update.
                            GUI.VerticalScrollbar (new Rect (screenWidth - 15,225, 15, 325), -alturascroll, nombresamostrar, 0, maxscroll);

                            // --- Jugadores
                            int numplay;
			        // Working count: an empty field or 0 falls back to 2, so at least two rows are
			        // always drawn.
			        if (PermanentVariables.numplayers == string.Empty)
				        numplay=2;
			        else if(int.Parse(PermanentVariables.numplayers)<=0)	
				        numplay=2;
			        else
				        numplay = int.Parse (PermanentVariables.numplayers);

                            labelStyle.fontSize = 17;

                            GUI.Box (new Rect (screenWidth / 2 - screenWidth / 3 / 2, screenHeightAdj * 2 / 3 - labelStyle.fontSize * 4 - 150, screenWidth / 3, 30), idioma [3].ToString (),labelStyle);

                            // When the list length matches the count, any name equal to the
                            // default name (index 5) of any language is replaced by the current
                            // language's default. Default placeholders therefore follow a language
                            // change, and typed names stay unchanged.
                            if (jugadores.Count == numplay) {
						    for (int l = 0; l < PermanentVariables.diccionarioidioma.Count; l++) {
						    UnityScript.Lang.Array idiomaaux = new UnityScript.Lang.Array (new object[]{ PermanentVariables.diccionarioidioma [l] });
							    for (int i = 0; i < numplay; i++) {
							    	    if (object.Equals (jugadores [i], idiomaaux [5]))
							    		    jugadores [i] = idioma [5];
							    }
						    }
                            }

                            // --- Etiquetas con scroll
			        for (int i = 0; i < numplay; i++) {
                            // Row label size, set inside the loop after the header above used 17.
                            labelStyle.fontSize = 14;
						    // Only rows near the view are drawn. With alturascroll -4 and 6
						    // visible rows, i must exceed 3.5 and stay below 13, so rows 4 to 12
						    // are handled.
						    if (i+alturascroll>-0.5f && i-Mathf.Abs (alturascroll) < nombresamostrar + 3) {
				        // Row label: the idioma[4] text, followed by the 1-based row number and a
				        // colon.
				        GUI.Box (new Rect (screenWidth / 2 - screenWidth / 3, screenHeightAdj * 2 / 3 - labelStyle.fontSize * 4 - 124 +35*(i+alturascroll) , screenWidth / 3, 30), idioma [4].ToString () + (i + 1) + ":",labelStyle);
                                // While the list is shorter than the count, each visible row
                                // appends a default name at the end of the list, not at index i.
                                // With 20 players and 9 visible rows the list grows 9, 18, then 20
                                // over three calls, and only then do the fields edit the stored
                                // names.
                                if (jugadores.Count < numplay)
                                        jugadores.Add (GUI.TextField (new Rect (screenWidth / 2, screenHeightAdj * 2 / 3 - 180+35*(i+alturascroll) , screenWidth / 3, 30), idioma [5].ToString ()));
                                else
                                        jugadores [i] = GUI.TextField (new Rect (screenWidth / 2, screenHeightAdj * 2 / 3 - 180 +35*(i+alturascroll), screenWidth / 3, 30), jugadores [i].ToString ());
                                    }
                            }
			        // The confirm button sits under the last row and moves with the scroll. Keypad
			        // Enter also confirms, and GetKey stays true on every call while the key is
			        // held.
			        if (GUI.Button (new Rect (screenWidth / 2 - screenWidth / 3 / 2, screenHeightAdj * 2 / 3 -160+ 35*(numplay+alturascroll) , screenWidth / 3, 35), idioma [53].ToString ())||Input.GetKey(KeyCode.KeypadEnter)) {
				        // A count of 1 typed in the field is refused here, so confirming needs at
				        // least two players.
				        if(numplay>=2){
                                // If the count was lowered, entries past numplay are removed from
                                // the end until the list length equals the count.
                                if (numplay < PermanentVariables.jugadores.Count) {
							while(PermanentVariables.jugadores.Count>numplay)
                                PermanentVariables.jugadores.RemoveAt(numplay);
						}
                                // Writes the count back in normalised form (for example "0"
                                // becomes "2") before the settings flag is set and scene 5 is
                                // loaded.
                                PermanentVariables.numplayers = numplay.ToString ();
                                PermanentVariables.settings = true;
                                Application.LoadLevel (5);
				        }
			    }	
		    } else if (PermanentVariables.started)
			    Application.LoadLevel (2);
	    }
	    // Closes the vertical group opened before the branches.
	    GUILayout.EndVertical ();   // Fin del grupo vertical
	    // Closes the area opened with BeginArea.
	    GUILayout.EndArea();    // Fin del area-
	}
    
    /// <summary>
    /// Runs once per frame. It chooses the background and keeps alturascroll within the range
    /// allowed by the current player count.
    /// </summary>
    public void Update(){
    
            // Both sprites are loaded every frame; only the one matching the state is assigned to
            // the Fondo object.
            Sprite back = (Sprite)Resources.Load("introbackground", typeof(Sprite));
            Sprite back2 = (Sprite)Resources.Load("fondoappingame", typeof(Sprite));
            // The menu background is used only on the bare main menu with no popup; every other
            // state gets the second sprite.
            if (showButton && !HowTo  && !HowToPolitc && !PermanentVariables.NewGame  && !exit)
                GameObject.Find("Fondo").GetComponent<SpriteRenderer>().sprite = back;
            else
                GameObject.Find("Fondo").GetComponent<SpriteRenderer>().sprite = back2;
            
            // The fallback here is nombresamostrar - 1 (5), not OnGUI's 2. Because 5 is below 6,
            // an empty or zero count makes the check below reset the scroll to 0.
            int numplay;
            if (PermanentVariables.numplayers == string.Empty)
                 numplay = nombresamostrar-1;
            else if (int.Parse(PermanentVariables.numplayers) <= 0)
                numplay = nombresamostrar-1;
            else
                numplay = int.Parse(PermanentVariables.numplayers);

            // When the count drops while scrolled past the new limit, the offset moves back toward
            // 0 by the size of the drop and is capped at 0. Example: going from 20 to 10 players
            // at -12 gives min(-12 + 10, 0) = -2.
            if(antiguonumplayer>numplay && Mathf.Abs(alturascroll)>numplay-nombresamostrar)        
                alturascroll=Mathf.Min(alturascroll+(antiguonumplayer-numplay), 0);

            // If all rows fit, no scrolling is allowed.
            if(numplay<nombresamostrar)
                alturascroll=0;
           
            // Remembered so the next frame can detect a drop in the count.
            antiguonumplayer=numplay;
			
            // Each touch is handled in turn, and fp is shared between them.
            foreach (Touch touch in Input.touches) {
                    // At touch start both positions are set to the same point, so the first move
                    // measures from there.
                    if (touch.phase == TouchPhase.Began){
                            fp = touch.position;
			    lp = touch.position;
		    }
                    // Drags scroll only on the name-entry screen.
                    if (touch.phase == TouchPhase.Moved){
			    lp = touch.position;
                            if (!showButton && !HowTo && !PermanentVariables.started) {
			            // Touch y grows upward, so a positive fp.y - lp.y means the finger moved
			            // down. That raises alturascroll toward 0 to reveal earlier rows, and only
			            // while there is something to scroll.
			            if(fp.y-lp.y > 0 && (alturascroll < 0) && (numplay >= nombresamostrar)) {
			            // Pixel delta × deltaTime × 0.77 gives rows. A 30-pixel move at 1/30 s
			            // gives 30 × 0.033 × 0.77 ≈ 0.77 rows.
			            alturascroll+=(fp.y-lp.y)*Time.deltaTime*7.7f/10;
			            if(alturascroll > 0) alturascroll=0;
			            }
			            // An upward drag lowers alturascroll, limited to -(numplay -
			            // (nombresamostrar - 1)); with 20 players and 6 visible rows the floor is
			            // -15.
			            if(fp.y-lp.y < 0 && (Mathf.Abs(alturascroll) < (numplay-(nombresamostrar-1)))) {
			            alturascroll+=(fp.y-lp.y)*Time.deltaTime*7.7f/10;
			            if(Mathf.Abs(alturascroll)>(numplay-(nombresamostrar-1))){

                                        // Clamps an overshoot back to the floor computed above.
                                        if(Mathf.Abs(alturascroll)+numplay>nombresamostrar-1)
                                                alturascroll=-(numplay-(nombresamostrar-1));
			            }
						}
				    }
				    // Moved forward on every sample, so each move uses the distance since the
				    // previous sample rather than since the touch began.
				    fp = touch.position;
                            }
                }
    }

    /// <summary>
    /// Caps the frame rate at 30, which also sets the deltaTime that the scroll speed and the popup
    /// Escape delay depend on.
    /// </summary>
    public void Main () {
		Application.targetFrameRate = 30;

	// Cargar los idiomas en los diccionarios
        // Lista de idiomas disponibles
		PermanentVariables.listaidiomas ["Espanol"]=0; PermanentVariables.listaidiomas ["0"]="Espanol";
        	// The language table maps both ways: a name to its index and the index as a string
        	// back to the name. Index 0 is Spanish and 1 is English.
        	PermanentVariables.listaidiomas ["English"]=1; PermanentVariables.listaidiomas ["1"]="English";
   	// Reglas del juego en español e inglés
		PermanentVariables.rules.Add (
                          "Cómo jugar:" + Environment.NewLine + 
				Environment.NewLine + 
				"Cada jugador, por turnos, deberá robar una carta del mazo y leerla en voz alta." + Environment.NewLine + 
				Environment.NewLine + 
				"Hay 4 tipos de cartas:" + Environment.NewLine + 
				"\t \t•\tAction: El jugador que robó realiza la acción que se le pide en la carta." + Environment.NewLine + 
				Environment.NewLine + 
				"\t \t•\tMandatory: Todos los jugadores realizan la acción que se pide en la carta." + Environment.NewLine + 
				Environment.NewLine + 
				" \t \t•\tStatus: Estas cartas condicionan el comportamiento de los jugadores mientras estén en juego. Si no se especifica su duración, estas cartas estarán activas hasta que alguien (o la carta Divide by 0) las descarte usando otras cartas específicas." + Environment.NewLine + 
				Environment.NewLine + 
				" \t \t•\tInstant: Estas cartas no deben leerse en voz alta hasta que no vayan a usarse, el jugador la roba, la lee y termina turno. Las cartas instant se pueden usar en cualquier momento. Cada jugador podrá usar una carta instant por ronda." + Environment.NewLine + 
				Environment.NewLine + 
				"La finalidad de este juego es pasarlo bien y echar unas risas, así que por favor, bebed con responsabilidad." + Environment.NewLine); 
		// Added after the Spanish text, so rules[0] is Spanish and rules[1] is English, matching
		// selectidioma. Add appends, so a repeated call adds further entries after these, while
		// indexes 0 and 1 still point to the first two.
		PermanentVariables.rules.Add (
                          "How to Play" + Environment.NewLine + 
				Environment.NewLine + 
				"Each player, each turn, must draw a card from the deck and read it aloud." + Environment.NewLine + 
				Environment.NewLine + 
				"There are 4 card types:" + Environment.NewLine + 
				Environment.NewLine + 
				"\t \t•\tAction: The player who has picked up a card does whatever the card says." + Environment.NewLine + 
				Environment.NewLine + 
				"\t \t•\tMandatory: All the players do whatever the card says." + Environment.NewLine + 
				Environment.NewLine + 
				" \t \t•\tStatus: These cards determine the behavior of the players while in game. If its duration is not specified, these cards will be active until someone (or Divide by 0 card) discards it using other specific cards." + Environment.NewLine + 
				Environment.NewLine + 
				" \t \t•\tInstant: These cards should not be read aloud until they are going to be used, the player draws, reads it and ends the turn turn. The instant cards can be used at any time. Each player can use one instant card per round." + Environment.NewLine + 
				Environment.NewLine + 
				"The purpose of this game is to have fun and have a laugh, so please drink responsibly." + Environment.NewLine); 
	 // Políticas de privacidad en español e inglés
		PermanentVariables.politics.Add (
                          "Política de privacidad de TeldeMex:"+Environment.NewLine+
				Environment.NewLine+	
				"En TeldeMex, reconocemos que la privacidad de su información personal es importante,"+ 
				" por ello, en este texto se describirá el tipo de información personal que recibimos y como"+
				" utilizamos dicha informacion:"+Environment.NewLine+
				Environment.NewLine+	
				"Archivos de registro."+Environment.NewLine+	
				Environment.NewLine+
				"Como con la mayoría de las aplicaciones, recopilamos y utilizamos los datos contenidos en los"+ 
				" archivos de registro. La información en los archivos de registro incluye su dirección IP "+
				"(protocolo de Internet), su ISP (proveedor de servicios de Internet), así como datos personales"+
				" (Edad, sexo, país, modelo del dispositivo, versión del SO etc.) Desde TeldeMex nos"+
				" comprometemos a usar estos datos con una finalidad puramente estadística, y no se cederán a terceros"+
				" bajo ningún concepto."+Environment.NewLine+
				Environment.NewLine+	
				"Google Adsense:"+Environment.NewLine+
				Environment.NewLine+	
				"En TeldeMex trabajamos con Google Adsense para apoyar "+
				"nuestras aplicaciones y juegos.  Algunos de los anunciantes pueden recopilar información "+ 
				"personal como preferencias, ubicación etc. con el fin de ofrecerles una mejor experiencia"+ 
				" a la hora de publicar los anuncios, ya que estos se adaptaran a sus posibles intereses o"+  
				" necesidades.");
		// Second privacy entry, read when selectidioma is 1, in the same order as the rules list.
		PermanentVariables.politics.Add (
				"TeldeMex Privacy Policy:"+Environment.NewLine+
				Environment.NewLine+	
				"At TeldeMex, we recognize that the privacy of your personal information is important, so this text will describe the type "+ 
				Environment.NewLine+
				Environment.NewLine+	
				" As with most applications, we collect and use the data stored in the files The information "+
				"in the log files includes your Internet Protocol (IP) address, your Internet Service Provider, "+ 
				"As well as personal data (Age, sex, country, device model, OS version, etc.). From Sons Of"+
				" Chemistry we do not undertake to use this data for purely statistical purposes, and there is "+
				"no third concept under any circumstances."+Environment.NewLine+
				Environment.NewLine+	
				"Google Adsense:"+Environment.NewLine+
				Environment.NewLine+	
				"In Sons de Química we work with Google Adsense to support our applications and games. Such as preferences, location, etc. In order to offer a better experience when it comes to posting ads, as these are tailored to your possible interests of needs. "); 
		
	// Cartas del juego (diseñado para implementar idiomas)
		PermanentVariables.listacartas["A01"]="Do it FAGGOT";
		// Card names are keyed by a letter prefix plus a two-digit number. Some names repeat under
		// different keys (Pass appears under A28 and I06), so cards are identified by key, not by
		// name.
		PermanentVariables.listacartas["A02"]="Backfire";
		PermanentVariables.listacartas["A03"]="Avatar";
		PermanentVariables.listacartas["A04"]="GTFO!";
		PermanentVariables.listacartas["A05"]="Awesome badger";
		PermanentVariables.listacartas["A06"]="Wieners";
		PermanentVariables.listacartas["A07"]="Coming out";
		PermanentVariables.listacartas["A08"]="Tits or tits";
		PermanentVariables.listacartas["A09"]="Thats a paddlin";
		PermanentVariables.listacartas["A10"]="BANZAI!";
		PermanentVariables.listacartas["A11"]="Rape";
		PermanentVariables.listacartas["A12"]="Waterfall";
		PermanentVariables.listacartas["A13"]="BOOM HEADSHOT!";
		PermanentVariables.listacartas["A14"]="Good news everyone!";
		PermanentVariables.listacartas["A15"]="Rock paper scissors";
		PermanentVariables.listacartas["A16"]="LOLWUT";
		PermanentVariables.listacartas["A17"]="Silly walk";
		PermanentVariables.listacartas["A18"]="Toy story";
		PermanentVariables.listacartas["A19"]="Be happy!";
		PermanentVariables.listacartas["A20"]="Trolled";
		PermanentVariables.listacartas["A21"]="YO DAWG";
		PermanentVariables.listacartas["A22"]="Comedian";
		PermanentVariables.listacartas["A23"]="Booznado";
		PermanentVariables.listacartas["A24"]="Your doing it wrong";
		PermanentVariables.listacartas["A25"]="Whirlpool";
		PermanentVariables.listacartas["A26"]="Doubles, GET";
		PermanentVariables.listacartas["A27"]="It’s a trap!";
		PermanentVariables.listacartas["A28"]="Pass";
		PermanentVariables.listacartas["A29"]="Tits";
		PermanentVariables.listacartas["A30"]="Epic Failure";

		// Next card group under prefix I, numbered 01 to 30.
		PermanentVariables.listacartas["I01"]="8 foot bitch slap";
		PermanentVariables.listacartas["I02"]="Suicide bomber";
		PermanentVariables.listacartas["I03"]="Boring!";
		PermanentVariables.listacartas["I04"]="Brofist";
		PermanentVariables.listacartas["I05"]="Objection";
		PermanentVariables.listacartas["I06"]="Pass";
		PermanentVariables.listacartas["I07"]="Slavery";
		PermanentVariables.listacartas["I08"]="What drink?";
		PermanentVariables.listacartas["I09"]="NO U!";
		PermanentVariables.listacartas["I10"]="Milhouse is not a meme";
		PermanentVariables.listacartas["I11"]="Success kid";
		PermanentVariables.listacartas["I12"]="Grenade!";
		PermanentVariables.listacartas["I13"]="Imma let you finish but…";
		PermanentVariables.listacartas["I14"]="DO NOT WANT!";
		PermanentVariables.listacartas["I15"]="Abra";
		PermanentVariables.listacartas["I16"]="C-c-combo breaker!";
		PermanentVariables.listacartas["I17"]="Change places!!!";
		PermanentVariables.listacartas["I18"]="Copypasta";
		PermanentVariables.listacartas["I19"]="Okama way";
		PermanentVariables.listacartas["I20"]="Full heal";
		PermanentVariables.listacartas["I21"]="God mode";
		PermanentVariables.listacartas["I22"]="Kiss of death";
		PermanentVariables.listacartas["I23"]="NO U!";
		PermanentVariables.listacartas["I24"]="OMG, IT SPINS!";
		PermanentVariables.listacartas["I25"]="Ramirez… DRINK!";
		PermanentVariables.listacartas["I26"]="Rules 1 & 2";
		PermanentVariables.listacartas["I27"]="Shameless self Bump";
		PermanentVariables.listacartas["I28"]="Serve";
		PermanentVariables.listacartas["I29"]="WUT";
		PermanentVariables.listacartas["I30"]="Son… I am disappoint";
		
		// Group under prefix M, numbered 01 to 43. M12 and M31 carry the same name.
		PermanentVariables.listacartas["M01"]="4chan party van";
		PermanentVariables.listacartas["M02"]="All glory to the hypno toad!";
		PermanentVariables.listacartas["M03"]="Anal";
		PermanentVariables.listacartas["M04"]="Awesome";
		PermanentVariables.listacartas["M05"]="Enjoy your hand";
		PermanentVariables.listacartas["M06"]="Bestiality";
		PermanentVariables.listacartas["M07"]="You love, you lose";
		PermanentVariables.listacartas["M08"]="Beer!";
		PermanentVariables.listacartas["M09"]="Captain Picard";
		PermanentVariables.listacartas["M10"]="Bros before hoes";
		PermanentVariables.listacartas["M11"]="Weeaboo";
		PermanentVariables.listacartas["M12"]="Pedobear";
		PermanentVariables.listacartas["M13"]="GENTLEMEN";
		PermanentVariables.listacartas["M14"]="Division by zero";
		PermanentVariables.listacartas["M15"]="Raptor Jesus";
		PermanentVariables.listacartas["M16"]="Freedom fighters!";
		PermanentVariables.listacartas["M17"]="Dungeon master";
		PermanentVariables.listacartas["M18"]="Condom run";
		PermanentVariables.listacartas["M19"]="Cool tattoo, bro!";
		PermanentVariables.listacartas["M20"]="Everyone!";
		PermanentVariables.listacartas["M21"]="Fatty";
		PermanentVariables.listacartas["M22"]="Frustation";
		PermanentVariables.listacartas["M23"]="Fuck yeah guy";
		PermanentVariables.listacartas["M24"]="Gent - whuuggg";
		PermanentVariables.listacartas["M25"]="Walk the line";
		PermanentVariables.listacartas["M26"]="Hey, pierce";
		PermanentVariables.listacartas["M27"]="I can has a cheezeburger?";
		PermanentVariables.listacartas["M28"]="Iphone";
		PermanentVariables.listacartas["M29"]="It’s over ????";
		PermanentVariables.listacartas["M30"]="Nostalgia";
		PermanentVariables.listacartas["M31"]="Pedobear";
		PermanentVariables.listacartas["M32"]="Popped collar";
		PermanentVariables.listacartas["M33"]="Porn card";
		PermanentVariables.listacartas["M34"]="Pussy time";
		PermanentVariables.listacartas["M35"]="Refuel";
		PermanentVariables.listacartas["M36"]="Russian roulette";
		PermanentVariables.listacartas["M37"]="Second hand smoke";
		PermanentVariables.listacartas["M38"]="Smoke weed every day";
		PermanentVariables.listacartas["M39"]="Socially awkward penguin";
		PermanentVariables.listacartas["M40"]="Tactical facepalm";
		PermanentVariables.listacartas["M41"]="Terrorists";
		PermanentVariables.listacartas["M42"]="Fapgame";
		PermanentVariables.listacartas["M43"]="I cant fap to this";

		// Two keys with a two-letter prefix reuse the names stored under I21 and I26.
		PermanentVariables.listacartas["SI21"]="God mode";
		PermanentVariables.listacartas["SI26"]="Rules 1 & 2";

		// Last group under prefix S, numbered 01 to 30. S21 to S23 split a single name across
		// three cards.
		PermanentVariables.listacartas["S01"]="Amnesia";
		PermanentVariables.listacartas["S02"]="An hero";
		PermanentVariables.listacartas["S03"]="Caps lock";
		PermanentVariables.listacartas["S04"]="Good lord!";
		PermanentVariables.listacartas["S05"]="FFFFFFFFUUUUUUUUUU";
		PermanentVariables.listacartas["S06"]="Beast of burden";
		PermanentVariables.listacartas["S07"]="Child! Stay away from this man!";
		PermanentVariables.listacartas["S08"]="Green with envy!";
		PermanentVariables.listacartas["S09"]="Britfag";
		PermanentVariables.listacartas["S10"]="WHARRGARLBL";
		PermanentVariables.listacartas["S11"]="Paralyzer";
		PermanentVariables.listacartas["S12"]="BLACKUP";
		PermanentVariables.listacartas["S13"]="Samwise!";
		PermanentVariables.listacartas["S14"]="SAMEFAG";
		PermanentVariables.listacartas["S15"]="Shut up the fuck you must.";
		PermanentVariables.listacartas["S16"]="Coin toss";
		PermanentVariables.listacartas["S17"]="Desu";
		PermanentVariables.listacartas["S18"]="Epic Fail Guy";
		PermanentVariables.listacartas["S19"]="Heath Ledger";
		PermanentVariables.listacartas["S20"]="I has a bucket!";
		PermanentVariables.listacartas["S21"]="Longcat is loo…";
		PermanentVariables.listacartas["S22"]="…ooooooo…";
		PermanentVariables.listacartas["S23"]="…ooong!";
		PermanentVariables.listacartas["S24"]="Malboro man";
		PermanentVariables.listacartas["S25"]="Nickname";
		PermanentVariables.listacartas["S26"]="NIGHTMARE MODE";
		PermanentVariables.listacartas["S27"]="Once i reach page 15";
		PermanentVariables.listacartas["S28"]="Questionmaster";
		PermanentVariables.listacartas["S29"]="Texas ranger";
		PermanentVariables.listacartas["S30"]="The floor is hot lava";

        // Reads the saved language index. PlayerPrefs.GetInt returns 0 for a missing key, so the
        // first run uses index 0.
        PermanentVariables.selectidioma = PlayerPrefs.GetInt("Idioma");
        // While the static settings flag is set, the menu opens on the name-entry screen instead
        // of the main menu.
        if (PermanentVariables.settings==true)
                showButton=false;
}
}
