/*
 * Tests a player leaving a three-player game: the ripwin scene, the turn passing on, where the
 * leaver's cards go and the last player left winning.
 */
using UnityEngine;
using Xunit;

public class LeaveTests : Play
{
	[Fact]
	public void TheCardsOfTheNextPlayersStayWithThemWhenAPlayerLeaves ()
	{
		NewGame ("Ana", "Luis", "Marta");
		// Marta moves first here, so she draws S05 before Luis leaves.
		PermanentContinue.actualjugador = 3;
		Draw ("S05");
		Run ("click Acabar turno", "click Pasar", "click Acabar turno");
		Assert.Contains ("Turno de Luis", screen);
		Run ("click Abandonar", "click Ok");
		Assert.Contains ("--- 3 ripwin ---", printed);
		Assert.Contains ("Turno de Marta", screen);
		Run ("click Ver Status", "click Marta");
		Assert.Contains ("] S05", screen);
	}

	[Fact]
	public void ALeaverGivesTheCardsBackAndTheLastPlayerWins ()
	{
		NewGame ("Ana", "Luis", "Marta");
		Draw ("S05");
		Run ("click Acabar turno", "click Pasar", "click Acabar turno", "click Pasar", "click Acabar turno");
		Draw ("I01");
		Run ("click Acabar turno", "click Abandonar");
		Assert.Contains ("== ¿Deseas abandonar? ==", screen);
		Run ("click Cancelar");
		Assert.Contains ("[1] Abandonar", screen);
		// Forces Ana's turn, so Ana leaves; her instant goes back to the deck and her status to
		// the used pile.
		PermanentContinue.actualjugador = 1;
		Run ("click Abandonar", "click Ok");
		Assert.Matches ("(?s)--- 3 ripwin ---\nAna\n.*ripwin: rip1.*--- 2 juego ---", printed);
		Assert.Contains ("Turno de Luis", screen);
		Assert.Contains ("I01", Game.cartasmonton.ToArray ());
		Assert.Equal (new object[] { "S05" }, Game.cartasusadas.ToArray ());
		Assert.Equal ("Anaidioma[44], 'FFFFFFFFUUUUUUUUUU' (S), '8 foot bitch slap' (I)idioma[51]", PermanentContinue.journal [PermanentContinue.journal.Count - 1]);
		Run ("click Abandonar", "click Ok");
		// With one player left, Marta wins and the main menu follows.
		Assert.Matches ("(?s)--- 3 ripwin ---\nMarta\nripwin: YouWin.*--- 1 menu ---", printed);
	}
}
