// Stand-in for Unity's object model: Object (with Unity's null comparison for destroyed objects), GameObject,
// Component, Transform, Behaviour and MonoBehaviour with coroutines and Invoke. Positions are plain offsets
// from the parent (rotation and scale do not carry to children).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Equals compares references only, so a destroyed object does not equal null here, unlike
		/// Unity, whose Equals applies the same destroyed-is-null rule as ==.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives the name alone; Unity's ToString adds the type, as "name (Type)".
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			return Instantiate(original, go != null ? go.transform.position : Vector3.zero,
				go != null ? Quaternion.Euler(go.transform.eulerAngles.x, go.transform.eulerAngles.y, go.transform.eulerAngles.z) : Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = original as GameObject;
			// Any original that is not a GameObject, such as a Material, throws here with the null
			// message; Unity clones any Object.
			if (go == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject clone = go.CloneTree(null);
			clone.name = go.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.eulerAngles = rotation.eulerAngles;
			return clone;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				Engine.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
	}

	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;
		bool activeSelf = true;
		/// <summary>
		/// Any string is accepted as a tag, and FindGameObjectsWithTag gives an empty array for an
		/// unknown one; Unity throws for a tag the project does not define.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			Engine.scene.Add(this);
		}
		public GameObject() : this("New Game Object") { }

		public Transform transform { get { return ownTransform; } }
		public bool active { get { return activeSelf; } set { activeSelf = value; } }
		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public Component[] GetComponents(Type type) { return components.FindAll(c => type.IsInstanceOfType(c)).ToArray(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.m_Type0) == null)
					AddComponent(required.m_Type0);
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		// Finds an active object by name, or by a path from a root object ("a/b").
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject go in Engine.scene)
				if (go.name == path[0] && go.transform.parent == null || path.Length == 1 && go.name == name)
				{
					Transform t = path.Length == 1 ? go.transform : go.transform.FindChild(name.Substring(path[0].Length + 1));
					if (t != null && t.gameObject.activeInHierarchy)
						return t.gameObject;
				}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			// Adds only a MeshRenderer; Unity's primitives also get a MeshFilter and a collider.
			go.AddComponent<MeshRenderer>();
			return go;
		}

		internal GameObject CloneTree(Transform parent)
		{
			GameObject clone = new GameObject(name);
			clone.tag = tag;
			clone.activeSelf = activeSelf;
			clone.transform.parent = parent;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localScale = transform.localScale;
			clone.transform.eulerAngles = transform.eulerAngles;
			for (int i = 1; i < components.Count; i++)
				clone.components.Add(components[i].CloneFor(clone));
			foreach (Transform child in transform.children)
				child.gameObject.CloneTree(clone.transform);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public Light light { get { return gameObject.light; } }
		public AudioSource audio { get { return gameObject.audio; } }

		// Called once a frame on active objects, for the parts that keep time (particles).
		internal virtual void Tick(float deltaTime) { }

		internal virtual Component CloneFor(GameObject owner)
		{
			// This is a shallow copy: a field pointing to another object of the original tree
			// still points there in the clone. Unity's Instantiate redirects such references to
			// the matching cloned objects.
			Component clone = (Component)MemberwiseClone();
			clone.gameObject = owner;
			return clone;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 euler;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				// Setting the parent keeps localPosition, so the world position shifts with the
				// new parent; Unity's parent setter keeps the world position instead.
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles
		{
			get { return euler; }
			set { euler = new Vector3(Mathf.Repeat(value.x, 360), Mathf.Repeat(value.y, 360), Mathf.Repeat(value.z, 360)); }
		}

		/// <summary>
		/// Adds axis times angle to the Euler angles, whereas Unity rotates about the axis. The two
		/// agree only in simple cases, such as one turn about z from zero rotation.
		/// </summary>
		public void Rotate(Vector3 axis, float angle) { eulerAngles = euler + axis * angle; }

		// Finds a child (active or not) by name or by a path of names below this one.
		public Transform FindChild(string name)
		{
			Transform current = this;
			foreach (string part in name.Split('/'))
			{
				current = current.children.Find(c => c.gameObject.name == part);
				if (current == null)
					return null;
			}
			return current;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component CloneFor(GameObject owner)
		{
			MonoBehaviour clone = (MonoBehaviour)base.CloneFor(owner);
			clone.started = false;
			return clone;
		}

		public IEnumerator StartCoroutine(string methodName)
		{
			MethodInfo method = Engine.Method(GetType(), methodName);
			if (method == null)
			{
				Debug.Log("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Engine.StartRoutine(this, methodName, (IEnumerator)method.Invoke(this, null));
		}

		public IEnumerator StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, null, routine); }

		public void StopCoroutine(string methodName)
		{
			foreach (Engine.Routine r in Engine.routines)
				if (r.owner == (object)this && r.name == methodName)
					r.stopped = true;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, name = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.owner == (object)this && i.name == methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.invokes.Exists(i => i.owner == (object)this && i.name == methodName);
		}

		public static void print(object message) { Debug.Log(message); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
