/*
 * Each test puts one component on a new object at (1,1,0) and steps the engine by whole frames. It
 * then checks the object's position, scale, angle or texture offset. The frame counts take 30
 * frames as one second, as the ScrollScript test shows: 30 frames at 3 units a second take x from
 * 1 to -2.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The components that work alone once they sit on an object, through the engine's frames. The
/// first frame runs Start; a tween moves from the next one.
/// </summary>
public class ComponentTests : GameTest
{
	static GameObject Place (Type component)
	{
		GameObject piece = new GameObject ("piece");
		// Starting at (1,1,0) lets each expected position read as 1 plus the component's offset.
		piece.transform.position = new Vector3 (1, 1, 0);
		piece.AddComponent (component);
		return piece;
	}

	[Theory]
	[InlineData (typeof (UpArrowEffect), 0, 0.2f)]
	[InlineData (typeof (DownArrowEffect), 0, -0.2f)]
	[InlineData (typeof (LeftArrowEffect), 0.2f, 0)]
	[InlineData (typeof (RightArrowEffect), -0.2f, 0)]
	public void ArrowPingPongsItsOwnWayHalfASecondALeg (Type effect, float dx, float dy)
	{
		Transform arrow = Place (effect).transform;
		// One frame runs Start, then 15 frames, half a second, bring the arrow to the end of its
		// first leg; 15 more bring it back to (1,1).
		Frames (1 + 15);
		Near (1 + dx, 1 + dy, arrow.position);
		Frames (15);
		Near (1, 1, arrow.position);
	}

	[Fact]
	public void ScaleBtnEffectPulsesTo1Point1AndBack ()
	{
		Transform button = Place (typeof (ScaleBtnEffect)).transform;
		Frames (1 + 15);
		Near (1.1f, 1.1f, button.localScale);
		Frames (15);
		Near (1, 1, button.localScale);
	}

	[Fact]
	public void RotationTurnsFrom5DegreesAt20ASecond ()
	{
		Transform wheel = Place (typeof (Rotation)).transform;
		Frames (1);
		// Start alone sets 5 degrees; 30 frames, one second at -20 a second, then leave -15.
		Assert.Equal (5, wheel.eulerAngles.z);
		Frames (30);
		Assert.Equal (-15, wheel.eulerAngles.z, 2);
	}

	[Fact]
	public void LoopRotateTurnsThreeTimesAt45ASecondThenAgain ()
	{
		Transform wheel = Place (typeof (LoopRotate)).transform;
		// Twelve seconds at 45 a second give -540, half of three turns. At 24.5 seconds the loop
		// has begun again from 0 and is half a second in, at -22.5.
		Frames (1 + 12 * 30);
		Assert.Equal (-540, wheel.eulerAngles.z, 0);
		Frames (12 * 30 + 15);
		Assert.Equal (-22.5f, wheel.eulerAngles.z, 0);
	}

	[Fact]
	public void ScrollScriptMoves3UnitsASecondToTheLeft ()
	{
		Transform cloud = Place (typeof (ScrollScript)).transform;
		Frames (30);
		Near (-2, 1, cloud.position);
	}

	[Fact]
	public void BgScrolllingWrapsTheOffsetAndPutsItBackWhenDisabled ()
	{
		// Both particle objects are made before the component, and the test expects each to be
		// played.
		foreach (string name in new[] { "collision", "partical1" }) {
			GameObject particles = new GameObject (name);
			particles.AddComponent<ParticleSystem> ();
			particles.AddComponent<Renderer> ();
		}
		GameObject background = new GameObject ("bg");
		Material material = background.AddComponent<Renderer> ().sharedMaterial;
		material.SetTextureOffset ("_MainTex", new Vector2 (0.5f, 0));
		bgScrollling scrolling = background.AddComponent<bgScrollling> ();
		scrolling.speed = 0.1f;
		Frames (375);
		Assert.Equal (0.25f, material.GetTextureOffset ("_MainTex").x, 3);
		Assert.Contains ("particles play collision", Host.Log);
		Assert.Contains ("particles play partical1", Host.Log);
		Assert.Equal (50, GameObject.Find ("partical1").GetComponent<Renderer> ().sortingOrder);
		// Disabling puts the offset back to the 0.5 that was set before the component was added.
		scrolling.enabled = false;
		Assert.Equal (0.5f, material.GetTextureOffset ("_MainTex").x);
	}
}
