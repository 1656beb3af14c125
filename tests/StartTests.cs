/*
 * Each command prints its own lines. An unknown object, an unknown command or a command with
 * missing numbers gets a named error or usage line instead of failing.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void TypedCommandsPlayAndBadOnesAreNamed()
	{
		Session game = new Session();
		string text = game.Play("wait 1", "tap Play_Btn", "wait 2", "show mix_i_1", "tap nothing_here", "jump", "drag mix_i_1 1", "wait");
		Assert.Equal(new string[] {
			"sound: bg_sound",
			"sound: Click",
			"scene: Scene_2",
			"mix_i_1: position (1.47, 0) scale (1, 1) rotation 0 sprite none alpha 1",
			"no live object named nothing_here",
			"unknown command: jump",
			"usage: drag NAME X Y [X Y ...]",
			"usage: wait SECONDS" }, text.TrimEnd().Split('\n'));
	}
}
