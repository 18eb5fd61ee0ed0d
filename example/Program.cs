/*
 * Runs the game's scripts from the console. Main asks for the first scene (the first argument,
 * else MainMenu) and runs a frame so that it gets built, then reads standard input to its end, one
 * command a line. Run hands each line's words to Command, reports any exception together with the
 * line, and then runs one frame, so the scripts see the command's effect in that frame. Frame runs
 * the engine's frame first and only then builds a scene that a script asked for with
 * Application.LoadLevel, so a load never happens in the middle of a frame.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The example host: loads a scene, then reads one typed command a line and runs a frame after
/// each, as Unity would drive the scripts.
/// </summary>
public static class Program
{
	public static void Main (string[] args)
	{
		// As in Unity, the scene is loaded after a frame, and its scripts start in the next one.
		Application.LoadLevel (args.Length > 0 ? args [0] : "MainMenu");
		Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	public static void Frame ()
	{
		Engine.RunFrame ();
		// A LoadLevel call made by a script in the frame just run is picked up here, and
		// TakeLoadRequest clears it so that the scene is built only once.
		object level = Engine.TakeLoadRequest ();
		if (level != null) {
			Scenes.Load (level);
		}
	}

	public static void Run (string line)
	{
		// Empty entries are dropped, so extra spaces do no harm, and a line of nothing but spaces
		// runs no command and no frame.
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// A failing command, such as one missing a word (IndexOutOfRange) or naming no object, is
		// reported, and the frame below still runs.
		try {
			Command (words);
		} catch (Exception e) {
			Console.WriteLine ("cannot run '" + line + "': " + e.Message);
		}
		Frame ();
	}

	static void Command (string[] w)
	{
		switch (w [0]) {
		case "load":
			Scenes.Load (w [1]);
			break;
		case "frames":
			// The count starts at 1, so "frames 5" runs four frames here and Run's frame makes
			// five, while "frames 1" or "frames 0" runs only Run's one.
			for (int i = 1; i < int.Parse (w [1]); i++) {
				Frame ();
			}
			break;
		case "click":
			// The press lasts the frame run here and the release lasts the frame Run adds, because
			// RunFrame clears both flags at its end.
			Vector3 at = new Vector3 (float.Parse (w [1], CultureInfo.InvariantCulture), float.Parse (w [2], CultureInfo.InvariantCulture), 0);
			Engine.SetInput (at, true, false, KeyCode.None);
			Frame ();
			Engine.SetInput (at, false, true, KeyCode.None);
			break;
		case "key":
			// The mouse stays where it is, and the key lasts only Run's next frame; the word must
			// match a KeyCode member exactly, case included.
			Engine.SetInput (Input.mousePosition, false, false, (KeyCode)Enum.Parse (typeof(KeyCode), w [1]));
			break;
		case "send":
			Named (w [1]).SendMessage (w [2], w.Length > 3 ? Argument (w [3]) : null);
			break;
		case "press":
			Named (w [1]).GetComponent<Button> ().onClick.Invoke ();
			break;
		case "trigger":
		case "untrigger":
			// The first object gets the message with the second object's Collider;
			// DontRequireReceiver keeps a missing handler from being an error.
			Named (w [1]).SendMessage (w [0] == "trigger" ? "OnTriggerEnter" : "OnTriggerExit", Named (w [2]).GetComponent<Collider> (), SendMessageOptions.DontRequireReceiver);
			break;
		case "collide":
		case "uncollide":
			Collide (w [0] == "collide" ? "OnCollisionEnter" : "OnCollisionExit", Named (w [1]), Named (w [2]));
			break;
		case "pref":
			// Every word between the command and the last one forms the key, so "pref Selected
			// Level 3" stores the int 3 under "Selected Level", and a last word that is not an int
			// is stored as a string.
			string key = string.Join (" ", w, 1, w.Length - 2);
			int number;
			if (int.TryParse (w [w.Length - 1], out number)) {
				PlayerPrefs.SetInt (key, number);
			} else {
				PlayerPrefs.SetString (key, w [w.Length - 1]);
			}
			break;
		case "prefs":
			foreach (var pref in Engine.Prefs) {
				Console.WriteLine (pref.Key + " = " + pref.Value);
			}
			break;
		case "set":
			FieldInfo field = StaticField (w [1]);
			// The text is converted with the invariant culture, so decimals take a dot; a type
			// that Convert cannot reach throws, and Run reports it.
			field.SetValue (null, Convert.ChangeType (w [2], field.FieldType, CultureInfo.InvariantCulture));
			break;
		case "get":
			Console.WriteLine (w [1] + " = " + Text (StaticField (w [1]).GetValue (null)));
			break;
		case "show":
			Show (Named (w [1]));
			break;
		case "gui":
			// Drawn is refilled during each frame's OnGUI, so this prints what the previous frame
			// drew.
			Engine.Drawn.ForEach (Console.WriteLine);
			break;
		default:
			Console.WriteLine ("unknown command: " + w [0]);
			break;
		}
	}

	// Any object of the scene, hidden ones too, as the editor's hierarchy lists them.
	static GameObject Named (string name)
	{
		// When names repeat, the first object in the scene's list wins.
		GameObject found = Engine.Objects.FirstOrDefault (o => o.name == name);
		if (found == null) {
			throw new ArgumentException ("no object named " + name);
		}
		return found;
	}

	/// <summary>
	/// An int is tried before a float, so "3" passes the int 3 and "3.5" a float; after that
	/// GameObject.Find is tried, and a word that finds nothing is passed as the string itself.
	/// </summary>
	static object Argument (string word)
	{
		int number;
		float real;
		if (int.TryParse (word, out number)) {
			return number;
		}
		if (float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out real)) {
			return real;
		}
		return (object)GameObject.Find (word) ?? word;
	}

	// A collision goes to the object that holds the Rigidbody above the one hit, with one contact.
	static void Collide (string method, GameObject hit, GameObject other)
	{
		Transform holder = hit.transform;
		// In Level01, a hit on Roof or Body climbs to PickupRed, the parent that holds the
		// Rigidbody.
		while (holder != null && holder.GetComponent<Rigidbody> () == null) {
			holder = holder.parent;
		}
		// thisCollider stays the hit object's own collider, even when the message goes to its
		// parent.
		ContactPoint contact = new ContactPoint { thisCollider = hit.GetComponent<Collider> (), otherCollider = other.GetComponent<Collider> () };
		(holder != null ? holder.gameObject : hit).SendMessage (method, new Collision { contacts = new[] { contact } }, SendMessageOptions.DontRequireReceiver);
	}

	static FieldInfo StaticField (string name)
	{
		string[] parts = name.Split ('.');
		// The type is looked up by its full name in the scripts' assembly; a name with no dot
		// throws at parts [1], and Run reports it.
		Type type = typeof(Level).Assembly.GetType (parts [0]);
		FieldInfo field = type == null ? null : type.GetField (parts [1], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		if (field == null) {
			throw new ArgumentException ("no static field " + name);
		}
		return field;
	}

	static void Show (GameObject o)
	{
		Transform t = o.transform;
		Console.WriteLine (o.name + " activeSelf " + o.activeSelf + " activeInHierarchy " + o.activeInHierarchy + " position " + t.position + " eulerAngles " + t.eulerAngles + " localScale " + t.localScale);
		// Transform is skipped because its values are already on the line above.
		foreach (Component c in o.GetComponents<Component> ().Where (c => !(c is Transform))) {
			var members = c.GetType ().GetMembers (BindingFlags.Public | BindingFlags.Instance)
				.Where (m => (m is FieldInfo || m is PropertyInfo) && m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(UnityEngine.Object));
			Console.WriteLine ("  " + c.GetType ().Name + string.Concat (members.Select (m => " " + m.Name + "=" + Text (m is FieldInfo ? ((FieldInfo)m).GetValue (c) : ((PropertyInfo)m).GetValue (c)))));
		}
	}

	static string Text (object value)
	{
		if (value is UnityEngine.Object) {
			// An object that tests false, as a destroyed one does in Unity, prints as null even
			// though the reference is set.
			return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "null";
		}
		if (value is IEnumerable && !(value is string)) {
			// Collections print item by item through Text, so CarSelection's cars show as [bus1,
			// bus2, bus3].
			return "[" + string.Join (", ", ((IEnumerable)value).Cast<object> ().Select (Text)) + "]";
		}
		return value == null ? "null" : value.ToString ();
	}
}
