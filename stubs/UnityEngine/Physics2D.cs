// Stand-in for Unity's 2D physics, not a physics engine: gravity and forces move bodies, and
// boxes report contacts (Engine.Frame runs the step). Bodies pass through each other.
namespace UnityEngine {
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1;
		public float mass = 1;

		public void AddForce (Vector2 force, ForceMode2D mode = ForceMode2D.Force) {
			velocity += force / mass * (mode == ForceMode2D.Impulse ? 1 : Time.deltaTime);
		}
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
	}

	public class Collision2D {
		public GameObject gameObject;
	}
}
