// Stand-in for the Unity player: the scene's roots, frames, Invoke, time, keys, console and resources.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	// What the host drives: frames, key presses, finding and clearing the scene.
	public static class Engine {
		internal class Call {
			public double time;
			public MonoBehaviour target;
			public string method;
		}

		internal static List<Transform> roots = new List<Transform>();
		internal static List<Call> invokes = new List<Call>();
		internal static double now;

		// One frame: Start for scripts that have not started, Update for all, then the invokes that are due.
		public static void Step(float deltaTime) {
			now += deltaTime;
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach(Transform t in roots.ToArray()) {
				Collect(t, scripts);
			}
			foreach(MonoBehaviour m in scripts) {
				if(m.isLive && !m.started) {
					m.started = true;
					m.Send("Start");
				}
			}
			foreach(MonoBehaviour m in scripts) {
				if(m.isLive && m.started) {
					m.Send("Update");
				}
			}
			Call due;
			while((due = invokes.Where(c => c.time <= now + 1e-6).OrderBy(c => c.time).FirstOrDefault()) != null) {
				invokes.Remove(due);
				if(!due.target.destroyed) {
					due.target.Send(due.method);
				}
			}
			Input.down = KeyCode.None;
		}

		static void Collect(Transform t, List<MonoBehaviour> scripts) {
			scripts.AddRange(t.gameObject.components.OfType<MonoBehaviour>());
			foreach(Transform c in t.children) {
				Collect(c, scripts);
			}
		}

		// The key is down during the next frame.
		public static void Press(KeyCode key) {
			Input.down = key;
		}

		public static Transform[] Roots() {
			return roots.ToArray();
		}

		// Finds an object, active or not, by its path from a root.
		public static GameObject Find(string path) {
			foreach(Transform r in roots) {
				if(path == r.name) {
					return r.gameObject;
				}
				Transform t = path.StartsWith(r.name + "/") ? r.Find(path.Substring(r.name.Length + 1)) : null;
				if(t != null) {
					return t.gameObject;
				}
			}
			return null;
		}

		// Destroys every object, drops pending invokes and starts time and the application anew.
		public static void Clear() {
			foreach(Transform r in roots.ToArray()) {
				Object.Destroy(r.gameObject);
			}
			invokes.Clear();
			now = 0;
			Application.isPlaying = true;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode {
		None,
		Escape
	}

	public static class Input {
		internal static KeyCode down;

		public static bool GetKeyDown(KeyCode key) {
			return key == down;
		}
	}

	public static class Application {
		public static bool isPlaying { get; internal set; } = true;

		public static void Quit() {
			isPlaying = false;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Handheld {
		public static void Vibrate() {
			Console.WriteLine("vibrate");
		}
	}

	public static class Resources {
		// Reads Resources/<path>.png beside the program: a texture named by the path, sized from the PNG header.
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if(!File.Exists(file)) {
				return null;
			}
			byte[] png = File.ReadAllBytes(file);
			return new Texture(path, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
		}
	}
}
