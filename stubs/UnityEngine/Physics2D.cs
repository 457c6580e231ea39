// Stand-in for Unity's 2D physics: gravity and forces move a body, and boxes that meet are
// reported. It is not Unity.
namespace UnityEngine {

	public class Rigidbody2D : Component {

		public Vector2 velocity;
		Vector2 force;

		/// <summary>
		/// The force acts over the next fixed step, on a mass of 1.
		/// </summary>
		public void AddForce (Vector2 added) {
			force.x += added.x;
			force.y += added.y;
		}

		internal void Simulate (float deltaTime) {
			velocity.x += force.x * deltaTime;
			velocity.y += (force.y - 9.81f) * deltaTime;
			force = new Vector2 (0f, 0f);
			Vector3 position = transform.position;
			transform.position = new Vector3 (position.x + velocity.x * deltaTime, position.y + velocity.y * deltaTime, position.z);
		}
	}

	/// <summary>
	/// A box of the given size, centred on the object's position and never turned.
	/// </summary>
	public class Collider2D : Behaviour {

		public bool isTrigger;
		public Vector2 size = new Vector2 (1f, 1f);

		internal bool Overlaps (Collider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			return System.Math.Abs (a.x - b.x) * 2f < size.x + other.size.x && System.Math.Abs (a.y - b.y) * 2f < size.y + other.size.y;
		}
	}

	public class Collision2D {
		public Collider2D collider;
	}

	public class Animator : Behaviour {

		public void SetTrigger (string name) {
		}
	}
}
