// Stand-in for the Unity engine, the host of the scripts in src/: not Unity and not rebuilt here,
// only the members that src/ calls, and the player loop (Engine) that the example and the tests
// drive in the engine's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call { script = this, method = methodName, due = Engine.time + time, frame = Engine.frame });
		}
		public void StartCoroutine(string methodName)
		{
			IEnumerator routine = (IEnumerator)Engine.Run(this, methodName);
			if(routine.MoveNext()) {
				Engine.coroutines.Add(routine);
			}
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Application {
		/// <summary>Set by Quit(): the example ends, a test only sees it asked.</summary>
		public static bool quitRequested;

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute {
		public SpaceAttribute(float height)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header)
		{
		}
	}

	/// <summary>
	/// The engine's own part: a frame starts the active scripts not yet started, updates every
	/// active script, runs the Invokes that are due (a zero delay waits for a later frame), steps
	/// each coroutine once and advances the scene loads. Game time advances a fixed step a frame.
	/// </summary>
	public static class Engine {
		public const float step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frame;
		internal static double time;
		internal static readonly List<Call> invokes = new List<Call>();
		internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();

		internal class Call {
			public MonoBehaviour script;
			public string method;
			public double due;
			public int frame;
		}

		/// <summary>Empties the scene for a new one; PlayerPrefs stay.</summary>
		public static void Clear()
		{
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			loads.Clear();
			frame = 0;
			time = 0;
			Time.timeScale = 1;
			Application.quitRequested = false;
			SceneManagement.SceneManager.sceneAsked = null;
		}

		public static void PlayFrame()
		{
			frame++;
			time = frame * (double)step;
			foreach(MonoBehaviour script in ActiveScripts()) {
				if(!script.started) {
					script.started = true;
					Run(script, "Start");
				}
			}
			foreach(MonoBehaviour script in ActiveScripts()) {
				Run(script, "Update");
			}
			foreach(Call call in invokes.ToArray()) {
				if(call.frame < frame && call.due <= time + 1e-6) {
					invokes.Remove(call);
					Run(call.script, call.method);
				}
			}
			foreach(IEnumerator routine in coroutines.ToArray()) {
				if(!routine.MoveNext()) {
					coroutines.Remove(routine);
				}
			}
			foreach(AsyncOperation load in loads.ToArray()) {
				load.progress = Math.Min(1f, load.progress + 0.1f);
				load.isDone = load.progress >= 1f;
				if(load.isDone) {
					loads.Remove(load);
				}
			}
		}

		static List<MonoBehaviour> ActiveScripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach(GameObject go in objects.ToArray()) {
				if(go.activeSelf) {
					foreach(Component component in go.components) {
						if(component is MonoBehaviour) {
							scripts.Add((MonoBehaviour)component);
						}
					}
				}
			}
			return scripts;
		}

		internal static object Run(MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return info == null ? null : info.Invoke(script, null);
		}
	}
}
