/*
 * Tests the main menu: the splash before it, the language flags, the help and policy texts, the
 * links, the exit window and the way into a new or stored game. Each test starts from deleted
 * prefs and fresh static state.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashFadesIntoTheMainMenu ()
	{
		// The splash at level 0 hands over to the menu with no input, within the frames of Start.
		Assert.Matches ("(?s)--- 0 plus18 ---.*--- 1 menu ---.*Nueva Partida", printed);
	}

	[Fact]
	public void TappingAFlagSwitchesTheLanguageAndTheNextStartKeepsIt ()
	{
		Run ("tap English");
		Assert.Contains ("[2] New Game", screen);
		// Restart keeps the prefs file, so the chosen language survives.
		Restart ();
		Assert.Contains ("[2] New Game", screen);
		Run ("tap Espanol");
		Assert.Contains ("[2] Nueva Partida", screen);
	}

	[Fact]
	public void HowToPlayAndPolicyShowTheirTextsAndReturn ()
	{
		Run ("click Cómo jugar");
		Assert.Contains ("Cada jugador, por turnos, deberá robar una carta", screen);
		Run ("key Escape");
		Assert.Contains ("[3] Cómo jugar", screen);
		Run ("tap English", "click Policy");
		Assert.Contains ("TeldeMex Privacy Policy:", screen);
		Run ("click Back");
		Assert.Contains ("[4] Policy", screen);
	}

	[Fact]
	public void WebAndMailOpenTheSiteOfTheLanguageAndAMail ()
	{
		Assert.Contains ("OpenURL http://teldemex.wix.com/mdg-es", Run ("click web"));
		Assert.Contains ("OpenURL mailto:TeldeMex@gmail.com", Run ("click mailto"));
		// Run returns only what its last command printed, so the OpenURL line checked is that
		// command's.
		Assert.Contains ("OpenURL http://teldemex.wix.com/mdg-en", Run ("tap English", "click web"));
	}

	[Fact]
	public void ExitAsksInAWindowAndOkQuits ()
	{
		Run ("click Salir");
		Assert.Contains ("== Salir ==", screen);
		Run ("click Cancelar");
		Assert.Contains ("[7] Salir", screen);
		Run ("key Escape");
		Assert.Contains ("== Salir ==", screen);
		// The host appends Quit once a frame has called Application.Quit.
		Assert.EndsWith ("Quit\n", Run ("click Ok"));
		Assert.True (Application.quit);
	}

	[Fact]
	public void NewGameGoesThroughTheProfileSceneIntoTheGame ()
	{
		NewGame ("Ana", "Luis", "Marta");
		Assert.Matches ("(?s)--- 5 settings ---.*--- 2 juego ---.*Turno de (Ana|Luis|Marta) ", printed);
		Assert.Equal (new object[] { "General", "Ana", "Luis", "Marta" }, PermanentContinue.players.ToArray ());
		Assert.Equal (133, Game.cartasmonton.Count);
	}

	[Fact]
	public void NewGameOverAStoredGameAsksFirst ()
	{
		NewGame ("Ana", "Luis");
		Run ("click Menu inicio", "click Nueva Partida");
		Assert.Contains ("== ¿Sobrescribir partida? ==", screen);
		Run ("click Cancelar", "click Continuar");
		Assert.Contains ("Turno de Ana", screen);
		Run ("click Menu inicio", "click Nueva Partida", "click Ok");
		Assert.Contains ("{1} 2\n", screen);
		Assert.Contains ("{2} Nombre\n", screen);
	}

	[Fact]
	public void ThePlayerCountTakesDigitsUpTo99AndTwoPlayersAtLeast ()
	{
		// A count that is not digits leaves 2; 150 becomes 99.
		Run ("click Nueva Partida", "type #1 tres");
		Assert.Contains ("{1} 2\n", screen);
		Run ("type #1 150");
		Assert.Contains ("{1} 99\n", screen);
		// The list scrolls down and back, and the scroll ends at 0.
		Run ("swipe 0 0 0 5000", "type #1 6", "swipe 0 100 0 0");
		Assert.Equal (0, GameObject.Find ("Menu").GetComponent<Players> ().alturascroll);
		Assert.Contains ("Jugador 1:\n{2} Nombre\n", screen);
		// One player is refused: Siguiente does not reach level 5.
		Run ("type #1 1", "click Siguiente");
		Assert.DoesNotContain ("--- 5", printed);
		Assert.Contains ("{2} Nombre\n", screen);
		// An emptied count still gives the two named players after General.
		Run ("type #1", "type #2 Ana", "type #3 Luis", "click Siguiente", "click Ver Status");
		Assert.Contains ("[4] General\n[5] Ana\n[6] Luis\n", screen);
	}

	[Fact]
	public void MenuInicioOpensTheMainMenuAndContinuarReturnsToTheSameGame ()
	{
		NewGame ("Ana", "Luis", "Marta");
		Run ("click Menu inicio");
		Assert.StartsWith ("--- 1 menu ---\n[1] Continuar", screen);
		Run ("click Continuar");
		Assert.Contains ("Turno de Ana", screen);
		Assert.Equal (new object[] { "General", "Ana", "Luis", "Marta" }, PermanentContinue.players.ToArray ());
	}
}
