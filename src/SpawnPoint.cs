/*
 * Stores the next level name in Global, then replaces any existing car with a fresh instance of
 * Global's car scene, placed at this spawn point.
 */
using Godot;

public class SpawnPoint : Node2D
{
	[Export]
	private string nextlevel;

	private bool can = false;

	private RigidBody2D car;

	

	public override void _Ready()
	{
		GetNode("/root/Global").Set("next_level",nextlevel);

		Node other = GetTree().Root.FindNode("car",true,false);
		
		if(other !=null)
		{
			other.Free();
		}

		
		PackedScene carScene = (PackedScene)GetNode("/root/Global").Get("car");
		
		car = (RigidBody2D)carScene.Instance();
		GD.Print(car.Name);

		GetTree().Root.AddChild(car);
		// Set after AddChild from this node's global transform, because the car sits directly
		// under the root.
		car.Position = GlobalPosition;
		car.Rotation = GlobalRotation;
		
	}

	
}
