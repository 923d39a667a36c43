// Stand-in for the Unity engine, which can't be had here: only the members that the scripts and
// example/ call, and a Scene that runs frames as the engine does. No renderer, physics or input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () => FormattableString.Invariant ($"({x}, {y}, {z})");
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class Sprite : Object {
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) => gameObject.scene.Resume (this, routine);
		public void StopAllCoroutines () => gameObject.scene.waiting.RemoveAll (w => w.owner == this);
	}

	public class GameObject : Object {
		internal readonly Scene scene;
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;

		internal GameObject (string name, Scene scene) { this.name = name; this.scene = scene; }

		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		/// <summary>Calls the method of that name, private ones too, on each script of the object.</summary>
		public void SendMessage (string methodName) {
			foreach (var script in components.OfType<MonoBehaviour> ().ToList ())
				Scene.Call (script, methodName);
		}
	}

	/// <summary>What the engine does for the scripts: one scene's objects, its clock and its frames.</summary>
	public class Scene {
		readonly List<GameObject> objects = new List<GameObject> ();
		internal readonly List<(decimal wake, MonoBehaviour owner, IEnumerator routine)> waiting = new List<(decimal, MonoBehaviour, IEnumerator)> ();
		decimal time;
		public IReadOnlyList<GameObject> gameObjects => objects;

		public GameObject Create (string name) {
			var created = new GameObject (name, this);
			objects.Add (created);
			return created;
		}

		/// <summary>Lets the seconds pass, calls every Start not yet run, then every Update, then
		/// resumes each coroutine whose WaitForSeconds is over.</summary>
		public void Frame (decimal seconds) {
			time += seconds;
			var scripts = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (var script in scripts.Where (s => !s.started).ToList ()) {
				script.started = true;
				Call (script, "Start");
			}
			foreach (var script in scripts)
				Call (script, "Update");
			var due = waiting.Where (w => w.wake <= time).ToList ();
			waiting.RemoveAll (w => w.wake <= time);
			foreach (var w in due)
				Resume (w.owner, w.routine);
		}

		internal void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ())
				waiting.Add ((time + (decimal)((WaitForSeconds)routine.Current).seconds, owner, routine));
		}

		internal static void Call (MonoBehaviour script, string method) =>
			script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, null);
	}
}
