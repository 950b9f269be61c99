/*
 * Tests the game's cards in a game of Ana, Luis and Marta, with Ana to move first. Each test
 * stacks the deck with Draw, drives turns with click and swipe commands, and checks the screen,
 * the scenes printed on the way, the cards each player holds and the used pile juego.cartasusadas.
 * As the assertions show, a player's list holds pairs of a card and a number as text: "-1" after a
 * status, "0" after an instant. Cards(0) belongs to General, who heads the player list.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CardsTests : Play
{
	public CardsTests ()
	{
		NewGame ("Ana", "Luis", "Marta");
	}

	[Fact]
	public void AStatusIsDiscardedFromItsPlayersCardsThroughTheAnimationScene ()
	{
		Draw ("S17");
		Run ("click Acabar turno", "click Ver Status");
		// The closing bracket matches Ana's button whatever its number.
		Assert.Contains ("] Ana\n", screen);
		Run ("click Ana");
		Assert.Contains ("[3] Vista Detalles\n[4] S17\n", screen);
		Run ("click S17");
		Assert.Contains ("[4] S17\n[5] Descartar\n", screen);
		Run ("click Descartar");
		// The discard passes through level 4, carta, showing the card back RevS, before the game
		// scene returns and the turn moves on.
		Assert.Matches ("(?s)--- 4 carta ---.*Carta: RevS.*--- 2 juego ---", printed);
		Assert.Contains ("Turno de Luis", screen);
		Assert.Empty (Cards (1));
		Assert.Contains ("S17", Game.cartasusadas.Cast<string> ());
	}

	[Fact]
	public void ASwipeInTheDetailsViewShowsTheNextCard ()
	{
		Draw ("S17");
		// Ana ends her turn and Luis and Marta each pass, so the turn comes back to Ana for her
		// second status.
		Run ("click Acabar turno", "click Pasar", "click Acabar turno", "click Pasar", "click Acabar turno");
		Draw ("S19");
		// A leftward swipe of 200 units, from x 300 to 100, moves the details view from S17 to the
		// next card, S19.
		Run ("click Acabar turno", "click Ver Status", "click Ana", "click S17", "swipe 300 400 100 400");
		Assert.Equal ("S19", PermanentContinue.statusselectedcard);
		Run ("click Descartar");
		Assert.Equal (new object[] { "S17", "-1" }, Cards (1).ToArray ());
		Assert.Equal ("S19", Game.cartasusadas [0]);
	}

	[Fact]
	public void AnInstantIsKeptInTheHandThenUsedThroughTheAnimationScene ()
	{
		Draw ("I01");
		Assert.Equal (new object[] { "I01", "0" }, Cards (1).ToArray ());
		Assert.Empty (Game.cartasusadas);
		Run ("click Acabar turno", "click Usar Instant", "click Ocultar Instant");
		Assert.Contains ("[4] Sacar carta", screen);
		Run ("click Usar Instant", "click Ana", "click I01", "click Usar carta");
		Assert.Matches ("(?s)--- 4 carta ---.*Carta: RevI.*--- 2 juego ---", printed);
		Assert.Contains ("[3] Usar Instant", screen);
		Assert.Empty (Cards (1));
		Assert.Equal ("I01", Game.cartasusadas [0]);
	}

	[Fact]
	public void I10AndI20RemoveAChosenStatusOfAnotherPlayer ()
	{
		Draw ("I10");
		Run ("click Acabar turno");
		Draw ("S05");
		Run ("click Acabar turno");
		Draw ("S06");
		Run ("click Acabar turno");
		Draw ("I20");
		// Ana plays I10 on Luis's S05 and I20 on Marta's S06; each removed status enters the used
		// pile ahead of the instant that removed it.
		Run ("click Usar Instant", "click Ana", "click I10", "click Usar carta", "click Luis", "click S05", "click Quitar carta");
		Run ("click Usar Instant", "click Ana", "click I20", "click Usar carta", "click Marta", "click S06", "click Quitar carta");
		Assert.Empty (Cards (1));
		Assert.Empty (Cards (2));
		Assert.Empty (Cards (3));
		Assert.Equal (new object[] { "S05", "I10", "S06", "I20" }, Game.cartasusadas.ToArray ());
		// The journal stores idioma[n] markers in place of the text, with the card names quoted
		// between them.
		Assert.Equal ("Anaidioma[47]'Full heal'idioma[49]'Beast of burden'idioma[50]Marta", PermanentContinue.journal [PermanentContinue.journal.Count - 1]);
	}

	[Fact]
	public void I16DiscardsTheStatusesOfItsUser ()
	{
		Draw ("S05");
		Run ("click Acabar turno");
		Draw ("S01");
		Run ("click Acabar turno");
		Run ("click Pasar", "click Acabar turno");
		Draw ("I16");
		Run ("click Usar Instant", "click Ana", "click I16", "click Usar carta");
		Assert.Empty (Cards (1));
		// Only Ana's status goes; Luis keeps S01.
		Assert.Equal (new object[] { "S01", "-1" }, Cards (2).ToArray ());
		Assert.Equal (new object[] { "S05", "I16" }, Game.cartasusadas.ToArray ());
	}

	[Fact]
	public void I18CopiesAUsedCard ()
	{
		Draw ("I18");
		Run ("click Acabar turno");
		Draw ("M10");
		Run ("click Acabar turno");
		Draw ("A04");
		Run ("click Acabar turno", "click Usar Instant", "click Ana", "click I18", "click Usar carta");
		Assert.Contains ("[4] M10\n[5] A04\n[6] Copiar/Usar carta", screen);
		Run ("swipe 300 400 100 400", "swipe 300 400 100 400");
		Run ("click Copiar/Usar carta");
		// After the two swipes the card copied is A04, which Ana then holds as A04v2 with "3".
		Assert.Equal (new object[] { "A04v2", "3" }, Cards (1).ToArray ());
		Assert.Equal (new object[] { "M10", "A04", "I18" }, Game.cartasusadas.ToArray ());
	}

	[Fact]
	public void I18CopyingAnInstantLeavesTheOtherCardsOfItsUser ()
	{
		Draw ("I05");
		Run ("click Acabar turno");
		Draw ("I01");
		Run ("click Acabar turno", "click Pasar", "click Acabar turno");
		Draw ("I18");
		Run ("click Usar Instant", "click Luis", "click I01", "click Usar carta");
		// Ana's I18 copies the I01 that Luis used, and she keeps her other instant, I05.
		Run ("click Usar Instant", "click Ana", "click I18", "click Usar carta", "click I01", "click Copiar/Usar carta");
		Assert.Matches ("(?s)--- 4 carta ---.*--- 2 juego ---", printed);
		Assert.Equal (new object[] { "I05", "0" }, Cards (1).ToArray ());
		Assert.Equal (new object[] { "I01", "I18" }, Game.cartasusadas.ToArray ());
		Assert.Equal ("Anaidioma[47]'Copypasta'idioma[48]'8 foot bitch slap'", PermanentContinue.journal [PermanentContinue.journal.Count - 1]);
	}

	[Fact]
	public void I19TurnsIntoTheLastCardUsed ()
	{
		Draw ("I19");
		Run ("click Acabar turno");
		Draw ("M14");
		Run ("click Acabar turno", "click Usar Instant", "click Ana", "click I19", "click Usar carta");
		Assert.Contains ("[4] M14\n[5] Usar carta", screen);
		Run ("click Usar carta");
		Assert.Empty (Cards (1));
		Assert.Equal (new object[] { "M14", "I19" }, Game.cartasusadas.ToArray ());
	}

	[Fact]
	public void I21AndI26BecomeStatusesOfTheUserAndOfGeneral ()
	{
		Draw ("I21");
		Run ("click Acabar turno");
		Draw ("I26");
		Run ("click Usar Instant", "click Ana", "click I21", "click Usar carta");
		Assert.Matches ("(?s)--- 4 carta ---.*Carta: SI21.*--- 2 juego ---", printed);
		Run ("click Usar Instant", "click Luis", "click I26", "click Usar carta");
		Assert.Equal (new object[] { "SI21", "-1" }, Cards (1).ToArray ());
		Assert.Empty (Cards (2));
		// I21 becomes the status SI21 and stays with Ana, while I26 becomes SI26 for General, not
		// for Luis who used it.
		Assert.Equal (new object[] { "SI26", "-1" }, Cards (0).ToArray ());
	}
}
