using Xunit;
using static PlayerRun;

/// <summary>Jobs 1 and 2: the loading screen, then picking a role.</summary>
public class StartTests
{
	[Fact]
	public void PickingTheGirlKeepsHerAndOpensChangeRole()
	{
		string output = Run("frames 10", "tap 221 500", "frames 3", "show girl", "show boy");
		Assert.Contains("level loaded: changeRole", output);
		Assert.Contains("FeatureSet", Line(output, "components"));
		Assert.Contains("error: show boy: no object boy", output.Replace("\r", ""));
	}
}
