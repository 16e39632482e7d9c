// Stand-in for the Unity engine (a host program, not rebuilt): transforms with plain rules. World
// position and angles are the parent's plus the local ones (no rotation of offsets, no scale).
using System.Globalization;

namespace UnityEngine {
	/// <summary>
	/// Position and Euler angles of a game object, local to its parent.
	/// </summary>
	public class Transform : Component {
		Vector3 localPosition;
		Vector3 localAngles;
		Transform parentTransform;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles {
			get { return Wrap(parentTransform == null ? localAngles : parentTransform.eulerAngles + localAngles); }
			set { localAngles = Wrap(parentTransform == null ? value : value - parentTransform.eulerAngles); }
		}

		public Vector3 localEulerAngles {
			get { return localAngles; }
			set { localAngles = Wrap(value); }
		}

		/// <summary>
		/// Setting it keeps the world position and angles, as Unity does.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Vector3 worldAngles = eulerAngles;
				parentTransform = value;
				position = worldPosition;
				eulerAngles = worldAngles;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			localEulerAngles = localAngles + new Vector3(xAngle, yAngle, zAngle);
		}

		static Vector3 Wrap(Vector3 angles) {
			return new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z));
		}

		static float Wrap(float angle) {
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}

	/// <summary>
	/// A point or a set of Euler angles.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}
}
