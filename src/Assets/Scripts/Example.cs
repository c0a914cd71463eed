/*
 * Demonstrates the Umeng API. Start begins analytics with logging on, and two fixed-position
 * buttons send level-start and level-finish events for one level name.
 */
using UnityEngine;

using Umeng;

public class Example : MonoBehaviour 
{
	// Use this for initialization
	void Start() 
	{
		Umeng.Analytics.StartWithAppKeyAndChannelId("app key", "App Store");
		Umeng.Analytics.SetLogEnabled(true);
	}
	
	void OnGUI()
	{
		Rect rect = new Rect(150,100,500,100);
		if(GUI.Button(rect, "StartLevel"))
		{
			GA.StartLevel("your level name");
		}
		
		Rect rect2 = new Rect(150,300,500,100);
		if(GUI.Button(rect2, "FinishLevel"))
		{
			GA.FinishLevel("your level name");
		}
	}
}
