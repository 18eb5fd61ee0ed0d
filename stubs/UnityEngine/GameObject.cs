// Stand-in for Unity's GameObject: a named, tagged object of the scene that holds components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class
		{
			return components.Find (c => c is T) as T;
		}

		public T[] GetComponents<T> () where T : class
		{
			return components.FindAll (c => c is T).ConvertAll (c => c as T).ToArray ();
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			int received = 0;
			foreach (MonoBehaviour behaviour in components.FindAll (c => c is MonoBehaviour)) {
				if (Engine.Call (behaviour, methodName, value, true)) {
					received++;
				}
			}
			if (received == 0 && options == SendMessageOptions.RequireReceiver) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// Gives null for a tag that is not defined in this stub, unlike Unity, which throws.
			return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}
}
