using System;
using UnityEngine;
using Xunit;

/// <summary>Enemy jets, launchers and enemy missiles.</summary>
public class EnemyTests
{
	[Fact]
	public void JetsFlyTheirPatrolsAndMig31DiesWithRespawn()
	{
		string log = Play.Log(() =>
		{
			Play.Level(1);
			string[] jets = { "Mig29", "Mig31", "f15", "F16", "F18", "U2", "MIG29C", "MIG31C", "F15C", "F16C", "F18C", "U2C" };
			var start = Array.ConvertAll(jets, name => Play.Find(name).transform.position);
			Engine.Wait(4);
			for (int i = 0; i < jets.Length; i++)
				Assert.True(Vector3.Distance(start[i] + Vector3.forward * (5.1f * 4), Play.Find(jets[i]).transform.position) < 0.1f, jets[i]);
			Assert.InRange(Play.Find("Drone").transform.eulerAngles.y, 7, 9);

			Assert.True(Play.Until(() => Play.Find("MIG31C") == null, 3));
			Assert.Null(Play.Find("Respawn"));

			// A turn rate set in the inspector turns the U2 steadily inside its z band.
			Play.Level(1);
			Play.Find("U2").GetComponent<U2>().x_axis = 10;
			Engine.Wait(2);
			Assert.InRange(Play.Find("U2").transform.eulerAngles.y, 19, 21);
		});
		Assert.Contains("Collision function in mig31", log);
	}

	[Fact]
	public void LaunchersFireWhenThePlayerIsInRange()
	{
		UnityEngine.Random.InitState(2);
		Play.Level(1);
		Play.Move("F14", 300, 100, 950);
		Assert.True(Play.Until(() => Play.Find("SamMissile(Clone)") != null, 2));

		Play.Level(1);
		Play.Move("F14", -150, 100, 560);
		Assert.True(Play.Until(() => Play.Find("SamMissile(Clone)") != null, 5));

		Play.Level(1);
		Assert.True(Play.Until(() => Play.Find("CruiseMissile(Clone)") != null, 60));
	}

	[Fact]
	public void EnemyMissileHitsLoadTheirLevels()
	{
		UnityEngine.Random.InitState(1);
		Play.Level(1);
		Play.Move("F14", 300, 60, 950);
		Assert.True(Play.Until(() => Engine.Level == 0, 10));

		Play.Level(1);
		Play.Move("Cruise", 0, 50, -150);
		Assert.True(Play.Until(() => Engine.Level == 0, 20));

		Play.Level(2);
		Play.Move("Cruise1", 0, 50, -150);
		Assert.True(Play.Until(() => Engine.Level == 1, 20));

		// Once the Tower has removed the F14, a SAM or bullet reaching where it was loads nothing.
		foreach (string clone in new[] { "SamMissile(Clone)", "Bullet(Clone)" })
		{
			Play.Level(1);
			Assert.True(Play.Until(() =>
			{
				Play.Move("F14", 300, 420, 1100);
				return Play.Find(clone) != null;
			}, 20));
			Play.Move("F14", -200, 100, 489);
			Engine.Wait(0.1f);
			Play.Move(clone, -200, 100, 489);
			Engine.Wait(0.1f);
			Assert.Equal(1, Engine.Level);
		}
	}
}
