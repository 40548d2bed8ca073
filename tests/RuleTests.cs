/*
 * MoveRules calls PlayerState.movePawn directly on hand-placed pawns, while TurnRules starts the
 * game and drives GameControl's turn loop through Program.execute. xUnit makes a new instance for
 * each test, so each constructor gives every test a new scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

//the moves that PlayerState allows
public class MoveRules {
	public MoveRules() {
		Scene.start();
	}

	//puts the colour's first pawns on the points given, moves the pawn on from with the roll and gives the pawns' points
	static int[] move(string colour, int roll, int from, params int[] points) {
		// Only the first points.Length pawns are placed; the others keep the points left by
		// earlier calls in the same test, so the call with no points after {38, 101, 5, 7} moves
		// from those.
		PlayerState ps= Scene.place(colour, points);
		// Both flags are set by hand so movePawn sees a rolled turn without the die or the turn
		// loop.
		ps.isMyMove= ps.wasRolled= true;
		Scene.gc.rollResult= roll;
		ps.movePawn(from);
		return ps.pawnsControl.Select(p => p.position).ToArray();
	}

	[Fact]
	public void aSixLeavesHomeOntoAFreeStartPoint() {
		// A 5 leaves the pawn home, a 6 moves the pawn on -1 to start point 0, and the next 6
		// leaves the pawn on -2 home because 0 is already taken.
		Assert.Equal(new[] { -1, -2, -3, -4 }, move("Yellow", 5, -1));
		Assert.Equal(new[] { 0, -2, -3, -4 }, move("Yellow", 6, -1));
		Assert.Equal(new[] { 0, -2, -3, -4 }, move("Yellow", 6, -2));
	}

	[Fact]
	public void redBlueAndGreenGoRoundPastPointZeroThenIntoTheirEndingWay() {
		// Red's maxPoint is (10+39)%40 = 9: 38+4 wraps to 2, 2+6 gives 8, and 8+3 = 11 goes two
		// past 9 into red's ending points 104 to 107, landing on 105.
		Assert.Equal(2, move("Red", 4, 38, 38)[0]);
		Assert.Equal(8, move("Red", 6, 2)[0]);
		Assert.Equal(105, move("Red", 3, 8)[0]);
		// Blue's maxPoint is 19: 36+4 wraps to 0 and 13+6 stops on 19; green's is 29, so 39+6
		// wraps to 5.
		Assert.Equal(0, move("Blue", 4, 36, 36)[0]);
		Assert.Equal(19, move("Blue", 6, 13, 13)[0]);
		Assert.Equal(5, move("Green", 6, 39, 39)[0]);
	}

	[Fact]
	public void endingWayTakesNoOvershootNorOwnPawn() {
		// Yellow's maxPoint is 39 and its ending points 100 to 103: 38+3 hits its own pawn on 101,
		// 38+6 overshoots 103, 5+2 hits its own pawn on 7 and 101+3 overshoots, so nothing moves.
		int[] points= { 38, 101, 5, 7 };
		Assert.Equal(points, move("Yellow", 3, 38, points));
		Assert.Equal(points, move("Yellow", 6, 38, points));
		Assert.Equal(points, move("Yellow", 2, 5, points));
		Assert.Equal(points, move("Yellow", 3, 101, points));
		Assert.Equal(new[] { 100, 101, 5, 7 }, move("Yellow", 2, 38));
		Assert.Equal(new[] { 100, 103, 5, 7 }, move("Yellow", 2, 101));
	}
}

//the turn loop of GameControl
public class TurnRules {
	public TurnRules() {
		Scene.start();
		Program.execute("start");
	}

	[Fact]
	public void aSixKeepsTheTurnAndAnotherRollPassesIt() {
		// A 6 keeps yellow on the move with wasRolled cleared; the next 3 moves the same pawn from
		// 0 to 3 and passes the turn to red.
		Scene.gc.setRoll(6);
		Program.execute("pawn yellow 1");
		Assert.True(Scene.player("Yellow").isMyMove);
		Assert.False(Scene.player("Yellow").wasRolled);
		Scene.gc.setRoll(3);
		Program.execute("pawn yellow 1");
		Assert.Equal(3, Scene.pawnPoint("Yellow", 1));
		Assert.True(Scene.player("Red").isMyMove);
	}

	[Fact]
	public void finishedAndInactivePlayersAreSkippedWhileOneIsLeft() {
		// Red is switched off and blue finished, so the turn goes from yellow to green; once green
		// is finished too, yellow is the only one left and keeps the turn while the game goes on.
		Scene.player("Blue").finishedGame= true;
		GameObject.Find("RedControl").SetActive(false);
		Scene.gc.setRoll(3);
		Program.execute("wait 1");
		Assert.True(Scene.player("Green").isMyMove);
		Scene.player("Green").finishedGame= true;
		Scene.gc.setRoll(3);
		Program.execute("wait 1");
		Assert.False(Scene.gc.isGameOver);
		Assert.True(Scene.player("Yellow").isMyMove);
	}

	//with green's object switched off GameControl finds three players and its last slot stays empty
	[Fact]
	public void anEmptySlotIsSkippedToTheEnd() {
		// The level under Game is replaced for this test only; later tests get the normal scene
		// again because Program.start registers the level anew.
		Engine.registerLevel("Game", () => { GameScene.build(new[] { "yellow", "red", "blue" }); GameObject.Find("GreenControl").SetActive(false); });
		Program.execute("restart");
		GameControl gc= Scene.find<GameControl>("GameControl");
		Program.execute("start");
		for(int i= 0; i < 60 && !gc.isGameOver; i++) {
			Program.execute("wait 10");
		}
		Assert.True(gc.endGamePanel.activeSelf);
		Assert.Equal("", gc.finishedOrder[3]);
		Assert.Equal(new[] { "BlueControl", "RedControl", "YellowControl" }, gc.finishedOrder.Take(3).OrderBy(n => n));
	}

	[Fact]
	public void speedsUpOnceNoHumanIsLeft() {
		// Yellow is the only human, so marking it finished must drop the die's deltaTime from 0.05
		// to 0.001 within a second of frames.
		Scene.start("red", "blue", "green");
		Program.execute("start");
		DiceControl dc= Scene.find<DiceControl>("Dice");
		Assert.Equal(0.05f, dc.deltaTime);
		Scene.player("Yellow").finishedGame= true;
		Program.execute("wait 1");
		Assert.Equal(0.001f, dc.deltaTime);
	}

	[Fact]
	public void biasedRollForAHumanWithAllPawnsHomeForOneRollOnly() {
		DiceControl dc= Scene.find<DiceControl>("Dice");
		// The biased roll is due at the start, while yellow has every pawn home, and must be gone
		// after one roll.
		Assert.True(dc.shouldCheat);
		Scene.player("Red").pawnsControl[0].position= 15;
		Program.execute("roll");
		Assert.False(dc.shouldCheat);
	}

	[Fact]
	public void finishingOrderTakesEachPlayerOnceByPlace() {
		Scene.gc.finishGame("RedControl");
		Scene.place("Yellow", 100, 101, 102, 39);
		Scene.gc.setRoll(4);
		Program.execute("pawn yellow 4");
		// The second tap on a finished yellow must not add yellow again, so each name appears once
		// and places not reached stay as empty strings.
		Program.execute("pawn yellow 1");
		Assert.Equal(new[] { "RedControl", "YellowControl", "", "" }, Scene.gc.finishedOrder);
	}
}
