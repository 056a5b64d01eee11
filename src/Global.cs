/*
 * Node whose fields other code reads and writes through the path /root/Global.
 */
using Godot;

public class Global : Node
{
	public PackedScene car;
	public string next_level;
	public bool have_won;
}
