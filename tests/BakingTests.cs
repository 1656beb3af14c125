/*
 * Plays the baking level through typed commands. A second tap on the machine changes nothing, the
 * lights cycle while the oven runs, the finishing events print in a fixed order, and next then
 * loads Scene_6.
 */
using Xunit;

public class BakingTests
{
	[Fact]
	public void BakeOnceAndNextLeadsToDecorating()
	{
		Session game = new Session();
		game.Reach(5);
		string text = game.Play("tap machine", "wait 1", "tap machine");
		Assert.Contains("off: tk2dButton", game.Show("Paused_Menu"));
		Assert.Contains("sprite machine-close alpha 1 off: tk2dButton", game.Show("machine"));
		text += game.Play("wait 5.5");
		Assert.Equal(1, Session.Count(text, "sound: oven_sound"));
		Assert.Equal(1, Session.Count(text, "sprite: machine machine-close"));
		foreach(string light in new string[] { "light_1 light-1", "light_2 light-2", "light_3 light-3" })
			Assert.Equal(5, Session.Count(text, "sprite: " + light));
		// The newlines in the expected text check the order of these lines, not just that each one
		// appears.
		Assert.Contains("sound stops: oven_sound\nsprite: machine machine-open\nsprite: donut_before donut-after\nparticles: particle_2\nsound: Gud_job\nparticles: particle_1", text);
		Assert.DoesNotContain("off", game.Show("Paused_Menu"));
		Assert.Contains("position (0, 2.17)", game.Show("loading_dnt"));
		Assert.Contains("sound: Click\nscene: Scene_6", game.Play("wait 1", "tap next", "wait 1.1"));
	}
}
