// Stand-in for the Unity engine: the components the scripts use, holding state only (no physics, no rendering).
namespace UnityEngine
{
	public class Transform : Component
	{
		private Transform _parent;

		public Transform parent {
			get {
				return _parent;
			}
			set {
				// Only stores the reference, unlike Unity, where the child is also listed under
				// the parent and follows it.
				_parent = value;
			}
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Collider2D : Behaviour
	{
		private bool _isTrigger;

		public bool isTrigger {
			get {
				return _isTrigger;
			}
			set {
				_isTrigger = value;
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Behaviour
	{
		private Color _color = Color.white;
		private Sprite _sprite;

		public Color color {
			get {
				return _color;
			}
			set {
				_color = value;
			}
		}

		public Sprite sprite {
			get {
				return _sprite;
			}
			set {
				_sprite = value;
			}
		}
	}

	public struct ContactPoint2D
	{
		private Vector2 _normal;

		public ContactPoint2D(Vector2 normal)
		{
			_normal = normal;
		}

		public Vector2 normal {
			get {
				return _normal;
			}
		}
	}

	public class Collision2D
	{
		private GameObject _gameObject;
		private ContactPoint2D[] _contacts;

		public Collision2D(GameObject gameObject, params ContactPoint2D[] contacts)
		{
			_gameObject = gameObject;
			_contacts = contacts;
		}

		public GameObject gameObject {
			get {
				return _gameObject;
			}
		}

		public ContactPoint2D[] contacts {
			get {
				return _contacts;
			}
		}
	}
}
