using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	[Fact]
	public void MenuButtonsLoadLevelOneAndQuit()
	{
		Play.Level(0);
		Engine.Click(442, 369);
		Engine.Frame();
		Assert.Equal(1, Engine.Level);
		Assert.NotNull(GameObject.FindWithTag("Player"));

		Play.Level(0);
		Engine.Click(552, 429);
		Engine.Frame();
		Assert.True(Engine.QuitRequested);
		Assert.Equal(0, Engine.Level);
	}
}
