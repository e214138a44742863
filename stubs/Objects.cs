// Stands in for Unity's scene objects: Object, GameObject, Component, Transform, Behaviour and
// MonoBehaviour, with the members the scripts call. Positions add up along the parents; a facing
// is kept per transform and is not passed on to children.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		internal virtual bool alive
		{
			get { return !destroyed; }
		}

		/// <summary>
		/// Null and destroyed objects test false.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && o.alive;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>()).FirstOrDefault();
		}
	}

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// Awake runs at once when the object is active, else on the first frame it is.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour && activeInHierarchy)
			{
				behaviour.Wake();
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of this object, enabled or not.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
			{
				Engine.Call(behaviour, methodName, value == null ? null : new[] { value });
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool alive
		{
			get { return gameObject.alive; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// This object's component first, then the active children's, depth first.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			T found = gameObject.activeInHierarchy ? GetComponent<T>() : null;
			for (int i = 0; found == null && i < transform.childCount; i++)
			{
				found = transform.GetChild(i).GetComponentInChildren<T>();
			}
			return found;
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 facing = Vector3.forward;
		public Vector3 localPosition;

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void LookAt(Transform target)
		{
			Vector3 to = target.position - position;
			if (to.magnitude > 0)
			{
				facing = to * (1 / to.magnitude);
			}
		}

		/// <summary>
		/// Moves in this transform's own space: z along the facing, x to its right on level ground.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			Vector3 right = new Vector3(facing.z, 0, -facing.x);
			if (right.magnitude > 0)
			{
				right = right * (1 / right.magnitude);
			}
			position = position + facing * translation.z + right * translation.x + new Vector3(0, translation.y, 0);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward
		{
			get { return new Vector3(0, 0, 1); }
		}

		public float magnitude
		{
			get { return (float)System.Math.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Coroutines are started and stopped by method name, run to their first yield at once and resume
	/// each frame; WaitForSeconds counts scaled time. Deactivating the object stops them.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		class Routine
		{
			public string name;
			public IEnumerator body;
			public int frame;
			public double until;
		}

		readonly List<Routine> routines = new List<Routine>();
		bool awoken;
		internal bool started;

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Engine.Call(this, "Awake", null);
			}
		}

		public void StartCoroutine(string methodName)
		{
			Routine routine = new Routine { name = methodName, body = (IEnumerator)GetType().GetMethod(methodName, Engine.Methods).Invoke(this, null) };
			routines.Add(routine);
			Step(routine);
		}

		public void StopCoroutine(string methodName)
		{
			routines.RemoveAll(r => r.name == methodName);
		}

		void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = Engine.frame;
			routine.until = Engine.time + (wait == null ? 0 : wait.seconds);
		}

		internal void Resume()
		{
			if (!gameObject.activeInHierarchy)
			{
				routines.Clear();
			}
			foreach (Routine routine in routines.ToArray())
			{
				// A small margin keeps float steps from costing an extra frame.
				if (routines.Contains(routine) && routine.frame < Engine.frame && Engine.time + 1e-4 >= routine.until)
				{
					Step(routine);
				}
			}
		}
	}
}
