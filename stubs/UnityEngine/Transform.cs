// Stand-in for Unity's Transform: place in the hierarchy, position, rotation and scale. A child's
// world position is its parent's plus its local one; no rotation or scale is inherited.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 localEulerAngles;

		public Transform parent {
			get { return parentTransform; }
			// Keeps localPosition, so the world position moves with the new parent; Unity's parent
			// setter keeps the world position.
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		public int childCount { get { return children.Count; } }

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles {
			get { return localEulerAngles; }
			set { localEulerAngles = value; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Transform FindChild (string name)
		{
			return children.Find (c => c.name == name);
		}

		public void Rotate (float x, float y, float z)
		{
			localEulerAngles += new Vector3 (x, y, z);
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			float toDegrees = 180 / (float)Math.PI;
			float pitch = -(float)Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * toDegrees;
			eulerAngles = new Vector3 (pitch, (float)Math.Atan2 (d.x, d.z) * toDegrees, 0);
		}
	}
}
