/*
 * Each test starts a scene with Player.Begin and drives it with Player commands: click, key, drag,
 * send and wait, with waits in seconds. It then reads the host log, the current scene, object
 * positions and sprite alphas. Paired waits bracket when a load happens: scene1 still shows 1.3
 * seconds after the home click, and scene2 has loaded 0.3 seconds later.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The game through the example's scenes and commands, as the player runs it.
/// </summary>
public class SceneTests : GameTest
{
	static bool Enabled (string button)
	{
		return GameObject.Find (button).GetComponent<tk2dButton> ().enabled;
	}

	[Fact]
	public void Scene1HomeLoadsScene2AndEscapeBringsTheQuitDialog ()
	{
		Player.Begin ("scene1");
		Run ("click home", "wait 1.3");
		Assert.Equal ("scene1", Host.Scene);
		Run ("wait 0.3");
		Assert.Equal ("scene2", Host.Scene);

		Player.Begin ("scene1");
		// While the quit dialog sits at (0,0), rate and home are disabled, so the home click
		// leaves scene1. Clicking no moves the dialog back to (9,0) and enables both buttons
		// again.
		Run ("key Escape", "wait 1.6");
		Near (0, 0, At ("dialog").position);
		Assert.False (Enabled ("rate") || Enabled ("home"));
		Run ("click home", "wait 2");
		Assert.Equal ("scene1", Host.Scene);
		Run ("click no", "wait 1.6");
		Near (9, 0, At ("dialog").position);
		Assert.True (Enabled ("rate") && Enabled ("home"));
		Run ("click rate", "click yes");
		// Rate opens the store page and yes quits; these must be the last two lines logged.
		Assert.Equal (new[] { "url market://details?id=com.example.househammer", "quit" }, Host.Log.Skip (Host.Log.Count - 2));
	}

	[Fact]
	public void Scene2HammerDraggedIntoBothBoxesLoadsScene3 ()
	{
		Player.Begin ("scene2");
		// The hummerDrag message makes the hammer draggable first. Dropped at (-6,3), it ends at
		// (-5.5,-2.5) and no hit sound plays; a drop at (-2,0.5) plays hsound.
		Run ("send scene2 hummerDrag", "drag hummer -6,3");
		Near (-5.5f, -2.5f, At ("hummer").position);
		Assert.DoesNotContain ("sound play hsound", Host.Log);
		Run ("drag hummer -2,0.5");
		Assert.Contains ("sound play hsound", Host.Log);
		// After the first hit c1 shows but c9 does not; the second drop shows c9 and loads scene3
		// within 7 seconds.
		Run ("wait 7.5");
		Assert.Equal (1, Alpha ("c1"));
		Assert.Equal (0, Alpha ("c9"));
		Run ("drag hummer -2,0", "wait 7");
		Assert.Contains ("sprite c9 alpha 1", Host.Log);
		Assert.Equal ("scene3", Host.Scene);
	}

	[Fact]
	public void Scene2HammerTappedStrikesThreeTimesThenShowsTheInterstitial ()
	{
		Player.Begin ("scene2");
		Run ("click h", "wait 6");
		Assert.Equal (3, Host.Log.Count (line => line == "sound play punch"));
		Assert.Contains ("sprite c1 alpha 1", Host.Log);
		Assert.Contains ("sprite j3 alpha 1", Host.Log);
		int shown = Host.Log.IndexOf ("admob interstitial interstitial-unit shown");
		// InRange from 0 checks both that the interstitial was shown and that this came before
		// scene3 loaded.
		Assert.InRange (shown, 0, Host.Log.IndexOf ("load scene3"));
		Assert.Equal ("scene3", Host.Scene);
	}

	[Fact]
	public void Scene3BombsPlacedThenOnCountsDownAndLoadsScene4 ()
	{
		Player.Begin ("scene3");
		Run ("wait 1.2", "drag bumb1 0.5,-2.5");
		// A drop away from a slot is not counted, and the bomb does not stay where it was dropped.
		// A drop on the named slot, such as bumb1a, does count.
		Near (-0.88f, -2.52f, At ("bumb1").position);
		Assert.Equal (0, GameManager.Instance.bombsPlaced);
		Run ("drag bumb1 bumb1a", "wait 1.2", "drag bumb2 bumb2a", "wait 1.2", "drag bumb3 bumb3a", "wait 1.2");
		Assert.Equal (3, GameManager.Instance.bombsPlaced);
		Assert.Equal (1, Alpha ("bumb3a"));
		Near (4.17f, -1.77f, At ("bar").position);
		Assert.Equal (1, Alpha ("Arrow1"));
		Run ("click off");
		Assert.False (Enabled ("off"));
		Run ("click on", "wait 6.5");
		// Substring(11) strips "text count ", so the count must run from 9 down to 0 within 6.5
		// seconds of clicking on.
		Assert.Equal (new[] { "9", "8", "7", "6", "5", "4", "3", "2", "1", "0" },
			Host.Log.Where (line => line.StartsWith ("text count ")).Select (line => line.Substring (11)));
		Assert.Equal (0, Alpha ("house"));
		Assert.All (Enumerable.Range (1, 27), i => Assert.Equal (1, Alpha ("" + i)));
		Run ("wait 0.6");
		Assert.Equal ("scene4", Host.Scene);
	}

	/// <summary>
	/// From the truck's stop to the lever: the tractor drives while the pedal is down.
	/// </summary>
	static void DriveToTheLever ()
	{
		Player.Begin ("scene4");
		Run ("wait 18.5");
		// After 18.5 seconds both trees lie at -82 degrees and the truck has stopped at (4,-0.75).
		Assert.All (new[] { "t1", "t2" }, tree => Assert.Equal (-82, At (tree).eulerAngles.z, 2));
		Assert.Equal (1, Alpha ("Arrow"));
		Near (4, -0.75f, At ("truck").position);
		Run ("send scene4 down1", "wait 1", "send scene4 up1");
		// One second with the pedal down leaves the tractor near x -3, and it stays there while
		// the pedal is up.
		float stopped = At ("tractor").position.x;
		Assert.Equal (-3, stopped, 1);
		Run ("wait 1");
		Assert.Equal (stopped, At ("tractor").position.x);
		Run ("send scene4 down1", "wait 2");
		Near (-0.73f, -0.6f, At ("tractor").position);
		Near (-1.156f, -2.33f, At ("btn1").position);
	}

	[Fact]
	public void Scene4LeverRaisedLoadsTheLogsAndTheTruckLeaves ()
	{
		DriveToTheLever ();
		// This drag raises arm a3 to -32 and sends the truck to (8,-0.75) with all 27 logs
		// parented to it; log 27 sits 1.72 left of the truck and 0.31 above it.
		Run ("drag btn1 -1.156,-2.155 4", "wait 1.5");
		Assert.Equal (-32, At ("a3").localEulerAngles.z, 2);
		Transform truck = At ("truck");
		Near (8, -0.75f, truck.position);
		Assert.All (Enumerable.Range (1, 27), i => Assert.Same (truck, At ("" + i).parent));
		Near (8 - 1.72f, -0.75f + 0.31f, At ("27").position);
		Near (3.51f, -2.1f, At ("next").position);
		Run ("click next", "wait 0.4");
		Assert.Equal ("scene5", Host.Scene);
	}

	[Fact]
	public void Scene4LeverLoweredTurnsTheArmsBack ()
	{
		DriveToTheLever ();
		Run ("drag btn1 -1.156,-2.155 1");
		float raised = At ("a3").localEulerAngles.z;
		// A smaller drag leaves the arm part way and holding; dragging down to -2.6 turns it back
		// to 0 without leaving scene4.
		Assert.InRange (raised, -31, -5);
		Run ("wait 1");
		Assert.Equal (raised, At ("a3").localEulerAngles.z);
		Run ("drag btn1 -1.156,-2.6 4");
		Assert.Equal (0, At ("a3").localEulerAngles.z, 2);
		Assert.Equal ("scene4", Host.Scene);
	}

	[Theory]
	[InlineData ("scene5", 11, "scene6")]
	[InlineData ("scene6", 6, "scene7")]
	public void PiecesPlacedOneAfterAnotherBringNext (string scene, int pieces, string next)
	{
		Player.Begin (scene);
		Run ("wait 1.2");
		for (int i = 1; i <= pieces; i++)
			Run ("drag w" + i + " w" + i + "a", "wait 1.2");
		Assert.All (Enumerable.Range (1, pieces), i => Assert.Equal (1, Alpha ("w" + i + "a")));
		Near (3.51f, -2.1f, At ("next").position);
		// The Unity Ads video is expected only when scene5 is done.
		Assert.Equal (scene == "scene5", Host.Log.Contains ("unity ads video shown"));
		Run ("click next", "wait 0.4");
		Assert.Equal (next, Host.Scene);
	}

	[Theory]
	[InlineData ("home", "scene1")]
	[InlineData ("replay", "scene2")]
	public void Scene7ClearsTheGameAndGoesOn (string button, string next)
	{
		Player.Begin ("scene7");
		Run ("wait 0.1", "click rate");
		Assert.Contains ("chartboost show interstitial Default", Host.Log);
		Assert.Contains ("url market://details?id=com.example.househammer", Host.Log);
		GameManager game = GameManager.Instance;
		// Every flag and count is set first, so the click is seen to clear all of them before the
		// next scene loads.
		game.hummer1Draggable = game.hummer2Draggable = game.leverUpEnabled = game.leverDownEnabled = true;
		game.bombsPlaced = game.scene5PiecesPlaced = game.scene6PiecesPlaced = 3;
		Run ("click " + button);
		Assert.False (game.hummer1Draggable || game.hummer2Draggable || game.leverUpEnabled || game.leverDownEnabled);
		Assert.Equal (0, game.bombsPlaced + game.scene5PiecesPlaced + game.scene6PiecesPlaced);
		Assert.Equal (next, Host.Scene);
	}
}
