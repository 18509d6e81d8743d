using Xunit;

public class SmokeTests
{
	[Fact]
	public void LevelStarts ()
	{
		Play.Start ();
		string output = Play.Level ("Level1");
		Assert.Contains ("[log] Level1", output);
		Assert.Contains ("Ponies Found: 0 of 5", Play.Do ("screen"));
	}
}
