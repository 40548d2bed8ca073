/*
 * Stand-in for the Unity engine (not the engine itself): the scene's objects, their components and
 * the lookups that the scripts in src/ call.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		internal bool keptOnLoad;

		internal virtual bool alive() {
			return !destroyed;
		}

		//false for null or a destroyed object
		public static implicit operator bool(Object obj) {
			return obj is not null && obj.alive();
		}

		/// <summary>
		/// Takes effect at once in this stub, unlike Unity, which destroys the object after the
		/// current frame's updates.
		/// </summary>
		public static void Destroy(Object obj) {
			obj.destroyed= true;
			Engine.objects.Remove(obj as GameObject);
		}

		public static void DontDestroyOnLoad(Object obj) {
			obj.keptOnLoad= true;
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal List<Component> components= new List<Component>();

		public GameObject(string name) {
			this.name= name;
			transform= AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		//active when the object and all its parents are
		internal bool activeInHierarchy() {
			return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy());
		}

		public void SetActive(bool value) {
			activeSelf= value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component= new T();
			component.gameObject= this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy());
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy()).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		internal override bool alive() {
			return gameObject.alive();
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		Transform parentTransform;
		List<Transform> children= new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform= value;
				value.children.Add(this);
			}
		}

		/// <summary>
		/// Matches only a direct child's exact name here, unlike Unity, which also takes a path
		/// such as a/b.
		/// </summary>
		public Transform Find(string name) {
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}
	}
}
