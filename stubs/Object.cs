// Stand-in for the Unity engine (not Unity itself): its objects, components and transforms, with only
// the members that src/ calls. A destroyed object compares equal to null, as in Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => Dead(a) && Dead(b) || ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		// Immediate here: a GameObject leaves the scene with its children, a component leaves its object.
		public static void Destroy(Object o) {
			if (o == null)
				return;
			o.destroyed = true;
			if (o is Component c)
				c.gameObject.components.Remove(c);
			if (o is GameObject go) {
				Engine.scene.Remove(go);
				foreach (Component part in go.components)
					part.destroyed = true;
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject);
				go.transform.parent = null;
			}
		}

		public static void DontDestroyOnLoad(Object o) {
			(o as GameObject ?? ((Component)o).gameObject).persistent = true;
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject go in Engine.scene) {
				// Only the object's own active flag is checked; Unity also skips objects under an
				// inactive parent.
				Component found = go.active ? go.GetComponent(type) : null;
				if (found != null)
					return found;
			}
			return null;
		}

		// A live clone of a GameObject with its children and its components' fields; its scripts wake as
		// Unity wakes them.
		public static Object Instantiate(Object original) {
			List<Component> added = new List<Component>();
			// A component passed here fails the cast; Unity would clone its object and return the
			// copy's component.
			GameObject copy = Clone((GameObject)original, null, added);
			copy.name += "(Clone)";
			foreach (Component c in added)
				Engine.Added(c);
			return copy;
		}

		static GameObject Clone(GameObject source, Transform parent, List<Component> added) {
			GameObject copy = new GameObject(source.name);
			copy.active = source.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components) {
				if (c is Transform)
					continue;
				Component n = copy.Attach(c.GetType());
				// All fields, private ones too, are copied by reference, with arrays
				// shallow-cloned, so links to the original's children still point there. Unity
				// copies serialized fields and remaps such links to the clone.
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(n, f.GetValue(c) is Array a ? a.Clone() : f.GetValue(c));
				added.Add(n);
			}
			foreach (Transform child in source.transform.children)
				Clone(child.gameObject, copy.transform, added);
			return copy;
		}
	}

	public class GameObject : Object {
		public string name;
		public bool active = true;
		internal bool persistent;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = (Transform)Attach(typeof(Transform));
			Engine.scene.Add(this);
		}

		public Transform transform { get; }
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		internal Component Attach(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type) {
			Component c = Attach(type);
			// Awake runs here only after a frame has played since the last scene load, for an
			// active object in the scene; otherwise it waits for the next Engine.Frame. Unity
			// calls it at once on an active object.
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c));

		// Calls the method, private too, on each component that has it.
		public void SendMessage(string methodName, object value) {
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
		public static void print(object message) => Console.WriteLine(message);
	}

	// Position and rotation are kept relative to the parent, so children follow it; no scale.
	public class Transform : Component {
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation {
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		// The world position and rotation are kept.
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform GetChild(int index) => children[index];
		public Vector3 forward => rotation * new Vector3(0f, 0f, 1f);
		public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public void Translate(float x, float y, float z) => position = position + TransformDirection(new Vector3(x, y, z));
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public Vector3 TransformPoint(Vector3 point) => position + rotation * point;
	}
}
