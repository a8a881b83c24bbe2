// Stands in for the Unity engine: objects, components, behaviours and transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		internal static int made;
		string objectName;
		internal bool destroyed;
		internal int id = ++made;

		public virtual string name { get => objectName; set => objectName = value; }
		internal virtual bool Gone => destroyed;

		static bool IsNull(Object o) => (object)o == null || o.Gone;
		/// <summary>A missing or destroyed object is false and equals null.</summary>
		public static implicit operator bool(Object o) => !IsNull(o);
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && IsNull(this);
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
		public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
	}

	public class Component : Object {
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public override string name { get => owner.name; set => owner.name = value; }
		internal override bool Gone => destroyed || owner.destroyed;
		public string tag { get => owner.tag; set => owner.tag = value; }
		public AudioSource audio => owner.audio;
		public Rigidbody rigidbody => owner.rigidbody;
		public Collider collider => owner.collider;
		public Animation animation => owner.animation;
		public GUITexture guiTexture => owner.guiTexture;
		public Component GetComponent(Type type) => owner.GetComponent(type);
		public Component GetComponentInChildren(Type type) => owner.GetComponentInChildren(type);
		public void SendMessage(string method) => owner.SendMessage(method);
		public void SendMessage(string method, object value) => owner.SendMessage(method, value);

		/// <summary>The copy that Instantiate makes; components holding their own state copy it.</summary>
		internal virtual Component Copy() {
			Component c = (Component)MemberwiseClone();
			c.id = ++made;
			return c;
		}
	}

	public class Coroutine { }

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public void StopAllCoroutines() => Engine.StopCoroutines(this);
		public static void print(object message) => Engine.Print("" + message);
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, prefab;
		/// <summary>
		/// Any string is accepted here; in Unity, setting a tag that is not defined in the
		/// project's tag list throws.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; internal set; }

		/// <summary>A new object enters the scene being built or played; Engine.Prefab takes it out.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool register) {
			this.name = name;
			if (register) {
				transform = AddComponent<Transform>();
				Engine.objects.Add(this);
			}
		}

		public bool active => activeInHierarchy;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => Engine.SetActive(this, value);

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { owner = this };
			components.Add(c);
			if (c is MonoBehaviour) Engine.Wake(this);
			return c;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
		/// <summary>
		/// Components are found here whatever the objects' active state; Unity's
		/// GetComponentInChildren without its includeInactive flag returns only components on
		/// active objects.
		/// </summary>
		public Component GetComponentInChildren(Type type) {
			Component c = GetComponent(type);
			foreach (Transform child in transform.children)
				c = c ?? child.gameObject.GetComponentInChildren(type);
			return c;
		}

		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Renderer renderer => GetComponent<Renderer>();

		/// <summary>
		/// Only the exact name is matched; Unity's GameObject.Find also takes a slash-separated
		/// path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name && !g.Gone && g.activeInHierarchy);

		public void SendMessage(string method) => Engine.Message(this, method, false, null);
		public void SendMessage(string method, object value) => Engine.Message(this, method, true, value);
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position and rotation, as the engine does.</summary>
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

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation {
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public Vector3 TransformDirection(float x, float y, float z) => rotation * new Vector3(x, y, z);
		public void Translate(Vector3 translation) => position = position + rotation * translation;

		internal Transform Root => parentTransform == null ? this : parentTransform.Root;

		internal void Attach(Transform copyParent) {
			parentTransform = copyParent;
			copyParent?.children.Add(this);
		}

		internal override Component Copy() {
			Transform t = (Transform)base.Copy();
			t.children = new List<Transform>();
			t.parentTransform = null;
			return t;
		}
	}
}
