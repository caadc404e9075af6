/*
 * Drives three scenes through Play's command strings and checks the physics and transform values
 * they produce. The walker's leg constraints, rotations and body spin are checked as Person is
 * clicked, grandpa follows a mouse point with the camera trailing him, and the rod stretches while
 * held and swings back after release. Each test opens its scene afresh with Start, so nothing
 * carries over between tests.
 */
using UnityEngine;
using Xunit;

/// <summary>The scripts that no scene of the game places yet, in the start's scenes for them.</summary>
public class FigureTests : Play {
	[Fact]
	public void WalkingFigureStepsLegByLegAndKeepsItsTilt () {
		Start ("walker");
		Assert.Equal (-1.35f, Get ("Legs").transform.position.y, 3);
		Assert.Equal (new Vector2 (0, -0.5f), Get<Rigidbody2D> ("Body").centerOfMass);

		Do ("click Controller");
		Assert.Equal (RigidbodyConstraints2D.None, Get<Rigidbody2D> ("Body").constraints);
		Assert.Equal (30f, Get<Rigidbody2D> ("Leg1").rotation, 3);
		// Leg1 must drop from 30 to 20 degrees across a single 0.02 s wait.
		Do ("wait 0.02");
		Assert.Equal (20f, Get<Rigidbody2D> ("Leg1").rotation, 3);

		Do ("click Person", "wait 0.02");
		Assert.Equal ("BodyAnim", Get<Animation> ("Person").playing);
		Assert.Equal (RigidbodyConstraints2D.None, Get<Rigidbody2D> ("Leg1").constraints);
		// After the first Person click Leg1 is free and Leg2 is frozen in position; the second
		// click swaps them, so each click changes which leg stands.
		Assert.Equal (RigidbodyConstraints2D.FreezePosition, Get<Rigidbody2D> ("Leg2").constraints);
		Assert.Equal (70f, Get<Rigidbody2D> ("Body").angularVelocity);
		Do ("click Person");
		Assert.Equal ("BodyAnim2", Get<Animation> ("Person").playing);
		Assert.Equal (RigidbodyConstraints2D.FreezePosition, Get<Rigidbody2D> ("Leg1").constraints);

		// Center sits 0.5 below Body, so the added CenterOfMass component must leave the local
		// center at (0, -0.5), the value asserted at the start.
		Get ("Body").transform.position = new Vector3 (2, 1, 0);
		Get ("Center").transform.position = new Vector3 (2, 0.5f, 0);
		Get ("Body").AddComponent<CenterOfMass> ().centerOfMass = Get ("Center");
		Do ("wait 0.02");
		Assert.Equal (new Vector2 (0, -0.5f), Get<Rigidbody2D> ("Body").centerOfMass);
	}

	[Fact]
	public void GrandpaFollowsThePointerAndTheCameraFollowsHim () {
		Start ("grandpa");
		Do ("mouse 3 0", "wait 0.02");
		Vector3 grandpa = Get ("Grandpa").transform.position;
		Assert.Equal (-2f, grandpa.y);
		// After one 0.02 s wait toward the pointer at (3, 0), grandpa keeps y = -2 and lies 100/60
		// ≈ 1.667 units from (0, -2); the camera is checked one wait later.
		Assert.Equal (100 / 60f, Vector3.Distance (new Vector3 (), grandpa - new Vector3 (0, -2, 0)), 3);
		Do ("wait 0.02");
		Assert.Equal (grandpa.x, Get ("Main Camera").transform.position.x, 3);
	}

	[Fact]
	public void FishingRodStretchesWhileHeldThenSwingsBackToRest () {
		Start ("rod");
		Do ("down Rod", "wait 0.1");
		Assert.Equal (20f, Get ("FishingRob").transform.localScale.y);
		Do ("up Rod", "wait 0.3");
		// 0.3 s after release the z angle is 360 - 130 × 0.3 = 321 degrees, compared to whole
		// degrees (precision 0).
		Assert.Equal (360 - 130 * 0.3f, Get ("FishingRob").transform.eulerAngles.z, 0);
		Do ("wait 0.6");
		Assert.Equal (new Vector3 (8.71f, 14, 1), Get ("FishingRob").transform.localScale);
		Assert.Equal (0f, Get ("FishingRob").transform.eulerAngles.z);
		Assert.Equal (new Vector3 (0, 0.87f, 0), Get ("TopRob").transform.localPosition);
	}
}
