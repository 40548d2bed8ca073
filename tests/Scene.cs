using System;
using System.IO;
using UnityEngine;
using Xunit;

//the engine stand-in holds one scene, so tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//a fresh scene as the example builds it, and what the tests read off it
static class Scene {
	public static GameControl gc;

	public static void start(params string[] computers) {
		foreach(GameObject kept in GameObject.FindGameObjectsWithTag("ads")) {
			UnityEngine.Object.Destroy(kept);
		}
		Program.start(computers);
		gc= find<GameControl>("GameControl");
	}

	public static T find<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static PlayerState player(string colour) {
		return find<PlayerState>(colour + "Control");
	}

	//puts the colour's first pawns on the points given
	public static PlayerState place(string colour, params int[] points) {
		PlayerState ps= player(colour);
		for(int i= 0; i < points.Length; i++) {
			ps.pawnsControl[i].position= points[i];
		}
		return ps;
	}

	public static float pawnPoint(string colour, int pawn) {
		return GameObject.Find(colour + "Control").transform.Find("Pawn" + pawn).position.x;
	}

	//what the action prints on standard output
	public static string output(Action action) {
		TextWriter console= Console.Out;
		StringWriter written= new StringWriter();
		Console.SetOut(written);
		try {
			action();
		}
		finally {
			Console.SetOut(console);
		}
		return written.ToString();
	}
}
