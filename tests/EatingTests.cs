/*
 * Tests the eating scene. Each click on the donut counts a bite, plays an eating sound and leaves
 * a DepthMask clone. The fourth bite brings in the end buttons, and home goes back to the title
 * after an ad. Clicks outside the donut change nothing.
 */
using Xunit;

public class EatingTests
{
	[Fact]
	public void FourBitesThenHomeWithoutTheDonut()
	{
		Session game = new Session();
		game.Reach(6);
		game.Play("tap Button1", "tap Button_11", "tap Button_111", "tap next", "wait 1.1");
		// Placed toppings lose their colliders in this scene.
		Assert.Contains("off: BoxCollider", game.Show("striker_1(Clone)"));
		string text = game.Play("click 0 -2", "click 0.5 -2.5", "click -1 -3", "wait 1.1");
		Assert.Equal(3, Session.Count(text, "sound: eating"));
		Assert.Contains("position (0, 0)", game.Show("home"));
		// A DepthMask clone sits at the first click point, (0, -2).
		Assert.Contains("position (0, -2)", game.Show("DepthMask(Clone)"));
		game.Play("click 1 -1.5", "wait 1.1");
		foreach(string button in new string[] { "home", "replay", "rate_us" })
			Assert.Contains("position (0, 1.54)", game.Show(button));
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.prinevio.donuts.maker.bakery", game.Play("tap rate_us", "wait 0.1"));
		// The ad shows at once on home, but the scene load comes only after more than 0.9 seconds.
		text = game.Play("tap home", "wait 0.9");
		Assert.Contains("ad: chartboost shown", text);
		Assert.DoesNotContain("scene", text);
		Assert.Contains("scene: Scene_1", game.Play("wait 0.2"));
		// The donut is not kept alive past the return to Scene_1.
		Assert.Equal("no live object named Donut\n", game.Show("Donut"));
	}

	[Fact]
	public void ClicksOutsideTheDonutCountNothing()
	{
		Session game = new Session();
		game.Reach(7);
		// Each click lies just beyond the donut's left, right, top or bottom edge.
		string text = game.Play("click 1.7 -2", "click -1.7 -2", "click 0 -1.1", "click 0 -3.6", "wait 1.1");
		Assert.DoesNotContain("eating", text);
		Assert.Equal(0, GameManager.Instance.i_eating);
		Assert.Contains("position (0, 0)", game.Show("tab_2_eat"));
	}
}
