// Stand-in for Unity's Component: a part of a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		/// <summary>
		/// Read-only here, while Unity's Component.tag can also be set.
		/// </summary>
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent (type);
		}

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage (methodName);
		}
	}
}
