// Stand-in for Unity's Object: the base of every engine object, false once destroyed.
namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		/// <summary>
		/// Destroys at once in this stub; Unity delays destruction until the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null) {
				while (go.transform.childCount > 0) {
					Destroy (go.transform.GetChild (0).gameObject);
				}
				go.transform.parent = null;
				go.components.ForEach (c => c.destroyed = true);
				Engine.objects.Remove (go);
			} else if (obj is Component) {
				((Component)obj).gameObject.components.Remove ((Component)obj);
			}
			obj.destroyed = true;
		}
	}
}
