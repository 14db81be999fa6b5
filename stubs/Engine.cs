// Stand-in for the Unity engine (not Unity itself): time, screen and application, and the frame loop
// that calls the scripts' messages as Unity does. There are no scenes on disk: the host builds them in
// code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public static class Time {
		public static float time;
		public static float deltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 640;
		public static int height = 1136;
	}

	public static class Application {
		public static string persistentDataPath = Directory.CreateTempSubdirectory("persistent").FullName;

		public static void LoadLevelAdditiveAsync(int index) => Console.WriteLine("[Application] level " + index + " asked for; there are no scenes here");
	}

	public static class Engine {
		internal static List<GameObject> scene = new List<GameObject>();
		static bool playing;

		// Plays one frame: Awake once, Start once before the first update, then FixedUpdate, the physics
		// step, Update and LateUpdate, for each live component of an active object.
		public static void Frame() {
			playing = true;
			List<Component> all = new List<Component>();
			foreach (GameObject go in scene.ToArray())
				if (go.active)
					all.AddRange(go.components);
			foreach (Component c in all)
				Awake(c);
			foreach (Component c in all)
				if (c is MonoBehaviour b && Live(b) && !b.started) {
					b.started = true;
					Call(b, "Start");
				}
			Run(all, "FixedUpdate");
			foreach (Component c in all)
				if (c is Rigidbody body && Live(body))
					body.Step();
			Run(all, "Update");
			Run(all, "LateUpdate");
			Time.time += Time.deltaTime;
		}

		// A scene loads: what the host builds from here on wakes in the next frame, as a loaded scene's
		// objects do. Unless it loads additively, every object leaves but those kept by DontDestroyOnLoad.
		public static void LoadScene(bool additive) {
			playing = false;
			foreach (GameObject go in scene.ToArray())
				if (!additive && !go.persistent)
					Object.Destroy(go);
		}

		// An empty scene at time 0 on a phone's screen, with a new empty data folder.
		public static void Reset() {
			playing = false;
			foreach (GameObject go in scene.ToArray())
				Object.Destroy(go);
			Time.time = 0f;
			Screen.width = 640;
			Screen.height = 1136;
			Application.persistentDataPath = Directory.CreateTempSubdirectory("persistent").FullName;
		}

		// Keeps a made-up prefab out of the scene, as Unity keeps a prefab asset.
		public static GameObject Prefab(GameObject go) {
			scene.Remove(go);
			foreach (Transform child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		internal static void Added(Component c) {
			if (playing && c.gameObject.active && scene.Contains(c.gameObject))
				Awake(c);
		}

		static bool Live(Component c) => c != null && c.gameObject.active;

		static void Awake(Component c) {
			if (c is MonoBehaviour b && Live(b) && !b.awoken) {
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		static void Run(List<Component> all, string message) {
			foreach (Component c in all)
				if (c is MonoBehaviour && Live(c))
					Call(c, message);
		}

		// Found by name on the class or a base class, private too.
		internal static void Call(Component target, string name, params object[] args) {
			for (Type t = target.GetType(); t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args.Length) {
						m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
						return;
					}
		}
	}
}
