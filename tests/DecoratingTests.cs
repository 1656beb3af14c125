/*
 * Tests the decorating scene. A Session is brought to Scene_6, and taps on tabs and choice buttons
 * are played as command lines. The printed sprite, sound and position lines are then checked.
 * Choices made here must carry over to the eating scene, and only buttons of the open panel may
 * change the donut.
 */
using UnityEngine;
using Xunit;

public class DecoratingTests
{
	[Fact]
	public void FullDecorationAndNextCarryTheDonutToEating()
	{
		Session game = new Session();
		game.Reach(6);
		// Three tabs and four choice buttons are tapped, so the test expects four Change_itm_snd
		// lines, one per choice, and a single Gud_job.
		string text = game.Play("tap cream_tab", "tap Button1", "tap sprinkls_tab", "tap Button_16", "tap strikers_tab", "tap Button_112", "tap Button_115");
		Assert.Contains("sprite: Cream blue-cream", text);
		Assert.Contains("sprite: Sprinkls decoration-6", text);
		Assert.Equal(4, Session.Count(text, "sound: Change_itm_snd"));
		Assert.Equal(1, Session.Count(text, "sound: Gud_job"));
		// The next button slides in only after a wait, so the wait comes before it is shown.
		Assert.Contains("position (2.43, 0)", game.Play("wait 1", "show next"));
		Assert.Contains("sound: Click\nscene: Scene_7", game.Play("tap next", "wait 1.1"));
		// Toppings placed on the strikes holder survive the load of Scene_7 in the order they were
		// chosen: Button_112 gave striker_2 and Button_115 gave striker_5.
		Transform strikes = Engine.Lookup("strikes").transform;
		Assert.Equal(2, strikes.childCount);
		Assert.Equal("striker_2(Clone)", strikes.GetChild(0).name);
		Assert.Equal("striker_5(Clone)", strikes.GetChild(1).name);
		Assert.Contains("Donut: position (0, -2.56) scale (1.4, 1.4)", game.Show("Donut"));
	}

	[Fact]
	public void OnlyTheOpenPanelsButtonsAndKnownChoicesChangeTheDonut()
	{
		Session game = new Session();
		game.Reach(6);
		// Button2 and Button_112 sit on panels that are not open, so neither prints a change
		// sound.
		Assert.DoesNotContain("Change_itm_snd", game.Play("tap sprinkls_tab", "wait 0.5", "tap Button2", "tap Button_112"));
		// After the sprinkles tab opens, Panel1_1 is the one lowered; Panel1 and Panel1_2 stay
		// raised at y 290.
		Assert.Contains("position (0, 178)", game.Show("Panel1_1"));
		Assert.Contains("position (0, 290)", game.Show("Panel1"));
		Assert.Contains("position (0, 290)", game.Show("Panel1_2"));
		Assert.Contains("sprite: Sprinkls decoration-2", game.Play("tap Button_12"));
		items_script items = Engine.Lookup("items").GetComponent<items_script>();
		// Direct calls with these values print no change sound and leave both donut flags false.
		items.change_cream(7);
		items.change_strikers(0);
		Assert.DoesNotContain("Change_itm_snd", game.Play("wait 0.1"));
		Assert.False(GameManager.Instance.b_donut_cream);
		Assert.False(GameManager.Instance.b_donut_strikers);
	}

	[Fact]
	public void ToppingDraggedOffTheDonutIsPutBackAndStays()
	{
		Session game = new Session();
		game.Reach(6);
		game.Play("tap strikers_tab", "tap Button_111");
		// Dropped off the donut at (-3, -5), the topping ends at (-1, -3) instead of the drop
		// point.
		game.Play("drag striker_1(Clone) -3 -5");
		Assert.Contains("position (-1, -3)", game.Show("striker_1(Clone)"));
		game.Play("drag striker_1(Clone) 3 0");
		Assert.Contains("position (1, -1.6)", game.Show("striker_1(Clone)"));
		// A drop at (0.5, -2) is kept exactly where it was released.
		game.Play("drag striker_1(Clone) 0.5 -2");
		Assert.Contains("position (0.5, -2)", game.Show("striker_1(Clone)"));
	}
}
