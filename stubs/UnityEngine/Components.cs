// Stand-in for the Unity engine: the built-in components and assets as plain state that the scripts set and read.
namespace UnityEngine
{
	public class Camera : Component
	{
		public float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}

		/// <summary>
		/// A ray from the camera through the screen point (y up from the bottom), for a view of fieldOfView degrees.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 direction = new Vector3((position.x / Screen.width * 2 - 1) * tan * aspect, (position.y / Screen.height * 2 - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * direction.normalized);
		}
	}

	public class AudioSource : Component
	{
		public bool enabled = true;
		public AudioClip lastPlayed;

		public void PlayOneShot(AudioClip clip)
		{
			lastPlayed = clip;
		}
	}

	public class Animation : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
	}

	public class Light : Component
	{
		public float intensity = 1f;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; }
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}
}
