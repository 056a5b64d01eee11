using Godot;

public class SpawnPoint : Node2D
{
	[Export]
	private string nextlevel;

	private bool can = false;

	private RigidBody2D i;

	

	public override void _Ready()
	{
		GetNode("/root/Global").Set("next_level",nextlevel);

		Node other = GetTree().Root.FindNode("car",true);
		
		if(other !=null)
		{
			// Any car already in the tree is removed first, so only one car exists after a level
			// loads.
			other.Free();
		}

		
		PackedScene carGo = (PackedScene)GetNode("/root/Global").Get("car");
		
		i = (RigidBody2D)(carGo.Instance());
		GD.Print(i.Name);

		GetTree().Root.AddChild(i);
		// Position and rotation are set after AddChild, so the car starts at this point's global
		// transform.
		i.Position = GlobalPosition;
		i.Rotation = GlobalRotation;
		
	}

	
}
