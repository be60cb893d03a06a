using UnityEngine;
using Xunit;

/// <summary>Patrol rules of the enemy jets: straight inside the z band, turning outside it, turning
/// back past an x limit.</summary>
public class PatrolTests
{
	[Theory]
	[InlineData("Mig29", 0)]
	[InlineData("Mig31", 50)]
	[InlineData("f15", 50)]
	[InlineData("F16", 50)]
	[InlineData("F18", 50)]
	[InlineData("U2", 50)]
	public void OutsideTheZBandAJetTurns(string jet, float z)
	{
		UnityEngine.Random.InitState(1);
		Play.Level(1);
		Play.Move(jet, 500, 200, z);
		Engine.Wait(0.5f);
		Assert.True(Play.Find(jet).transform.forward.z < 0.99f);
	}

	[Theory]
	[InlineData("Mig29", -410)]
	[InlineData("Mig29", 810)]
	[InlineData("Mig31", -310)]
	[InlineData("Mig31", 1010)]
	[InlineData("f15", -610)]
	[InlineData("f15", 610)]
	[InlineData("F16", -360)]
	[InlineData("F16", 610)]
	[InlineData("F18", -310)]
	[InlineData("F18", 1010)]
	[InlineData("U2", -310)]
	[InlineData("U2", 1010)]
	public void PastAnXLimitAJetTurnsBack(string jet, float x)
	{
		UnityEngine.Random.InitState(1);
		Play.Level(1);
		Play.Move(jet, x, 200, 500);
		Engine.Wait(3);
		Assert.True(Play.Find(jet).transform.forward.z < -0.9f);
	}
}
