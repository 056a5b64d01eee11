using System.Linq;
using Godot;
using Xunit;

public class GameTests
{
	[Fact]
	public void SecondSpawnPointLeavesOneCarAtItsPlace()
	{
		Node root = Program.Load(12).GetTree().Root;
		SpawnPoint spawn = new SpawnPoint { Position = new Vector2(5, 7) };
		spawn.Set("nextlevel", "level3");
		root.AddChild(spawn);
		spawn._Ready();
		Assert.Equal(new Vector2(5, 7), ((Node2D)root.Children.Single(c => c.Name == "car")).Position);
		Assert.Equal("level3", root.GetNode("Global").Get("next_level"));
	}

	[Fact]
	public void CountdownRoundsAndWarnsAtTenSeconds()
	{
		ingameui ui = Program.Load(10.6f);
		ui.GetTree().Root.Frame(1);
		Assert.False(((AudioStreamPlayer)ui.GetNode("Time_running_out")).Playing);
		ui.GetTree().Root.Frame(1);
		Assert.Equal("10", ((Label)ui.GetNode("timeui")).Text);
		Assert.True(((AudioStreamPlayer)ui.GetNode("Time_running_out")).Playing);
	}

	[Fact]
	public void ReleasingPauseShowsPauseSceneAndClicks()
	{
		ingameui ui = Program.Load(12);
		ui._on_pausebutton_button_up();
		ui.GetTree().Root.Frame(1);
		Assert.True(ui.GetTree().Paused);
		Assert.Equal("pause", ui.Children.Last().Name);
		Assert.True(((AudioStreamPlayer)ui.GetNode("/root/SoundManager")).Playing);
	}

	[Fact]
	public void TimeoutShowsLoseSceneUnlessWon()
	{
		ingameui ui = Program.Load(12);
		ui._on_Timer_timeout();
		Assert.True(ui.GetTree().Paused);
		Assert.Equal("lose", ui.Children.Last().Name);
		ui = Program.Load(12);
		((Global)ui.GetNode("/root/Global")).have_won = true;
		ui.GetTree().Root.Frame(1);
		ui._on_Timer_timeout();
		Assert.False(ui.GetTree().Paused);
		Assert.DoesNotContain(ui.Children, c => c.Name == "lose");
	}
}
