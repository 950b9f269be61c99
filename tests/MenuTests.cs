using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashFadesIntoTheMainMenu ()
	{
		Assert.Matches ("(?s)--- 0 plus18 ---.*--- 1 menu ---.*Nueva Partida", printed);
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
