/*
 * Runs the level HUD: it starts a countdown of the exported duration and shows the rounded seconds
 * each frame. On timeout it pauses the tree and adds the lose scene, unless Global reports a win.
 * The pause button dims while held; on release it sends a click to SoundManager and opens the
 * pause scene.
 */
using Godot;

public class ingameui : Control
{
	[Export]
	private PackedScene pausescene;
	[Export]
	private PackedScene losescene;
	[Export]
	private PackedScene audio;
	private TextureButton button;
	[Export]
	private float duration;

	private bool play_once = true;

	private Timer timer;
	private Label timetext;
	private Node spawnscene;
	private AudioStreamPlayer sound_time;

	private bool havewon;
	

	public override void _Ready()
	{
		sound_time = (AudioStreamPlayer)GetNode("Time_running_out");
		button = (TextureButton)GetNode("pausebutton");
		timer = (Timer)GetNode("timermain");
		timetext = (Label)GetNode("timeui");
		timer.WaitTime=duration;
		timer.Start();
	}

	public override void _Process(float delta)
	{

		havewon = (bool)GetNode("/root/Global").Get("have_won");



		// play_once starts the warning only once at ten seconds; after that, the finished handler
		// restarts it each time it ends.
		if(timer.TimeLeft <= 10 && play_once)
		{
			play_once = false;
			sound_time.Play();
		}

		
		timetext.Text = Mathf.Round(timer.TimeLeft).ToString();
		

		// Brings the button back after unpausing, since pause() hides it.
		if (!GetTree().Paused)
		{
			button.Visible = true;
		}
	}

	

	public void _on_pausebutton_button_up() {
		pause();
	}
	public void _on_pausebutton_button_down() {
		button.Modulate = new Color(0.5f,0.5f,0.5f,1);
	}

	public void _on_Timer_timeout() {
		// havewon is re-read from Global every frame, so a win recorded before expiry suppresses
		// the lose screen.
		if(!havewon)
		{
			GetTree().Paused = true;
			AddChild(losescene.Instance());
		}
	}

	public void pause()
	{
		
		
		clickSound();

		button.Modulate = new Color(1,1,1,1);
		button.Visible = false;
		spawnscene = pausescene.Instance();
		AddChild(spawnscene);
		GetTree().Paused = true;
	}

	private void clickSound(){
		GetNode("/root/SoundManager").Set("click_sound",true);
	}

	private void _on_Time_running_out_finished()
	{

		sound_time.Play();
	}
}
