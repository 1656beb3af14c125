/*
 * Tests the mixing scene. Seven items are dragged onto the bowl one at a time, and each prints its
 * own sound, particle or sprite lines while it pours. Item eight, the blender, is then dropped and
 * tapped, which finishes the mix and fades the layers. An item released outside the bowl must
 * return and stay usable.
 */
using UnityEngine;
using Xunit;

public class MixingTests
{
	[Fact]
	public void EightDropsTheBlenderAndNextLeadToDough()
	{
		Session game = new Session();
		game.Reach(2);
		game.Play("wait 1");
		string[][] pours = {
			new string[] { "sound: Pouring", "particles: Flour_particl" },
			new string[] { "particles: Flour1_particl" },
			new string[] { "particles: shugar_particl" },
			new string[] { "particles: powder_particl" },
			new string[] { "sprite: egg_2 egg-broken-rt", "sound: break", "sprite: egg_layer egg1" },
			new string[] { "sound: milk_sound", "particles: milk_particl" },
			new string[] { "animation: oil_lay", "sprite: oil_lay EmptyObj" } };
		// For each item: it starts at (1.47, 0), is dropped at (-1, -2), and after 6.5 seconds has
		// moved off to x 7. The egg, item 5, is the exception; it keeps its place with an EmptyObj
		// sprite. The indicator ind_1 rises to y 0.75 only after item 7.
		for(int i = 1; i <= 7; i++)
		{
			Assert.Contains("mix_i_" + i + ": position (1.47, 0)", game.Show("mix_i_" + i));
			string text = game.Play("drag mix_i_" + i + " -1 -2", "wait 6.5");
			// The cursor must be visible again after each pour.
			Assert.True(Screen.showCursor);
			foreach(string line in pours[i - 1])
				Assert.Contains(line, text);
			Assert.Contains(i == 5 ? "sprite EmptyObj" : "position (7,", game.Show("mix_i_" + i));
			Assert.Contains("position (1.52, " + (i == 7 ? "0.75" : "-0.79") + ")", game.Show("ind_1"));
		}
		Assert.Contains("rotation 7 ", game.Show("egg_2"));
		Assert.Contains("egg_layer: position (0, -2.36)", game.Show("egg_layer"));
		// A tap right after dropping the blender starts nothing; a tap half a second later does.
		Assert.DoesNotContain("blender", game.Play("drag mix_i_8 -0.5 -1.5", "tap mix_i_8"));
		Assert.Contains("sound: blender_pouring", game.Play("wait 0.5", "tap mix_i_8"));
		string end = game.Play("wait 8");
		// These three lines must come in this order, so the sound stops only after the praise and
		// particles.
		Assert.Contains("sound: Gud_job\nparticles: particle_1\nsound stops: blender_pouring", end);
		// The egg layer fades below zero alpha, layer_5 fades out, and layer_6 shows.
		Assert.Contains("alpha -", game.Show("egg_layer"));
		Assert.Matches(@"alpha (0|-)", game.Show("layer_5"));
		Assert.Matches(@"alpha [1-9]", game.Show("layer_6"));
		Assert.Contains("position (11.47, -1.69)", game.Show("mix_i_8"));
		Assert.Contains("position (2.43, 0)", game.Show("next"));
		// The scene load waits more than 0.9 seconds after next.
		Assert.DoesNotContain("scene", game.Play("tap next", "wait 0.9"));
		Assert.Contains("scene: Scene_3", game.Play("wait 0.2"));
	}

	[Fact]
	public void ReleasedOutsideTheBowlAnItemGoesBackAndStaysDraggable()
	{
		Session game = new Session();
		game.Reach(2);
		// Released at (3, -2), outside the bowl. After 0.6 seconds the item is back at its start
		// with scale 1.
		game.Play("wait 1", "drag mix_i_1 3 -2", "wait 0.6");
		Assert.Contains("position (1.47, 0) scale (1, 1)", game.Show("mix_i_1"));
		Assert.Contains("scale (0.8, 0.8)", game.Show("bowl"));
		Assert.Contains("position (-11.2, -1.27)", game.Show("ind_2"));
		// A second drag of the same item onto the bowl still pours.
		Assert.Contains("particles: Flour_particl", game.Play("drag mix_i_1 -1 -2", "wait 1"));
		Assert.Contains("position (-0.21, -0.97)", game.Show("mix_i_1"));
	}
}
