using Xunit;

public class MainMenuTest : HostTest
{
	[Fact]
	public void ClickingACarModelLoadsItsScene ()
	{
		Run ("load MainMenu", "click 100 290");
		Assert.Contains ("Level 'PoliceCarLambo' couldn't be loaded", output.ToString ());
	}
}
