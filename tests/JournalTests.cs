/*
 * Checks that the journal under Opciones lists each turn, here a draw and a pass, in Spanish, and
 * that after the menu is switched to English and the game continued, the same turns read in
 * English.
 */
using Xunit;

public class JournalTests : Play
{
	[Fact]
	public void TheJournalShowsEveryMoveInTheChosenLanguage ()
	{
		NewGame ("Ana", "Luis");
		Draw ("A05");
		Run ("click Acabar turno", "click Pasar", "click Acabar turno", "click Opciones");
		Assert.Contains ("[2] Historial jugadas\n[3] Cancelar", screen);
		Run ("click Historial jugadas");
		Assert.Contains ("\tTurno 1: Ana sacó la carta 'Awesome badger' (A)\n\tTurno 2: Luis pasó el turno.\n", screen);
		Run ("click Atrás", "click Cancelar");
		Assert.Contains ("Turno de Ana", screen);
		Run ("click Menu inicio", "tap English", "click Continue", "click Options", "click Journal");
		Assert.Contains ("\tTurn 1: Ana took the card 'Awesome badger' (A)\n\tTurn 2: Luis skipped his turn.\n", screen);
	}
}
