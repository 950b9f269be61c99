using UnityEngine;
using Xunit;

public class LeaveTests : Play
{
	[Fact]
	public void TheCardsOfTheNextPlayersStayWithThemWhenAPlayerLeaves ()
	{
		NewGame ("Ana", "Luis", "Marta");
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
}
