// Host side of the engine stand-in, not Unity's: the scene's objects, frames, input, the GUI
// record, the saved prefs and the scene-load request.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> invokes = new List<Coroutine> ();
		internal static object loadRequest;
		static int frame;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		public static readonly List<string> Drawn = new List<string> ();

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray (); } }

		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

		public static void ClearScene (int index, string name)
		{
			objects.ToList ().ForEach (o => Object.Destroy (o));
			invokes.Clear ();
			Drawn.Clear ();
			loadRequest = null;
			Time.time = 0;
			RenderSettings.skybox = null;
			RenderSettings.ambientLight = new Color ();
			SetInput (Vector3.zero, false, false, KeyCode.None);
			Application.loadedLevel = index;
			Application.loadedLevelName = name;
		}

		public static void SetInput (Vector3 mousePosition, bool buttonDown, bool buttonUp, KeyCode key)
		{
			Input.mousePosition = mousePosition;
			Input.buttonDown = buttonDown;
			Input.buttonUp = buttonUp;
			Input.key = key;
		}

		public static object TakeLoadRequest ()
		{
			object request = loadRequest;
			loadRequest = null;
			return request;
		}

		public static void RunFrame ()
		{
			frame++;
			// Every frame lasts a fixed 0.02 seconds scaled by timeScale, where Unity measures the
			// real frame time.
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			List<Behaviour> all = objects.SelectMany (o => o.components).OfType<Behaviour> ().ToList ();
			foreach (Behaviour b in all.Where (b => !b.awoken && b.gameObject.activeInHierarchy)) {
				b.awoken = true;
				Call (b, "Awake", null, false);
			}
			foreach (Behaviour b in all.Where (b => b.awoken && b.live != Runs (b))) {
				b.live = !b.live;
				Call (b, b.live ? "OnEnable" : "OnDisable", null, false);
			}
			foreach (Behaviour b in all.Where (b => !b.started && Runs (b))) {
				b.started = true;
				Call (b, "Start", null, false);
			}
			// Only Update runs here; unlike Unity, neither FixedUpdate nor LateUpdate is ever
			// called.
			foreach (Behaviour b in all.Where (b => b.started && Runs (b))) {
				Call (b, "Update", null, false);
			}
			foreach (MonoBehaviour b in all.OfType<MonoBehaviour> ().Where (b => b && b.gameObject.activeInHierarchy)) {
				foreach (Coroutine c in b.routines.Where (c => frame >= c.frame && Time.time >= c.time).ToList ()) {
					Step (b, c);
				}
			}
			foreach (Coroutine c in invokes.Where (c => Time.time >= c.time).ToList ()) {
				invokes.Remove (c);
				Call (c.owner, c.method, null, false);
			}
			Drawn.Clear ();
			// OnGUI is called once a frame, while Unity calls it once for each GUI event.
			foreach (Behaviour b in all.Where (b => b.started && Runs (b))) {
				GUI.enabled = true;
				GUI.skin = null;
				Call (b, "OnGUI", null, false);
			}
			SetInput (Input.mousePosition, false, false, KeyCode.None);
		}

		static bool Runs (Behaviour b)
		{
			return b && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void Step (MonoBehaviour owner, Coroutine c)
		{
			if (!Catch (() => c.routine.MoveNext ())) {
				owner.routines.Remove (c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.frame = frame + 1;
			c.time = wait == null ? 0 : Time.time + wait.seconds;
		}

		internal static MethodInfo Method (Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				for (Type t = type; method == null && t != null; t = t.BaseType) {
					method = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
				}
				methods [key] = method;
			}
			return method;
		}

		// Calls the named method on a live component, with the argument when it takes one; an
		// IEnumerator it returns runs as a coroutine. False when it has no such method.
		internal static bool Call (Behaviour target, string name, object arg, bool coroutine)
		{
			MethodInfo method = target ? Method (target.GetType (), name) : null;
			if (method == null) {
				return false;
			}
			ParameterInfo[] parameters = method.GetParameters ();
			object result = Catch (() => method.Invoke (target, parameters.Length == 0 ? null : new[] { Convert (arg, parameters [0].ParameterType) }));
			if (coroutine && result is IEnumerator) {
				((MonoBehaviour)target).StartCoroutine ((IEnumerator)result);
			}
			return true;
		}

		static object Convert (object arg, Type type)
		{
			if (arg == null || type.IsInstanceOfType (arg) || !(arg is IConvertible)) {
				return arg;
			}
			return System.Convert.ChangeType (arg, type);
		}

		// A script's exception is logged, as Unity's console shows it, and the frame goes on.
		static T Catch<T> (Func<T> call)
		{
			try {
				return call ();
			} catch (Exception e) {
				Exception inner = e is TargetInvocationException ? e.InnerException : e;
				Debug.Log (inner.GetType ().Name + ": " + inner.Message);
				return default(T);
			}
		}
	}
}
