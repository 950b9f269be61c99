/*
 * Tests for the turn flow of a three-player game, driven by text commands passed to Run and
 * checked against the screen text and the game's static card lists and journal. The constructor
 * starts a new game for Ana, Luis and Marta, and xUnit builds a fresh instance for each test.
 * Cards(n) reads a status slot: 0 is general, and 1 to 3 follow the seating order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TurnTests : Play
{
	public TurnTests ()
	{
		NewGame ("Ana", "Luis", "Marta");
	}

	[Fact]
	public void ATurnDrawsFlipsAndPassesToTheNextPlayer ()
	{
		// The drawn card first shows as RevA, and tapping it reveals A05. Once the turn ends, that
		// card sits at index 0 of the used pile.
		Top ("A05");
		Assert.Contains ("Carta: RevA", Run ("click Sacar carta"));
		Run ("tap Carta");
		Assert.Contains ("Carta: A05", screen);
		Assert.Contains ("Siguiente jugador: Luis", screen);
		Run ("click Acabar turno");
		Assert.Contains ("Turno de Luis", screen);
		Assert.Equal ("A05", Game.cartasusadas [0]);
	}

	[Fact]
	public void TheDeckHas133CardsOfTheFourClasses ()
	{
		var deck = PermanentSettings.cardstoplay.Cast<string> ();
		// Counts the cards by their class prefix: 30 + 43 + 30 + 30 = 133. The Distinct check then
		// shows that no card repeats.
		Assert.Equal (new[] { 30, 43, 30, 30 }, new[] { "A", "M", "I", "S" }.Select (c => deck.Count (card => card.StartsWith (c))));
		Assert.Equal (133, deck.Distinct ().Count ());
	}

	[Fact]
	public void StatusesGoToThePlayerOrToGeneralWithTheirCounts ()
	{
		Draw ("S06");
		Assert.Equal (new object[] { "S06", "3" }, Cards (1).ToArray ());
		Run ("click Acabar turno");
		Draw ("S15");
		Run ("click Acabar turno");
		Draw ("S29");
		Run ("click Acabar turno");
		// After one full round, S06 has gone from 3 to 2. The general card S24 below drops from 4
		// to 2 over two turn ends, while S01 keeps its count of -1.
		Assert.Equal (new object[] { "S06", "2" }, Cards (1).ToArray ());
		Assert.Equal (new object[] { "S15", "1" }, Cards (2).ToArray ());
		Assert.Equal (new object[] { "S29", "3" }, Cards (3).ToArray ());
		Draw ("S24");
		Assert.Equal (new object[] { "S24", "4" }, Cards (0).ToArray ());
		Run ("click Acabar turno");
		Draw ("S01");
		Run ("click Acabar turno");
		Assert.Equal (new object[] { "S24", "2" }, Cards (0).ToArray ());
		Assert.Equal (new object[] { "S01", "-1" }, Cards (2).ToArray ());
	}

	[Fact]
	public void AStatusThatRunsOutIsDiscardedWithAJournalLine ()
	{
		Draw ("S15");
		Run ("click Acabar turno");
		for (int turn = 0; turn < 2; turn++)
			Run ("click Pasar", "click Acabar turno");
		// S15 stays at 1 until its holder's next turn ends. Then it leaves the slot, goes to the
		// end of the used pile and adds a journal line.
		Assert.Equal (new object[] { "S15", "1" }, Cards (1).ToArray ());
		Run ("click Pasar", "click Acabar turno");
		Assert.Empty (Cards (1));
		Assert.Equal ("S15", Game.cartasusadas [Game.cartasusadas.Count - 1]);
		Assert.Contains ("Anaidioma[44]'Shut up the fuck you must.' (S)", PermanentContinue.journal.Cast<string> ());
	}

	[Fact]
	public void DivisionByZeroClearsTheStatusesButS26AndTheInstantOnes ()
	{
		Draw ("S05");
		Run ("click Acabar turno");
		Draw ("S26");
		Run ("click Acabar turno");
		// Marta's slot is set directly so the test can check that SI entries and I01 survive the
		// M14 draw unchanged.
		PermanentContinue.cartasACTIVASjugadores [3] = new UnityScript.Lang.Array ("SI21", "-1", "SI26", "-1", "I01", "0");
		Draw ("M14");
		Assert.Empty (Cards (1));
		Assert.Equal (new object[] { "S26", "3" }, Cards (0).ToArray ());
		Assert.Equal (new object[] { "SI21", "-1", "SI26", "-1", "I01", "0" }, Cards (3).ToArray ());
		// S05 goes back into the deck rather than onto the used pile.
		Assert.Contains ("S05", Game.cartasmonton.Cast<string> ());
	}

	[Fact]
	public void SkippingPassesTheTurn ()
	{
		Run ("click Pasar");
		Assert.Contains ("Carta: cartapasarturno", screen);
		Run ("click Acabar turno");
		Assert.Contains ("Turno de Luis", screen);
		Assert.Equal ("Anaidioma[25]", PermanentContinue.journal [0]);
	}

	[Fact]
	public void GtfoForcesThreeSkips ()
	{
		Draw ("A04");
		Run ("click Acabar turno");
		// The counter runs down the three forced skips. In each round Ana's turn shows without the
		// draw option.
		for (int skip = 3; skip > 0; skip--) {
			Run ("click Pasar", "click Acabar turno", "click Pasar", "click Acabar turno");
			Assert.Contains ("Turno de Ana", screen);
			Assert.DoesNotContain ("Sacar carta", screen);
			Run ("click Pasar", "click Acabar turno");
		}
		Run ("click Pasar", "click Acabar turno", "click Pasar", "click Acabar turno");
		Assert.Contains ("Sacar carta", screen);
		Assert.Empty (Cards (1));
	}

	[Fact]
	public void AtTheDecksEndTheUsedPileIsReshuffledOrTheGameLeft ()
	{
		// Trims the deck to the single card A05, so one draw empties it and the next turn end
		// shows the deck-finished screen.
		Game.cartasmonton.RemoveRange (1, Game.cartasmonton.Count - 1);
		Game.cartasmonton [0] = "A05";
		Run ("click Sacar carta", "tap Carta", "click Acabar turno");
		Assert.Contains ("== Baraja terminada ==", screen);
		Run ("click Rebarajar cartas");
		Assert.Contains ("Turno de Luis", screen);
		// Reshuffling moves the used pile, here only A05, back into the deck.
		Assert.Equal (new object[] { "A05" }, Game.cartasmonton.ToArray ());
		Run ("click Sacar carta", "tap Carta", "click Acabar turno", "click Abandonar");
		Assert.Contains ("[2] Nueva Partida", screen);
	}

	[Fact]
	public void LongcatCompleteNamesTheHoldersAndOkDiscardsThem ()
	{
		Draw ("S21");
		Run ("click Acabar turno");
		Draw ("S22");
		Run ("click Acabar turno");
		Draw ("S23");
		Assert.Contains ("== Longcat Completo ==\nSe libran:\nAna, Luis, Marta\n[3] Ok", screen);
		Run ("click Ok");
		Assert.Contains ("[3] Acabar turno", screen);
		Assert.Empty (Cards (1));
		Assert.Empty (Cards (3));
		// The last journal entry joins one line for each holder, in seating order.
		Assert.Equal ("Longcat Completo.Anaidioma[44]'Longcat is loo…'.Luisidioma[44]'…ooooooo…'.Martaidioma[44]'…ooong!'.", PermanentContinue.journal [PermanentContinue.journal.Count - 1]);
	}

	[Fact]
	public void NightmareSwitchesTheBackgroundUntilItRunsOut ()
	{
		Draw ("S26");
		Assert.Contains ("Fondo: nightmare", screen);
		// Each pass ends a turn and then passes the next one. The background stays nightmare
		// through three rounds and changes back on the fourth turn end.
		for (int turn = 0; turn < 3; turn++)
			Run ("click Acabar turno", "click Pasar");
		Assert.Contains ("Fondo: nightmare", screen);
		Run ("click Acabar turno");
		Assert.Contains ("Fondo: fondoappingame", screen);
	}
}
