/*
 * Turns a set click_sound into one Play call on the next _Process, then clears the flag.
 */
using Godot;

public class SoundManager : AudioStreamPlayer
{
	public bool click_sound;

	public override void _Process(float delta)
	{
		if (click_sound)
		{
			click_sound = false;
			Play();
		}
	}
}
