// Stand-in for the Unity engine: Transform. A child keeps its offset and turn relative to its parent;
// Translate moves along the object's own axes. Scale changes no position.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		/// <summary>
		/// Local position is private here, whereas Unity exposes it as the public localPosition
		/// property.
		/// </summary>
		Vector3 localPosition;
		Quaternion turn = Quaternion.identity;
		Transform up;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);

		public Vector3 position {
			get { return up == null ? localPosition : up.position + up.rotation * localPosition; }
			set { localPosition = up == null ? value : Quaternion.Inverse (up.rotation) * (value - up.position); }
		}

		public Quaternion localRotation {
			get { return turn; }
			set { turn = value.normalized; }
		}

		public Quaternion rotation {
			get { return up == null ? turn : up.rotation * turn; }
			set { turn = up == null ? value.normalized : Quaternion.Inverse (up.rotation) * value.normalized; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles {
			get { return turn.eulerAngles; }
			set { localRotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return up; }
			set {
				Vector3 keptPosition = position;
				Quaternion keptRotation = rotation;
				Attach (value);
				position = keptPosition;
				rotation = keptRotation;
			}
		}

		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		internal void Attach (Transform newParent)
		{
			if (up != null) {
				up.children.Remove (this);
			}
			up = newParent;
			if (up != null) {
				up.children.Add (this);
			}
		}

		internal override Component CopyFor (GameObject copy)
		{
			Transform item = (Transform)base.CopyFor (copy);
			item.up = null;
			item.children = new List<Transform> ();
			return item;
		}
	}
}
