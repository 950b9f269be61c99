/*
 * Keeps game-wide state in static fields so every scene reads the same values, including the UI
 * text table for each language.
 */
using UnityEngine;
using System.Collections;

public static class PermanentVariables  {
	[System.NonSerialized]
		public static bool NewGame, started, settings;
		[System.NonSerialized]
		public static string numplayers="2";
		[System.NonSerialized]
		public static UnityScript.Lang.Array jugadores=new UnityScript.Lang.Array();
		[System.NonSerialized]
		public static int selectidioma;
		[System.NonSerialized]
		public static Hashtable listaidiomas=new Hashtable(), listacartas=new Hashtable();
		[System.NonSerialized]
		public static UnityScript.Lang.Array rules=new UnityScript.Lang.Array(), politics=new UnityScript.Lang.Array();
		/// <summary>
		/// One row per language, Spanish at 0 and English at 1, each with 63 position-aligned
		/// phrases, so code fetches text by index, e.g. 2 is Atrás or Back and 54 is the profile
		/// prompt; indices 8 and 9 hold the turn phrase's parts in opposite order between the rows.
		/// </summary>
		[System.NonSerialized]
		public static UnityScript.Lang.Array diccionarioidioma=new UnityScript.Lang.Array(new object[]{
				new UnityScript.Lang.Array(new object[]{"Número de jugadores","Nueva Partida","Atrás","Nombres:","Jugador ","Nombre","Empezar","Menu inicio","Turno de ", " ","Opciones","Sacar carta","Siguiente jugador: ","Acabar turno","Continuar","Cómo jugar","Contáctanos","¿Sobrescribir partida?","Cancelar","Historial jugadas","Ver Status","Abandonar","Pasar","Usar Instant","Mis cartas"," pasó el turno."," sacó la carta ","Turno ","¿Deseas abandonar?","Baraja terminada","Rebarajar cartas","Salir","Ocultar Instant","Vista Mosaico","Vista Detalles","Usar","Quitar","carta","Intocable","Gastar","Copiar","Mazo vacio","Longcat Completo","Se libran:"," descarta las cartas: "," deja la partida"," sacó una carta Instant"," usó la carta Instant "," para copiar la carta "," para quitarle la carta ", " a ",". Las cartas Instant vuelven al mazo y se rebaraja","Descartar","Siguiente","Seleccionar perfil de juego","Lista cartas","Predefinido","Relax","Para beber de 'tranquis'","Normal","Destroyer","Para los mas valientes","Politicas"}),
				new UnityScript.Lang.Array(new object[]{"Number of players","New Game","Back","Names","Player ","Name","Start","Start menu"," ","'s turn","Options","Draw a card","Next player: ","End turn","Continue","How to Play","Contact us","Overwrite game?","Cancel","Journal","Check Status","Leave","Skip","Use Instant","My cards"," skipped his turn."," took the card ","Turn ","Do you wish to leave?","Finished deck cards","Reshuffle cards","Exit","Hide Instant","Mosaic view","Details view","Use", "Remove", "card","Untouchable","Use", "Copy","Empty deck","Longcat Complete","You don't drink:"," discards the cards: "," leaves the game"," took an Instant card"," used the Instant card "," to copy the card "," to erase the card ", " from ", ". The Instant cards go back to deck and gets shuffled.","Discard","Next","Select game profile","Cards list","Preset","Relax","To drink calmed","Normal","Destroyer","For the bravest","Policy"})
		});
		[System.NonSerialized]
		public static int popupwidth=100, popupheight=100;
		
}
