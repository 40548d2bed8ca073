/*
 * Stand-in for the Unity engine's own side (not the engine itself): the loaded scene's objects, the
 * levels that can be loaded, and the frames and taps that the example drives. A behaviour gets Start
 * once before its first Update, Update once a frame and OnMouseDown on a tap, only while its object
 * and the object's parents are active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> objects= new List<GameObject>();
		internal static Dictionary<string, Action> levels= new Dictionary<string, Action>();

		//the code that builds a level's scene, run by Application.LoadLevel
		public static void registerLevel(string name, Action build) {
			levels[name]= build;
		}

		public static void runFrame(float seconds) {
			Time.deltaTime= seconds;
			foreach(MonoBehaviour b in behaviours()) {
				if(!b.started && running(b)) {
					b.started= true;
					call(b, "Start");
				}
			}
			foreach(MonoBehaviour b in behaviours()) {
				if(b.started && running(b)) {
					call(b, "Update");
				}
			}
		}

		public static void tap(GameObject obj) {
			foreach(MonoBehaviour b in obj.components.OfType<MonoBehaviour>().ToList()) {
				if(running(b)) {
					call(b, "OnMouseDown");
				}
			}
		}

		static List<MonoBehaviour> behaviours() {
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool running(MonoBehaviour b) {
			return b && b.gameObject.activeInHierarchy();
		}

		static void call(MonoBehaviour b, string method) {
			MethodInfo m= b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m != null) {
				m.CreateDelegate<Action>(b)();
			}
		}
	}
}
