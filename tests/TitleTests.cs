/*
 * Tests the title scene and the ad timer. Play and more each act only after a delay, and Escape
 * steps back one scene at a time without restarting the music. An interstitial loads once when a
 * minute passes and is shown on the next scene change.
 */
using System.Text.RegularExpressions;
using Xunit;

public class TitleTests
{
	[Fact]
	public void PlayLoadsMixingAndTheMusicStartsOnce()
	{
		Session game = new Session();
		// The click sound comes at once, but the store page opens only after 0.6 seconds.
		string text = game.Play("tap more_Btn", "wait 0.4");
		Assert.Contains("sound: Click", text);
		Assert.DoesNotContain("log: more", text);
		text = game.Play("wait 0.2");
		Assert.Contains("open: https://play.google.com/store/apps/developer?id=Sample+Studio\nlog: more", text);
		text = game.Play("tap Play_Btn", "wait 0.4");
		Assert.DoesNotContain("scene: Scene_2", text);
		// Escape in Scene_2 returns to Scene_1 without printing bg_sound again.
		text += game.Play("wait 0.2", "key Escape", "wait 1");
		Assert.Contains("scene: Scene_2\nscene: Scene_1", text);
		Assert.DoesNotContain("sound: bg_sound", text);
		Assert.Contains("position (0, 0)", game.Show("bg_sound"));
		game.Reach(6);
		for(int scene = 6; scene > 1; scene--)
		{
			game.Play("wait 0.5");
			// Three quick Escapes from each scene load exactly one earlier scene.
			text = game.Play("key Escape", "key Escape", "key Escape");
			Assert.Single(Regex.Matches(text, "scene: "));
			Assert.Contains("scene: Scene_" + (scene - 1), text);
		}
	}

	[Fact]
	public void AdTimerLoadsOneInterstitialAMinuteAndWaitsWhileReady()
	{
		Session game = new Session();
		Assert.DoesNotContain("ad:", game.Play("wait 59.9"));
		// The load comes once at the minute, and while the ad is ready the timer holds at 60
		// through the next 70 seconds.
		string text = game.Play("wait 0.2", "wait 70");
		Assert.Equal(1, Session.Count(text, "ad: interstitial loaded"));
		Assert.Equal(60f, GameManager.Instance.TimerObject);
		Assert.True(GameManager.Instance.isAdReady);
		text = game.Play("tap Play_Btn", "wait 1", "tap next", "wait 1");
		Assert.Contains("ad: interstitial shown", text);
		Assert.False(GameManager.Instance.isAdReady);
		// After the ad is shown, the ready flag clears and the timer runs again from below 60.
		Assert.InRange(GameManager.Instance.TimerObject, 58f, 59.5f);
	}
}
