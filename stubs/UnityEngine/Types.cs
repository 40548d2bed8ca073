/*
 * Stand-in for the Unity engine (not the engine itself): the value types, assets, random numbers,
 * frame time, resources and application calls that the scripts in src/ use.
 */
using System;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x= x;
			this.y= y;
			this.z= z;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r= r;
			this.g= g;
			this.b= b;
			this.a= a;
		}

		public static Color yellow { get { return new Color(1, 1, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public static class Random {
		static System.Random generator= new System.Random();

		//the maximum is excluded
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}

	public static class Time {
		//the length of the current frame in seconds
		public static float deltaTime;
	}

	public static class Resources {
		//the asset of the file Resources/<path>.png beside the program, null when there is none
		public static T Load<T>(string path) where T : Object, new() {
			if(!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"))) {
				return null;
			}
			return new T { name= Path.GetFileName(path) };
		}
	}

	public static class Application {
		public static string loadedLevelName;

		//there is no browser: the URL is only told
		public static void OpenURL(string url) {
			Console.WriteLine("Opening URL " + url);
		}

		//destroys every object but those kept by DontDestroyOnLoad, then builds the level again
		public static void LoadLevel(string name) {
			foreach(GameObject obj in Engine.objects.Where(o => !o.keptOnLoad).ToList()) {
				Object.Destroy(obj);
			}
			loadedLevelName= name;
			Engine.levels[name]();
		}
	}
}
