/*
 * Drives the settings scene: Start clears PermanentVariables.settings and loads scene 2. OnGUI
 * draws a scaled back button, a Start button and a profile prompt from the current language row.
 * Main builds the full deck into PermanentSettings.cardstoplay and merges saved profiles from
 * PlayerPrefs. pack and unpack join and split delimited strings, and unpack parses the stored
 * profile list.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text.RegularExpressions;

[System.Serializable]
public class GestionSettings : MonoBehaviour {
	
	public UnityScript.Lang.Array idioma=new UnityScript.Lang.Array(PermanentVariables.diccionarioidioma[PermanentVariables.selectidioma]);
	public Hashtable listaidiomas=PermanentVariables.listaidiomas;
	public		int numberAction=30, numberMandatory=43, numberInstant=30, numberStatus=30;
	public UnityScript.Lang.Array mazoInalterado=new UnityScript.Lang.Array();
	public int settings;
	public string unpackedString;	
	public UnityScript.Lang.Array profiles;

	public GestionSettings(){
		// Built-in profiles come from indices 57, 59 and 60: Relax, Normal, Destroyer.
		profiles=new UnityScript.Lang.Array((idioma[57]).ToString(),(idioma[59]).ToString(),(idioma[60]).ToString());
	}

	 /// <summary>
	 /// Joins items with the delimiter between them, e.g. a,b,c from three items; with no items it
	 /// returns null.
	 /// </summary>
	 public virtual string pack (UnityScript.Lang.Array arr, string delimiter) {

		 	string str=null;
			for(int i=0;i<arr.length; i++)
				if(i < arr.length-1)
		 			str+=arr[i]+delimiter;
				else
				  	str+=arr[i];
			return str;
		}
	

	/// <summary>
	/// The delimiter is a regular expression, so characters such as a dot or pipe need escaping.
	/// </summary>
	public virtual UnityScript.Lang.Array unpack (string str, string delimiter) {
		
			return new UnityScript.Lang.Array((IEnumerable)Regex.Split(str, delimiter));
		}
  
        void Start(){
		PermanentVariables.settings=false;
		Application.LoadLevel(2);
        }
		
        void OnGUI(){
    idioma=new UnityScript.Lang.Array(PermanentVariables.diccionarioidioma[PermanentVariables.selectidioma]);
	float ratio;
	// Scales the GUI to a 608-pixel-high layout with a floor of 1, e.g. height 1080 gives 1.78 and
	// height 480 gives 1.
	ratio=(Screen.height/380.0F)*10/16;
	
	if(ratio<1)
		ratio=1;

	Matrix4x4 guiMatrix=Matrix4x4.Scale(new Vector3(ratio,ratio,ratio));
	GUI.matrix=guiMatrix;
	// Screen size in scaled GUI units, used to place controls.
	float w=Screen.width/ratio;
	float h=Screen.height/ratio;
	GUISkin mySkin = (Resources.Load("MySkin", typeof(GUISkin)) as GUISkin); 
	GUI.skin=mySkin;

	GUI.skin.button.normal.background=Resources.Load("boton", typeof(Texture2D)) as Texture2D;
		 if(GUI.Button(new Rect(10, (35/2.0F)+5, (w/6), 35), (idioma[2]).ToString())
			 || Input.GetKeyUp(KeyCode.Escape)){
			 	if(PermanentVariables.started==true)
		 			 Application.LoadLevel(2);
			 	else
					 Application.LoadLevel(1);
			}
	GUI.skin.button.normal.background=Resources.Load("boton12", typeof(Texture2D)) as Texture2D;
	 if(PermanentVariables.started==false && GUI.Button(new Rect((w/2-((w/3)/2)), h-200-17, (w/3), 35), (idioma[6]).ToString())){
			PermanentVariables.settings=false;
			Application.LoadLevel(2);
		}
		
	
	GUIStyle char1Style = new GUIStyle();	
	char1Style.fontSize=20;// Label size
	
	char1Style.alignment = TextAnchor.MiddleCenter;
	char1Style.normal.textColor = new Color(1.0F, 1.0F, 1.0F, 1.0F);// Text Color
	if(PermanentVariables.started==false)
		GUI.Box (new Rect ((w/2)-((w/4)/2), (char1Style.fontSize*(4)), (w/4), 30), (idioma[54]).ToString(),char1Style);
	
	}
		
         void Main(){
		Application.targetFrameRate = 30;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;	
			for(int i=1;i<=numberMandatory;i++){
					string dosceros=i.ToString();
					if(i<10)
						dosceros="0"+i;
					if(i<=numberAction)
						mazoInalterado.Add("A"+dosceros);
					if(i<=numberMandatory)
						mazoInalterado.Add("M"+dosceros);
					if(i<=numberInstant)
						mazoInalterado.Add("I"+dosceros);
					if(i<=numberStatus)
						mazoInalterado.Add("S"+dosceros);
				}
			PermanentSettings.cardstoplay=new UnityScript.Lang.Array((IEnumerable)mazoInalterado);
		// A missing key reads as 0; counts of 2 or less are reset to 3, and only counts above 3
		// append the comma-separated saved profiles.
		settings=PlayerPrefs.GetInt("numberprofiles");
		if(settings>3){
			unpackedString=PlayerPrefs.GetString("profiles");
			UnityScript.Lang.Array perfilesGuardados =unpack(unpackedString,",");
			profiles=profiles.Concat(perfilesGuardados);
		}
		if(settings<=2)
			PlayerPrefs.SetInt("numberprofiles",3);
		
        }
}
