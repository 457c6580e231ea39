// Stand-in for Unity's vectors, rotations and Mathf, as far as the scripts use them. It is not
// Unity.
namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 right { get { return new Vector2 (1f, 0f); } }
		public static Vector2 up { get { return new Vector2 (0f, 1f); } }

		public static Vector2 operator * (Vector2 v, float d) {
			return new Vector2 (v.x * d, v.y * d);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0f);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		/// <summary>
		/// Angles in degrees, turned about z, then x, then y.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			float half = System.MathF.PI / 360f;
			float cx = System.MathF.Cos (x * half), sx = System.MathF.Sin (x * half);
			float cy = System.MathF.Cos (y * half), sy = System.MathF.Sin (y * half);
			float cz = System.MathF.Cos (z * half), sz = System.MathF.Sin (z * half);
			return new Quaternion (cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz, cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
		}

		/// <summary>
		/// The angles that Euler takes, each in degrees from 0 up to 360.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				float ax = System.MathF.Asin (System.Math.Clamp (2f * (w * x - y * z), -1f, 1f));
				float ay = System.MathF.Atan2 (2f * (w * y + x * z), 1f - 2f * (x * x + y * y));
				float az = System.MathF.Atan2 (2f * (w * z + x * y), 1f - 2f * (x * x + z * z));
				float degrees = 180f / System.MathF.PI;
				return new Vector3 ((ax * degrees + 360f) % 360f, (ay * degrees + 360f) % 360f, (az * degrees + 360f) % 360f);
			}
		}
	}

	public static class Mathf {

		public static float Lerp (float a, float b, float t) {
			t = System.Math.Clamp (t, 0f, 1f);
			return a + (b - a) * t;
		}

		public static int Max (int a, int b) {
			return System.Math.Max (a, b);
		}
	}
}
