// The start: does the engine's part for the menu scene. It builds the scene "Menu" as the editor's
// scene file would, runs Awake and Start, then takes each line of standard input as one button click
// ("MissionAchivement 3"), runs one frame and prints the active objects and the labels.
using System;
using UnityEngine;

public static class Program {
	static UILabel bestScore, player;

	static GameObject Panel(string name, bool active) {
		GameObject o = new GameObject(name);
		o.SetActive(active);
		return o;
	}
	static void Send(string method, object value, bool activeOnly) {
		foreach (GameObject o in GameObject.scene.ToArray())
			if (o.activeSelf || !activeOnly)
				o.SendMessage(method, value);
	}
	static string Shown() {
		string line = Application.loadedLevelName + ":";
		foreach (GameObject o in GameObject.scene)
			if (o.activeSelf)
				line += " " + o.name;
		return line + " | BestScore: " + bestScore.text + " | Player: " + player.text;
	}

	public static string Load(string interstitialUnitId) {
		Application.loadedLevelName = "Menu";
		GUIStart gui = new GameObject("GUIStart").AddComponent<GUIStart>();
		gui.GamePlay = Panel("GamePlay", false);
		gui.MainMenu = Panel("MainMenu", true);
		gui.BestScore = bestScore = new GameObject("BestScore").AddComponent<UILabel>();
		gui.storeObject = Panel("Store", true);
		gui.boatSelection = Panel("BoatSelection", false);
		gui.LoginPlease = Panel("LoginPlease", true);
		PlayServiceExample play = new GameObject("PlayService").AddComponent<PlayServiceExample>();
		play.LoginBtn = Panel("LoginBtn", true);
		play.LogOUTbTN = Panel("LogOUTbTN", true);
		play.Player = player = new GameObject("Player").AddComponent<UILabel>();
		new GameObject("Ads").AddComponent<AndroidAdMobBannerInterstitial>().InterstitialUnityId = interstitialUnitId;
		new GameObject("ShowADGAME").AddComponent<ShowADGAME>();
		Send("Awake", null, false);
		Send("Start", null, false);
		return Shown();
	}
	public static string Click(string line) {
		string[] words = line.Split(' ');
		Send(words[0], words.Length > 1 ? (object)int.Parse(words[1]) : null, false);
		Send("Update", null, true);
		return Shown();
	}
	// As the engine quits: the scene's objects first, then the singletons.
	public static void Quit() {
		GameObject.Destroy(GameObject.scene);
		GameObject.Destroy(GameObject.kept);
	}

	public static void Main(string[] args) {
		Console.WriteLine(Load(args.Length > 0 ? args[0] : ""));
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Click(line));
		Quit();
	}
}
