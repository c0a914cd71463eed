using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a new app on a new device, then plays scenes through the player.
public abstract class GameTest {
	protected static StringWriter output;

	protected GameTest()
	{
		// Kept objects are destroyed too. A destroyed AudionManger compares equal to null, so its
		// next use builds a new one.
		foreach(GameObject go in GameObject.all.ToList()) Object.Destroy(go);
		PlayerPrefs.DeleteAll();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.systemLanguage = SystemLanguage.English;
		AudionManger.soundOff = AudionManger.musiceOff = false;
		// The config request goes to the local machine, so no test reaches an outside server.
		ZyManager.configURL = "http://127.0.0.1:9/";
		// Private statics are reset by reflection; if these fields are renamed, every test fails
		// while it is being set up.
		typeof(GarageUI).GetField("carNumber", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		typeof(ZyManager).GetField("isWindowPoped", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
	}

	// From here on, what the game writes out goes to output.
	protected static void Listen()
	{
		output = new StringWriter();
		// This replaces console output for the whole process; each Listen starts an empty record.
		Console.SetOut(output);
	}

	// Loads the scene anew, then runs the player's commands; returns what was written out.
	protected static string Play(string scene, params string[] commands)
	{
		Listen();
		// Clearing the scene makes LoadAsked rebuild even when the same scene is asked for again.
		Player.scene = null;
		Application.LoadLevel(scene);
		Player.LoadAsked();
		foreach(string command in commands) Player.Command(command);
		return output.ToString();
	}

	// The text of the shown label of that name, or null.
	protected static string Label(string name)
	{
		return Player.Shown<UILabel>().FirstOrDefault(l => l.name == name)?.text;
	}
}
