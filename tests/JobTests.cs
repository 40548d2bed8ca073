/*
 * Each test builds a fresh scene with Scene.start, drives it with the same text commands that
 * Program.execute takes, and then reads fields, components and captured console output off the
 * scene. Scene.pawnPoint reads a pawn's transform x, and GameScene places each board point at x
 * equal to its number, so the asserted pawn values are point numbers.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//one test a job of ../shared/JOBS.md, started from the example's commands
public class JobTests {
	[Fact]
	public void startGameFromMenu() {
		// Red and green get ComputerAi, so the flags are compared in GameScene.colours order:
		// yellow, red, blue, green.
		Scene.start("red", "green");
		string output= Scene.output(() => Program.execute("start"));
		Assert.False(Scene.gc.isGamePaused);
		Assert.Null(GameObject.Find("Menu"));
		Assert.Equal(new[] { false, true, false, true }, GameScene.colours.Select(c => Scene.player(c).isComputerAi));
		Assert.Contains("Interstitial ad ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY shown", output);
	}

	[Fact]
	public void rollTheDie() {
		Scene.start();
		DiceControl dc= Scene.find<DiceControl>("Dice");
		// This roll comes before start, and the die face must stay unset.
		Program.execute("roll");
		Assert.Null(dc.GetComponent<SpriteRenderer>().sprite);
		Program.execute("start");
		Program.execute("roll");
		Assert.InRange(dc.rollResult, 1, 6);
		Assert.Equal("dieWhite" + dc.rollResult, dc.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(dc.rollResult, Scene.gc.rollResult);
	}

	[Fact]
	public void movePawn() {
		Scene.start();
		Program.execute("start");
		// With a fixed roll of 6, yellow is the one to move, so the tap on red's pawn leaves it
		// home on -5 (red's first home point, -(1*4+0+1)), while yellow's second pawn reaches
		// yellow's start point 0.
		Scene.gc.setRoll(6);
		Program.execute("pawn red 1");
		Program.execute("pawn yellow 2");
		Assert.Equal(-5, Scene.pawnPoint("Red", 1));
		Assert.Equal(0, Scene.pawnPoint("Yellow", 2));
	}

	[Fact]
	public void beatOpponent() {
		Scene.start();
		Program.execute("start");
		Scene.player("Red").pawnsControl[0].position= 5;
		// Yellow's pawn on 3 with a roll of 2 lands on 5, where red's pawn stands, and red's pawn
		// must go back to -5 in both its position field and its transform.
		Scene.player("Yellow").pawnsControl[0].position= 3;
		Scene.gc.setRoll(2);
		Program.execute("pawn yellow 1");
		Assert.Equal(5, Scene.pawnPoint("Yellow", 1));
		Assert.Equal(-5, Scene.pawnPoint("Red", 1));
		Assert.Equal(-5, Scene.player("Red").pawnsControl[0].position);
	}

	[Fact]
	public void turnPassesWhenNoMoveIsPossible() {
		Scene.start();
		Program.execute("start");
		Assert.True(Scene.player("Yellow").isMyMove);
		Scene.gc.setRoll(3);
		// Yellow has every pawn home, so a 3 gives no move and one second of frames must pass the
		// turn to red.
		Program.execute("wait 1");
		Assert.False(Scene.player("Yellow").isMyMove);
		Assert.True(Scene.player("Red").isMyMove);
	}

	[Fact]
	public void computerPlayersPlayToTheEnd() {
		Scene.start("yellow", "red", "blue", "green");
		Program.execute("start");
		// At most 60 waits of 600 frames each; the loop stops as soon as isGameOver turns true.
		for(int i= 0; i < 60 && !Scene.gc.isGameOver; i++) {
			Program.execute("wait 10");
		}
		Assert.True(Scene.gc.endGamePanel.activeSelf);
		Assert.Equal(new[] { "BlueControl", "GreenControl", "RedControl", "YellowControl" }, Scene.gc.finishedOrder.OrderBy(n => n));
	}

	[Fact]
	public void finishAndGameOver() {
		Scene.start();
		Program.execute("start");
		foreach(string colour in new[] { "Red", "Blue", "Green" }) {
			Scene.player(colour).finishedGame= true;
			Scene.gc.finishGame(colour + "Control");
		}
		// Yellow's ending points are 100 to 103 and its maxPoint is 39, so the pawn on 39 with a 4
		// reaches 103 and fills the ending way after red, blue and green were entered in that
		// order.
		Scene.place("Yellow", 100, 101, 102, 39);
		Scene.gc.setRoll(4);
		Program.execute("pawn yellow 4");
		Assert.EndsWith("\norder: Red Blue Green Yellow", Program.view());
		Assert.Equal(Color.red, Scene.find<Text>("OrderText1").color);
	}

	[Fact]
	public void colourIndicatorShowsPlayerToMove() {
		Scene.start();
		Program.execute("start");
		Image indicator= Scene.find<Image>("ColorIndicator");
		Assert.Equal(Color.yellow, indicator.color);
		Scene.gc.setRoll(3);
		Program.execute("wait 1");
		Assert.Equal(Color.red, indicator.color);
	}

	[Fact]
	public void restartGivesFreshGame() {
		Scene.start();
		// Application.LoadLevel destroys every object not kept by DontDestroyOnLoad, so the same
		// single ads object after restart shows it was kept.
		GameObject ads= GameObject.Find("AdObject");
		Program.execute("start");
		Scene.gc.setRoll(6);
		Program.execute("pawn yellow 1");
		Program.execute("restart");
		Assert.Equal(-1, Scene.pawnPoint("Yellow", 1));
		// Restart builds a new GameControl, so it is looked up again instead of using Scene.gc.
		Assert.True(Scene.find<GameControl>("GameControl").isGamePaused);
		Assert.Same(ads, Assert.Single(GameObject.FindGameObjectsWithTag("ads")));
		Assert.Contains("Interstitial ad", Scene.output(() => Program.execute("start")));
	}

	[Fact]
	public void promotionBannerRotates() {
		Scene.start();
		Image image= Scene.find<Image>("PromotionBanner");
		// The banner sprites come from Resources.Load, which gives null when the png is missing
		// beside the test program, so these name checks need those files there.
		Program.execute("wait 5");
		Assert.Equal("promo2", image.sprite.name);
		Assert.Contains("Opening URL https://play.google.com/store/apps/details?id=com.example.promo2", Scene.output(() => Program.execute("promo")));
		Program.execute("wait 4");
		Assert.Equal("promo1", image.sprite.name);
		Assert.EndsWith("promo1", Scene.find<playStoreLink>("PromotionBanner").link);
	}

	[Fact]
	public void adsLoadAndInterstitialShows() {
		// Building the scene alone loads the banner, and the stub client shows a banner as soon as
		// it loads.
		Assert.Contains("Banner ad ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX shown at Bottom", Scene.output(() => Scene.start()));
		AdsScript ads= Scene.find<AdsScript>("AdObject");
		InterstitialAd shown= ads.interstitial;
		Assert.True(shown.IsLoaded());
		Assert.Contains("Interstitial ad ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY shown", Scene.output(ads.showInter));
		// The stub client's ShowInterstitial clears loaded, so a loaded interstitial afterwards
		// must be a new object.
		Assert.NotSame(shown, ads.interstitial);
		Assert.True(ads.interstitial.IsLoaded());
	}
}
