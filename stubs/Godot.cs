// Stand-in for the Godot 3 C# API.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Godot;

public class ExportAttribute : Attribute;

public record Color(float r, float g, float b, float a);

public static class GD
{
	public static void Print(object what) => Console.WriteLine(what);
}

public static class Mathf
{
	public static float Round(float s) => MathF.Round(s);
}

public class Object
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	public object Get(string name) => GetType().GetField(name, Any).GetValue(this);
	public void Set(string name, object value) => GetType().GetField(name, Any).SetValue(this, value);
	public object Call(string method) => GetType().GetMethod(method, Any).Invoke(this, null);
}

public class SceneTree
{
	public static SceneTree Current;
	public Node Root = new();
	public bool Paused;
}

public class Node : Object
{
	public string Name;
	public List<Node> Children = new();

	public virtual void _Ready()
	{
	}

	public virtual void _Process(float delta)
	{
	}

	public void Frame(float delta)
	{
		_Process(delta);
		Children.ForEach(c => c.Frame(delta));
	}

	public void AddChild(Node child) => Children.Add(child);
	public void Free() => GetTree().Root.Children.Remove(this);
	public SceneTree GetTree() => SceneTree.Current;
	/// <summary>
	/// Only the last path segment is looked up, among direct children of the root or this node;
	/// Godot follows every segment.
	/// </summary>
	public Node GetNode(string path) => (path[0] == '/' ? GetTree().Root : this).FindNode(path.Split('/')[^1], false, false);
	/// <summary>
	/// Owned true always gives null here, and Godot's wildcard masks aren't matched.
	/// </summary>
	public Node FindNode(string name, bool recursive, bool owned = true) => owned ? null : Children.ConvertAll(c => c.Name == name ? c : recursive ? c.FindNode(name, true, false) : null).Find(n => n != null);
}

public class PackedScene(Func<Node> make)
{
	public Node Instance() => make();
}

public class Node2D : Node
{
	public (float, float) Position;
	public float Rotation;
	public (float, float) GlobalPosition => Position;
	public float GlobalRotation => Rotation;
}

public class RigidBody2D : Node2D;

public class Control : Node
{
	public bool Visible;
	public Color Modulate;
}

public class TextureButton : Control;

public class Label : Control
{
	public string Text;
}

public class AudioStreamPlayer : Node
{
	public bool Playing;

	public void Play()
	{
		Playing = true;
		GD.Print(Name);
	}
}

public class Timer : Node
{
	public float WaitTime, TimeLeft;
	public void Start() => TimeLeft = WaitTime;
	public override void _Process(float delta) => TimeLeft = Math.Max(0, TimeLeft - (GetTree().Paused ? 0 : delta));
}
