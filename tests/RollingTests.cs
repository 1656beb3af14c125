/*
 * Tests the rolling scene. Dough() brings a Session to Scene_3 and waits 1.6 seconds for the
 * dough. The dough is dropped on the tray, and the pin is then dragged up and down between two
 * heights until the dough takes its rolled sprite. Drops off the tray send the dough back.
 */
using System.Text;
using Xunit;

public class RollingTests
{
	static Session Dough()
	{
		Session game = new Session();
		game.Reach(3);
		game.Play("wait 1.6");
		return game;
	}

	[Fact]
	public void DoughOnTheTrayRolledOutLeadsToCutting()
	{
		Session game = Dough();
		// The pin's collider stays off until the dough is on the tray.
		Assert.Contains("off: BoxCollider", game.Show("Rolling"));
		Assert.Contains("sprite: Dough dough-before-rolling-1", game.Play("drag Dough 0 -2.3", "wait 1.1"));
		Assert.Contains("mix: position (0, -2.52) scale (1.7, 1.7)", game.Show("mix"));
		Assert.DoesNotContain("off", game.Show("Rolling"));
		StringBuilder strokes = new StringBuilder("drag Rolling");
		// Each stroke runs from y -2.6 to -2; 24 of them are enough to finish the dough.
		for(int i = 0; i < 24; i++)
			strokes.Append(" 0 -2.6 0 -2");
		string text = game.Play(strokes.ToString());
		// The rolled sprite is the first printed line, and the praise and particles come only
		// once.
		Assert.StartsWith("sprite: mix dough-after-rolling", text);
		Assert.Equal(1, Session.Count(text, "sound: Gud_job"));
		Assert.Equal(1, Session.Count(text, "particles: particle_1"));
		Assert.Matches(@"scale \(1\.0\d*, 1\.0", game.Show("mix"));
		// Once rolling is done, more strokes give no rolling sound, and the pin rests at (0, -3).
		Assert.DoesNotContain("Rolling_sound", game.Play("drag Rolling 0 -2.6 0 -2", "wait 1"));
		Assert.Contains("Rolling: position (0, -3)", game.Show("Rolling"));
		Assert.Contains("position (2.43, 0)", game.Show("next"));
		Assert.Contains("sound: Click\nscene: Scene_4", game.Play("tap next", "wait 1.1"));
	}

	[Fact]
	public void DoughDropsOnlyOnTheTrayAndRollingNeedsThePinOnAndBothBands()
	{
		Session game = Dough();
		// Dough dropped at (3, -2) goes back to (0, 1.17), and the board stays at scale 0.8.
		game.Play("drag Dough 3 -2", "wait 0.6");
		Assert.Contains("Dough: position (0, 1.17) scale (1, 1)", game.Show("Dough"));
		Assert.Contains("scale (0.8, 0.8)", game.Show("wood_bord"));
		// Strokes that reach only -2.55 do not finish, so the dough keeps its unrolled sprite and
		// next stays hidden.
		string early = game.Play("drag Dough 0 -2.3", "drag Rolling 0 -2.55 0 -2 0 -2.55 0 -2 0 -2.55 0 -2", "wait 1");
		Assert.DoesNotContain("Gud_job", early);
		Assert.Contains("scale (1.7, 1.7) rotation 0 sprite dough-before-rolling-1", game.Show("mix"));
		Assert.Contains("next: position (0, 0)", game.Show("next"));
		// Five points make four moves between -2.6 and -2.35, yet only two rolling sounds are
		// printed.
		string text = game.Play("drag Rolling 0 -2.6 0 -2.35 0 -2.6 0 -2.35 0 -2.6");
		Assert.Equal(2, Session.Count(text, "sound: Rolling_sound"));
	}
}
