// Stands in for Unity's physics, rendering, animation and camera components: they keep the state
// the scripts set, and nothing is simulated or drawn.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public enum RigidbodyInterpolation
	{
		None,
		Interpolate
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public RigidbodyInterpolation interpolation = RigidbodyInterpolation.Interpolate;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
	}

	/// <summary>
	/// Keeps the name of the clip last played.
	/// </summary>
	public class Animation : Behaviour
	{
		public string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public void CrossFade(string animation)
		{
			playing = animation;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The camera on the first active object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}
	}
}
