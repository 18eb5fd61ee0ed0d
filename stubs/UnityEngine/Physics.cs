// Stand-in for Unity's Physics: a ray along +z hits the nearest active box collider that holds
// the ray's x and y, ahead of its origin. Nothing is simulated.
namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (GameObject o in Engine.objects.FindAll (o => o.activeInHierarchy)) {
				foreach (Component c in o.components.FindAll (c => c is BoxCollider)) {
					BoxCollider box = (BoxCollider)c;
					Vector3 p = box.transform.position;
					float distance = p.z - ray.origin.z;
					if (distance >= 0 && distance < nearest && Mathf.Abs (ray.origin.x - p.x) <= box.size.x / 2 && Mathf.Abs (ray.origin.y - p.y) <= box.size.y / 2) {
						nearest = distance;
						hit.collider = box;
					}
				}
			}
			return hit.collider != null;
		}
	}
}
