// A stand-in for the Unity engine: game objects and the components that the scripts use. It renders, plays and simulates nothing.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A copy of the object with a copy of each of its components, pointed at the copy; the copies' scripts get Awake.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, so passing a component throws, where Unity
			// would copy its whole object and return the copied component.
			var from = (GameObject)original;
			var copy = new GameObject(from.name) { tag = from.tag, active = from.active };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in from.components.Where(c => !(c is Transform)).ToList())
				copy.Add((Component)component.MemberwiseClone());
			return copy;
		}

		public static void Destroy(Object obj) => Host.Destroy((GameObject)obj);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf => active;
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new() => Add(new T());
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			// Awake goes out even when the object is inactive, unlike Unity, which waits until the
			// object is first activated.
			Host.Send(component, "Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Animation animation => gameObject.GetComponent<Animation>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public void Rotate(Vector3 eulerAngles) => rotation = new Quaternion(rotation.q * Quaternion.Euler(eulerAngles).q);
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		public Transform transform => gameObject.transform;

		internal Collision(GameObject other) { gameObject = other; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public List<AudioClip> played = new List<AudioClip>();

		public void Play() => played.Add(clip);
		public void PlayOneShot(AudioClip clip) => played.Add(clip);
	}

	public class Animation : Component
	{
		string last;

		public void Play(string clip) => last = clip;
		/// <summary>
		/// Stays true for the last clip played until another is played, unlike Unity, where it
		/// turns false once the clip ends.
		/// </summary>
		public bool IsPlaying(string clip) => last == clip;
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class GUIStyle
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
