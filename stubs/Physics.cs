// Stand-in for Unity's camera and ray casts (Camera, Ray, Physics2D, RaycastHit2D, Collider2D,
// Physics, RaycastHit, Collider). The camera looks along +z and shows 100 pixels a world unit
// around its position; a collider is a box of its transform's scale around its position.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 100;
		public float fieldOfView = 60;

		/// <summary>The first active, enabled camera of the current scene.</summary>
		public static Camera main {
			get {
				foreach (GameObject o in Host.objects) {
					Camera c = o.GetComponent<Camera> ();
					if (c != null && c.isActiveAndEnabled)
						return c;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Ray (new Vector3 (eye.x + (position.x - Screen.width / 2f) / PixelsPerUnit, eye.y + (position.y - Screen.height / 2f) / PixelsPerUnit, eye.z), new Vector3 (0, 0, 1));
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3 ((position.x - eye.x) * PixelsPerUnit + Screen.width / 2f, (position.y - eye.y) * PixelsPerUnit + Screen.height / 2f, position.z - eye.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public class Collider2D : Component
	{
		internal static bool Covers (Transform box, Vector2 point)
		{
			Vector3 p = box.position;
			Vector3 s = box.localScale;
			return System.Math.Abs (point.x - p.x) <= System.Math.Abs (s.x) / 2 && System.Math.Abs (point.y - p.y) <= System.Math.Abs (s.y) / 2;
		}
	}

	public class Collider : Component
	{
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public static implicit operator bool (RaycastHit2D hit)
		{
			return hit.collider != null;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics2D
	{
		/// <summary>A ray along z through 2D colliders: the first active box under the origin.</summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction)
		{
			foreach (GameObject o in Host.objects) {
				Collider2D c = o.GetComponent<Collider2D> ();
				if (c != null && o.activeInHierarchy && Collider2D.Covers (o.transform, origin))
					return new RaycastHit2D { collider = c };
			}
			return new RaycastHit2D ();
		}
	}

	public static class Physics
	{
		/// <summary>The nearest active 3D collider ahead of the ray's origin along z under its x and y.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			foreach (GameObject o in Host.objects) {
				Collider c = o.GetComponent<Collider> ();
				float z = o.transform.position.z;
				if (c != null && o.activeInHierarchy && z >= ray.origin.z && Collider2D.Covers (o.transform, ray.origin) && (hitInfo.collider == null || z < hitInfo.collider.transform.position.z))
					hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}
	}
}
