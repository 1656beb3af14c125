/*
 * Plays the cutting level. Six taps of the cutter cut donuts 1 to 6 in turn and then stop, a tap
 * during a cut starts no second cut, and a dragged cutter stops short of far points and goes back
 * to (0, 0) when released.
 */
using UnityEngine;
using Xunit;

public class CuttingTests
{
	[Fact]
	public void SixCutsAndNextLeadToBaking()
	{
		Session game = new Session();
		game.Reach(4);
		string text = "";
		for(int i = 1; i <= 6; i++)
			text += game.Play("tap cutter", "wait 3");
		for(int i = 1; i <= 6; i++)
			Assert.Contains("log: " + i + "\nsprite: donut" + i + " after-cut\nsound stops: Cutting", text);
		Assert.Equal(1, Session.Count(text, "sound: Gud_job"));
		Assert.Contains("cutter: position (8, -2.27) scale (1, 1) rotation -10 sprite none alpha 1 off: tk2dButton", game.Show("cutter"));
		Assert.Contains("position (2.43, 0)", game.Show("next"));
		// A seventh tap prints no cutting sound, so cutting ends after six.
		Assert.DoesNotContain("Cutting", game.Play("tap cutter", "wait 3"));
		// The timer is set to 30 first, so the range check below proves that the tap on next put
		// it back near 60.
		GameManager.Instance.TimerObject = 30f;
		Assert.Contains("sound: Click", game.Play("tap next"));
		Assert.InRange(GameManager.Instance.TimerObject, 59.9f, 60f);
		Assert.Contains("scene: Scene_5", game.Play("wait 1"));
	}

	[Fact]
	public void TapDuringACutStartsNoSecondCut()
	{
		Session game = new Session();
		game.Reach(4);
		string text = game.Play("tap cutter", "wait 0.5", "tap cutter", "wait 3");
		Assert.Equal(1, Session.Count(text, "sound: Cutting"));
		Assert.DoesNotContain("donut2", text);
		Assert.Contains("position (1, 1.83)", game.Show("cutter"));
	}

	[Fact]
	public void DraggedCutterStaysOnTheDoughAndReturns()
	{
		Session game = new Session();
		game.Reach(4);
		GameObject cutter = Engine.Lookup("cutter");
		// Press and Move are only queued and act on the next Frame, so each one is followed by a
		// frame before the position is read.
		Engine.Press(cutter, cutter.transform.position);
		Engine.Frame();
		Engine.Move(new Vector3(-3f, -5f, 0f));
		Engine.Frame();
		Assert.Contains("position (-1.1, -3.3)", game.Show("cutter"));
		Engine.Move(new Vector3(3f, 0f, 0f));
		Engine.Frame();
		Assert.Contains("position (1.17, -1.6)", game.Show("cutter"));
		Engine.Release();
		Engine.Frame();
		Assert.Contains("position (0, 0)", game.Show("cutter"));
	}
}
