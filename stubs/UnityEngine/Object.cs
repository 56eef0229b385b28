// Stand-in for the Unity engine, the host, which no registry serves: its objects, components and
// transforms, with plain behaviour and only the members that the game's scripts call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		// Prefabs are kept inactive by the host, out of the scene: the clone is placed in it, active.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object> ();
			// Only a GameObject can be cloned here, as the cast fails for a component; Unity also
			// clones a component's object and returns the copied component.
			GameObject clone = ((GameObject)original).Clone (map);
			clone.name = original.name + "(Clone)";
			// The clone is always active here; Unity keeps the original's active state.
			clone.activeSelf = true;
			clone.transform.position = position;
			clone.transform.localRotation = rotation;
			foreach (object copy in map.Values)
				for (System.Type t = copy.GetType (); t != typeof (Component) && copy is Component; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue (copy);
						if (value != null && map.ContainsKey (value))
							f.SetValue (copy, map [value]);
					}
			return clone;
		}

		internal Object Copy ()
		{
			return (Object)MemberwiseClone ();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; }
		public Transform transform { get; private set; }

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		internal bool activeInHierarchy {
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// Sets the flag only; Unity also sends OnEnable or OnDisable.
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		public static GameObject Find (string name)
		{
			return scene.Find (g => g.activeInHierarchy && g.name == name);
		}

		public void SendMessage (string methodName)
		{
			// A message that no component takes is dropped silently; Unity by default logs an
			// error.
			foreach (Component c in components.ToArray ())
				Engine.Call (c, methodName);
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray ())
				Engine.Call (c, methodName, value);
		}

		internal GameObject Clone (Dictionary<object, object> map)
		{
			var clone = new GameObject (name) { tag = tag, activeSelf = activeSelf };
			map [this] = clone;
			map [transform] = clone.transform;
			clone.transform.position = transform.position;
			clone.transform.localRotation = transform.localRotation;
			foreach (Component c in components)
				if (c != transform) {
					var copy = (Component)c.Copy ();
					copy.gameObject = clone;
					copy.started = false;
					clone.components.Add (copy);
					map [c] = copy;
				}
			foreach (Transform child in transform.children)
				child.gameObject.Clone (map).transform.SetParent (clone.transform);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Collider collider { get { return gameObject.GetComponent<Collider> (); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer> (); } }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		/// <summary>
		/// Position is stored per transform, so moving a parent leaves its children in place,
		/// unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;
		internal Transform parent;
		internal List<Transform> children = new List<Transform> ();

		public void SetParent (Transform p)
		{
			if (parent != null)
				parent.children.Remove (this);
			parent = p;
			if (p != null)
				p.children.Add (this);
		}

		public Transform FindChild (string name)
		{
			return children.Find (c => c.gameObject.name == name);
		}
	}
}
