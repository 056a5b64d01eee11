// Stand-in for the engine: runs the level.
using Godot;

static class Program
{
	public static ingameui Load(float duration)
	{
		SpawnPoint spawn = new() { Position = (64, 128) };
		ingameui ui = new() { Children = { new AudioStreamPlayer { Name = "Time_running_out" }, new TextureButton { Name = "pausebutton" }, new Timer { Name = "timermain" }, new Label { Name = "timeui" } } };
		SceneTree.Current = new() { Root = { Children = { new Global { Name = "Global", car = new PackedScene(() => new RigidBody2D { Name = "car" }) }, new SoundManager { Name = "SoundManager" }, spawn, ui } } };
		spawn.Set("nextlevel", "level2");
		ui.Set("duration", duration);
		ui.Set("pausescene", new PackedScene(() => new Node { Name = "pause" }));
		ui.Set("losescene", new PackedScene(() => new Node { Name = "lose" }));
		// Godot calls _Ready itself as nodes enter the tree; here it is called by hand, spawn
		// before ui as in child order.
		spawn._Ready();
		ui._Ready();
		return ui;
	}

	static void Main(string[] args)
	{
		ingameui ui = Load(float.Parse(args[0]));
		GD.Print($"{ui.GetNode("/root/car").Get("Position")} {ui.GetNode("/root/Global").Get("next_level")}");
		ui._on_pausebutton_button_down();
		ui._on_pausebutton_button_up();
		GD.Print(ui.Children[^1].Name);
		ui.GetTree().Paused = false;
		while (((Timer)ui.GetNode("timermain")).TimeLeft > 0)
		{
			ui.GetTree().Root.Frame(1);
			GD.Print(ui.GetNode("timeui").Get("Text"));
		}
		ui.Call("_on_Time_running_out_finished");
		ui._on_Timer_timeout();
		GD.Print(ui.Children[^1].Name);
	}
}
