using Xunit;

public class MainScreenTests
{
	[Fact]
	public void MainScreenStartsAndItsSideButtonsSlideIn()
	{
		Assert.DoesNotContain("Button ToolSkin/38 (392,270,64,64)", Game.Run("wait 0.1\nshow\n"));
		string output = Game.Run("wait 1\nshow\nobjects\n");
		Assert.Contains("Button ToolSkin/38 (392,270,64,64)", output);
		Assert.Contains("Button ToolSkin/3 (18,90,64,64)", output);
		Assert.Contains("cap_p(Clone) [cap]", output);
		Assert.DoesNotContain("[exception]", output);
	}
}
