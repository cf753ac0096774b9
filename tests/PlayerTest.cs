using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new run of the player's scene, with what the game prints captured.
public abstract class PlayerTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected PlayerTest()
	{
		Console.SetOut(output);
		Player.Start();
	}

	public void Dispose() => Console.SetOut(console);

	protected string Output => output.ToString();

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands) Player.Run(command);
	}

	// Shows what the stages before it would have shown.
	protected static void Open(params string[] paths)
	{
		foreach (var path in paths) Find(path).SetActive(true);
		Engine.Frame();
	}

	protected static void Home()
	{
		Open("final", "final/bar");
		Run("click final/bar/home");
	}

	// The product id that billing was last asked for.
	protected string Requested() => Regex.Matches(Output, @"purchase requested: (\S+)").Last().Groups[1].Value;

	protected static GameObject Find(string path) => Player.Find(path);
	protected static T Get<T>(string path) => Find(path).GetComponent<T>();
	protected static bool Shown(string path) => Find(path).activeInHierarchy;
	protected static float Alpha(string path) => Get<UITexture>(path).alpha;
	protected static string Texture(string path) => Get<UITexture>(path).mainTexture?.name;
	protected static bool Touchable(string path) => Find(path).collider.enabled;
}
