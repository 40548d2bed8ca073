/*
 * The start: does the engine's part on the engine stand-in. It registers the game's level and loads
 * it, then reads one command a line from standard input, runs the frames and prints the view.
 * Arguments: the colours played by the computer (yellow, red, blue, green).
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	const int framesPerSecond= 60;

	public static void Main(string[] args) {
		start(args);
		Console.WriteLine(view());
		string line;
		while((line= Console.ReadLine()) != null && line.Trim() != "quit") {
			if(execute(line)) {
				Console.WriteLine(view());
			}
		}
	}

	public static void start(string[] computers) {
		Engine.registerLevel("Game", () => GameScene.build(computers));
		Application.LoadLevel("Game");
		run(1);
	}

	//runs a command and the frames after it; false, with nothing changed, for a command it does not know
	public static bool execute(string line) {
		string[] words= line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command= string.Join(" ", words);
		GameObject tapped= words.Length == 3 && words[0] == "pawn" ? pawn(words[1], words[2]) : null;
		float seconds= 1;
		if(command == "start") {
			GameObject menu= GameObject.Find("Menu");
			if(menu) {
				menu.GetComponent<StartGame>().click();
			}
		}
		else if(command == "roll") {
			Engine.tap(GameObject.Find("Dice"));
		}
		else if(tapped) {
			Engine.tap(tapped);
		}
		else if(command == "restart") {
			GameObject.Find("RestartButton").GetComponent<resetScene>().click();
		}
		else if(command == "promo") {
			GameObject.Find("PromotionBanner").GetComponent<playStoreLink>().open();
		}
		else if(!(words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0)) {
			Console.WriteLine("Unknown command: " + command);
			return false;
		}
		run(seconds);
		return true;
	}

	static void run(float seconds) {
		for(int i= 0; i < Math.Round(seconds * framesPerSecond); i++) {
			Engine.runFrame(1f / framesPerSecond);
		}
	}

	static GameObject pawn(string colour, string number) {
		GameObject player= GameObject.Find(char.ToUpper(colour[0]) + colour.Substring(1).ToLower() + "Control");
		Transform pawn= player ? player.transform.Find("Pawn" + number) : null;
		return pawn ? pawn.gameObject : null;
	}

	//what the screen shows, read from the scene's objects
	public static string view() {
		StringBuilder view= new StringBuilder();
		foreach(string colour in GameScene.colours) {
			Transform player= GameObject.Find(colour + "Control").transform;
			view.Append(colour + ":");
			for(int i= 1; i <= 4; i++) {
				view.Append(" " + player.Find("Pawn" + i).position.x);
			}
			view.Append(" | ");
		}
		Sprite face= GameObject.Find("Dice").GetComponent<SpriteRenderer>().sprite;
		int move= Array.IndexOf(GameScene.playerColors, GameObject.Find("ColorIndicator").GetComponent<Image>().color);
		GameObject promo= GameObject.Find("PromotionBanner");
		view.Append("die: " + (face ? face.name : "-") + " | move: " + (move >= 0 ? GameScene.colours[move] : "-"));
		view.Append(" | promo: " + promo.GetComponent<Image>().sprite.name + " " + promo.GetComponent<playStoreLink>().link);
		GameObject panel= GameObject.Find("EndGamePanel");
		if(panel) {
			view.Append("\norder:");
			for(int i= 1; i <= 4; i++) {
				view.Append(" " + panel.transform.Find("OrderText" + i).GetComponent<Text>().text);
			}
		}
		return view.ToString();
	}
}
