using System;
using System.IO;
using Privedex.Constant;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the game through the host on a fresh data folder.
public abstract class GameTest : IDisposable
{
	protected readonly string data = Path.Combine (Path.GetTempPath (), "game-test-" + Guid.NewGuid ().ToString ("N"));

	protected GameTest ()
	{
		Debug.output = TextWriter.Null;
	}

	protected MyEnvironment env { get { return MyEnvironment.GetInstance (); } }

	// A start of the game at the scene, then a few frames for Start and the first Updates.
	protected void Launch (string scene = "Main")
	{
		Host.Launch (data, scene);
		Host.Frames (3);
	}

	protected void Click (string path)
	{
		Assert.True (Host.Click (path), "no button " + path);
	}

	protected string Text (string path)
	{
		return Host.Find (path).GetComponent<UILabel> ().text;
	}

	// The engine logs a script's exception and goes on, so a test fails on any it logged.
	public void Dispose ()
	{
		if (Directory.Exists (data))
			Directory.Delete (data, true);
		Assert.Empty (Engine.errors);
	}
}
