// Stand-in for Unity's scene objects (Object, GameObject, Component, MonoBehaviour, Transform, RectTransform).
// Not Unity: only what the scripts in src/, the example host and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) {
			if (o is Component c) return c.gameObject;
			return !(o is null) && !o.destroyed;
		}

		public static void Destroy(Object obj, float t = 0) {
			// Only a GameObject is accepted here, because the cast throws for a Component. Unity
			// instead accepts a component and removes just that component.
			Engine.Later(t, obj, ((GameObject)obj).Remove);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(original as GameObject ?? (original as Component).gameObject, null, map);
			foreach (Object o in map.Values)
				foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(o) is Object from && map.TryGetValue(from, out Object to)) f.SetValue(o, to);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)map[original];
		}

		static GameObject Clone(GameObject from, Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(from.name) { tag = from.tag, active = from.active };
			map[from] = copy;
			map[from.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = from.transform.localPosition;
			copy.transform.localRotation = from.transform.localRotation;
			foreach (Component c in from.components.Skip(1)) {
				Component n = (Component)c.MemberwiseClone();
				n.gameObject = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in from.transform.children) Clone(child.gameObject, copy.transform, map);
			return copy;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name, params Type[] components) {
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			// Only the flag changes. This stub never calls OnEnable or OnDisable, which Unity
			// calls when activation changes.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			// Awake waits here for the next Engine.Frame, unlike Unity, which calls it during
			// AddComponent when the object is active.
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() {
			return Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options) {
			Send(Tree(), methodName, options);
		}

		public static GameObject Find(string name) {
			return Engine.Active().FirstOrDefault(g => g.name == name);
		}

		/// <summary>
		/// Any tag string either matches or gives null here, unlike Unity, which throws for a tag
		/// that is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag) {
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return FindWithTag(tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.Active().Where(g => g.tag == tag).ToArray();
		}

		internal IEnumerable<GameObject> Tree() {
			return new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree()));
		}

		internal void Remove() {
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
			transform.parent?.children.Remove(transform);
			destroyed = true;
			Engine.objects.Remove(this);
		}

		internal static void Send(IEnumerable<GameObject> targets, string methodName, SendMessageOptions options) {
			bool received = false;
			foreach (MonoBehaviour b in targets.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray())
				received |= b.Call(methodName);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.Log("Error: SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name => gameObject.name;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options) {
			var up = new List<GameObject>();
			for (Transform t = transform; t != null; t = t.parent) up.Add(t.gameObject);
			GameObject.Send(up, methodName, options);
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoke, started;

		public void Invoke(string methodName, float time) {
			Engine.Later(time, this, () => Call(methodName));
		}

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) Engine.Later((routine.Current as WaitForSeconds)?.seconds ?? 0, this, () => StartCoroutine(routine));
		}

		internal bool Call(string methodName) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			return m != null;
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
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
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value.normalized : Quaternion.Inverse(parent.rotation) * value.normalized; }
		}

		public void Translate(Vector3 translation) {
			position += rotation * translation;
		}

		public void Rotate(Vector3 eulers) {
			rotation = rotation * Quaternion.Euler(eulers);
		}

		public Vector3 TransformDirection(Vector3 direction) {
			return rotation * direction;
		}
	}

	public class RectTransform : Transform {
		public Vector3 localScale = new Vector3(1, 1, 1);
	}
}
