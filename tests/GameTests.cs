/*
 * Checks spawning, the countdown display, pausing and timeout against a level built by
 * Program.Load.
 */
using Xunit;

public class GameTests
{
	/// <summary>
	/// xUnit makes a new class instance per test, so each test starts from a freshly loaded level.
	/// </summary>
	ingameui ui = Program.Load(9.6f);

	[Fact]
	public void SpawnLeavesOneCarAtItsPlace()
	{
		// Index 2 is the spawn point; calling its _Ready a second time must still leave exactly
		// one car.
		ui.GetTree().Root.Children[2]._Ready();
		Assert.Equal((64f, 128f), Assert.Single(ui.GetTree().Root.Children, c => c.Name == "car").Get("Position"));
		Assert.Equal("level2", ui.GetNode("/root/Global").Get("next_level"));
	}

	[Fact]
	public void CountdownRoundsAndWarns()
	{
		ui._Process(1);
		Assert.Equal(("10", true), (ui.GetNode("timeui").Get("Text"), ui.GetNode("Time_running_out").Get("Playing")));
	}

	[Fact]
	public void PauseShowsSceneAndClicks()
	{
		ui._on_pausebutton_button_up();
		// One frame is needed before SoundManager reports Playing, since it plays only from its
		// _Process.
		ui.GetTree().Root.Frame(1);
		Assert.Equal((true, "pause", true), (ui.GetTree().Paused, ui.Children[^1].Name, ui.GetNode("/root/SoundManager").Get("Playing")));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TimeoutLosesUnlessWon(bool won)
	{
		ui.GetNode("/root/Global").Set("have_won", won);
		ui._Process(1);
		ui._on_Timer_timeout();
		Assert.Equal((!won, !won), (ui.GetTree().Paused, ui.Children[^1].Name == "lose"));
	}
}
