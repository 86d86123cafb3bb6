// Stand-in for the Unity engine, which is not rebuilt: only what src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Only null converts to false here, while Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
	}
	public class Texture2D : Object {}
	public class Font : Object {}
	public record struct Color(float r, float g, float b, float a);
	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf {
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Screen {
		/// <summary>
		/// These are fixed at 1920x1200, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width = 1920, height = 1200;
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public struct WebCamDevice {}

	public class WebCamTexture {
		/// <summary>
		/// This is a settable field holding one empty device per /dev/video* file, whereas Unity's
		/// is a read-only property.
		/// </summary>
		public static WebCamDevice[] devices = new WebCamDevice[Directory.GetFiles("/dev", "video*").Length];
	}

	public static class Resources {
		/// <summary>
		/// Any file named path.* under Resources comes back as a Texture2D with that name, whatever
		/// the file's type.
		/// </summary>
		public static Object Load(string path) =>
			Directory.GetFiles(AppContext.BaseDirectory + "Resources", path + ".*").Any() ? new Texture2D { name = path } : null;
	}

	public enum EventType { Layout, Repaint }
	public record Event(EventType type) { public static Event current; }

	public static class GUI {
		public static Color color;
		public static int depth;
		public static void DrawTexture(Rect r, Texture2D image) {
			if (Event.current.type == EventType.Repaint) Console.WriteLine($"{Time.time}s draw {image.name} ({r.x}, {r.y}, {r.width}, {r.height}) alpha {color.a:0.###} depth {depth}");
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new();
		public GameObject(string name) { this.name = name; Player.scene.Add(this); }
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public void SendMessage(string methodName) {
			foreach (var component in gameObject.components) component.Call(methodName);
		}
		internal object Call(string methodName) {
			return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}
	public class MonoBehaviour : Component {}

	public class Camera : Component {
		/// <summary>
		/// This takes the first Camera in the scene, where Unity takes the first enabled camera
		/// tagged MainCamera.
		/// </summary>
		public static Camera main => Player.Components().OfType<Camera>().FirstOrDefault();
	}

	public record WaitForSeconds(float seconds);

	public static class Application {
		public static void LoadLevel(string name) => Player.pending = name;
	}

	// Unity's player loop, at a fixed frame time as Time.captureFramerate gives.
	public static class Player {
		public static Dictionary<string, Action> scenes = new();
		internal static List<GameObject> scene = new();
		internal static string pending;
		static List<(IEnumerator routine, float due)> coroutines = new();

		public static void Play(string first, float seconds, float frameTime) {
			Application.LoadLevel(first);
			Time.deltaTime = frameTime;
			for (var frame = 0; frame * frameTime < seconds; frame++) {
				Time.time = frame * frameTime;
				if (pending != null) Load();
				foreach (var due in coroutines.Where(c => c.due <= Time.time).ToList()) {
					coroutines.Remove(due);
					Step(due.routine);
				}
				foreach (var type in Enum.GetValues<EventType>()) {
					Event.current = new(type);
					foreach (var script in Components().OfType<MonoBehaviour>()) {
						GUI.color = new Color(1, 1, 1, 1);	// each OnGUI starts from Unity's defaults
						GUI.depth = 0;
						script.Call("OnGUI");
					}
				}
			}
		}

		internal static List<Component> Components() => scene.SelectMany(o => o.components).ToList();

		// Main holds UnityScript's top-level code, which Unity runs at load.
		static void Load() {
			scene.Clear();
			coroutines.Clear();
			scenes[pending]();
			pending = null;
			foreach (var script in Components()) script.Call("Main");
			foreach (var script in Components()) if (script.Call("Start") is IEnumerator routine) Step(routine);
		}

		static void Step(IEnumerator routine) {
			if (routine.MoveNext()) coroutines.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
		}
	}
}
