// Stand-in for the engine's built-in components (colliders, Rigidbody, CharacterController,
// NavMeshAgent, Animator, AudioSource, Canvas) and GUI.Label, kept plain: there is no physics
// world or renderer. Triggers and collisions are delivered by the host as messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public Collider collider;

		public Collision(Collider collider) { this.collider = collider; }

		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public enum ForceMode { Impulse }

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	/// <summary>Moves by its velocity each fixed step, falling under gravity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;

		/// <summary>Only an impulse is used: it changes the velocity by force / mass at once.</summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity += force / mass;
		}

		internal override void FixedStep(float dt)
		{
			velocity += Physics.gravity * dt;
			transform.position += velocity * dt;
		}
	}

	[System.Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	/// <summary>Move shifts the object; the ground is the plane y = 0, and an object resting on it
	/// is grounded.</summary>
	public class CharacterController : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		CollisionFlags flags;

		public bool isGrounded { get { return (flags & CollisionFlags.Below) != 0; } }
		public CollisionFlags collisionFlags { get { return flags; } }

		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			flags = CollisionFlags.None;
			if (p.y <= 0) {
				p.y = 0;
				flags = CollisionFlags.Below;
			}
			transform.position = p;
			return flags;
		}
	}

	/// <summary>Walks straight to its destination at its speed each fixed step.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 m_Destination;
		bool m_Moving;
		Vector3 m_Velocity;

		public Vector3 velocity { get { return m_Velocity; } }
		public bool SetDestination(Vector3 target)
		{
			m_Destination = target;
			m_Moving = true;
			return true;
		}

		internal override void FixedStep(float dt)
		{
			Vector3 d = m_Destination - transform.position;
			if (!m_Moving || d.magnitude <= speed * dt) {
				if (m_Moving) {
					transform.position = m_Destination;
				}
				m_Moving = false;
				m_Velocity = Vector3.zero;
				return;
			}
			m_Velocity = d.normalized * speed;
			transform.position += m_Velocity * dt;
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
		public float normalizedTime;
	}

	/// <summary>Bool parameters and the state they lead to. The controller asset that links them
	/// is art, so the host names, per parameter, the state it starts and how long it plays: while
	/// the first named parameter that is true has its state, that state plays; with none true the
	/// animator is in its empty default state.</summary>
	public class Animator : Behaviour
	{
		public class Link { public string parameter; public int state; public float length; }

		[SerializeField] List<Link> links = new List<Link>();
		[SerializeField] Dictionary<string, bool> bools = new Dictionary<string, bool>();
		int m_State;
		float m_Time;

		/// <summary>Host: the parameter starts the state at statePath, which lasts length seconds.</summary>
		public void AddState(string parameter, string statePath, float length)
		{
			links.Add(new Link { parameter = parameter, state = StringToHash(statePath), length = length });
		}

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		/// <summary>Host: the bool parameters that are on, in the order they were first set.</summary>
		public IEnumerable<string> BoolsOn() { return bools.Where(b => b.Value).Select(b => b.Key); }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			Link l = links.FirstOrDefault(x => x.state == m_State);
			return new AnimatorStateInfo { nameHash = m_State, normalizedTime = l == null || l.length <= 0 ? 0 : m_Time / l.length };
		}

		internal override void FrameStep(float dt)
		{
			Link on = links.FirstOrDefault(x => GetBool(x.parameter));
			int state = on == null ? 0 : on.state;
			if (state != m_State) {
				m_State = state;
				m_Time = 0;
			}
			m_Time += dt;
		}

		/// <summary>A fixed 32-bit hash of the name.</summary>
		public static int StringToHash(string name)
		{
			uint h = 2166136261;
			foreach (char c in name) {
				h = (h ^ c) * 16777619;
			}
			return (int)h;
		}
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Plays its clip; each start that is not muted is reported to the host as
	/// "sound CLIP".</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public float time;
		bool m_Playing;

		public bool isPlaying { get { return m_Playing; } }

		public void Play()
		{
			m_Playing = true;
			if (!mute) {
				Engine.Report("sound " + clip.name);
			}
		}

		public void Stop() { m_Playing = false; time = 0; }

		internal override void FrameStep(float dt)
		{
			if (m_Playing) {
				time += dt;
			}
		}
	}

	public class Canvas : Behaviour { }

	public static class GUI
	{
		/// <summary>Host: the labels drawn in the last frame's OnGUI.</summary>
		public static readonly List<string> labels = new List<string>();

		public static void Label(Rect position, string text) { labels.Add(text); }
	}
}
