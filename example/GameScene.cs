/*
 * Builds the game's scene in code, with the names that the scripts look up, as the editor's scene
 * would hold it: the board points, the four players with their pawns, the die, the turn loop with its
 * end panel, the colour indicator, the menu, the Restart button, the ad object and the promotion banner.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static class GameScene {
	public static readonly string[] colours= { "Yellow", "Red", "Blue", "Green" };
	public static readonly Color[] playerColors= { Color.yellow, Color.red, Color.blue, Color.green };

	//computers: the colours whose players carry ComputerAi
	public static void build(string[] computers) {
		for(int i= 0; i < 40; i++) {
			point(i);
		}
		for(int p= 0; p < 4; p++) {
			GameObject player= new GameObject(colours[p] + "Control");
			PlayerState ps= player.AddComponent<PlayerState>();
			ps.startPoint= p * 10;
			ps.maxPoint= (p * 10 + 39) % 40;
			ps.startingPoints= new int[4];
			ps.endingPoints= new int[4];
			ps.playerColor= playerColors[p];
			for(int i= 0; i < 4; i++) {
				ps.startingPoints[i]= point(-(p * 4 + i + 1));
				ps.endingPoints[i]= point(100 + p * 4 + i);
				GameObject pawn= new GameObject("Pawn" + (i + 1));
				pawn.transform.parent= player.transform;
				pawn.AddComponent<PawnControl>();
			}
			if(Array.Exists(computers, c => c.Equals(colours[p], StringComparison.OrdinalIgnoreCase))) {
				player.AddComponent<ComputerAi>();
			}
		}

		GameObject dice= new GameObject("Dice");
		dice.AddComponent<SpriteRenderer>();
		dice.AddComponent<DiceControl>();

		GameControl gc= new GameObject("GameControl").AddComponent<GameControl>();
		gc.endGamePanel= new GameObject("EndGamePanel");
		for(int i= 0; i < 4; i++) {
			GameObject order= new GameObject("OrderText" + (i + 1));
			order.transform.parent= gc.endGamePanel.transform;
			order.AddComponent<Text>();
			order.AddComponent<setOrderText>().position= i;
		}
		gc.endGamePanel.SetActive(false);

		GameObject indicator= new GameObject("ColorIndicator");
		indicator.AddComponent<Image>();
		indicator.AddComponent<ColorChanger>();

		GameObject menu= new GameObject("Menu");
		StartGame startGame= menu.AddComponent<StartGame>();
		startGame.gc= gc;
		startGame.menu= menu;

		new GameObject("RestartButton").AddComponent<resetScene>();

		GameObject ads= new GameObject("AdObject");
		ads.tag= "ads";
		ads.AddComponent<Ads>();
		ads.AddComponent<AdsScript>();

		GameObject promo= new GameObject("PromotionBanner");
		Image image= promo.AddComponent<Image>();
		promo.AddComponent<GoogleAnalytics>();
		playStoreLink link= promo.AddComponent<playStoreLink>();
		link.links= new string[] { "https://play.google.com/store/apps/details?id=com.example.promo1", "https://play.google.com/store/apps/details?id=com.example.promo2" };
		link.images= new Sprite[] { Resources.Load<Sprite>("PNG/Promo/promo1"), Resources.Load<Sprite>("PNG/Promo/promo2") };
		link.link= link.links[0];
		image.sprite= link.images[0];
	}

	//a board point named by its number, placed at x = number
	static int point(int number) {
		new GameObject(number.ToString()).transform.position= new Vector3(number, 0, 0);
		return number;
	}
}
