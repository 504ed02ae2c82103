// Stand-in for Unity's engine API: objects, game objects, components and transforms, written from
// the game's calls. It keeps the scene's objects in a registry; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// An address component is copied here
	/// </summary>
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		/// <summary>A copy of an asset; overridden where the data must be deep-copied.</summary>
		protected internal virtual Object Clone() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original)
		{
			Object copy;
			var go = original as GameObject;
			var comp = original as Component;
			// A component's copy returns before the rename below, so its GameObject keeps the
			// original name. Unity's Instantiate of a component names the new object with
			// "(Clone)" as well.
			if (go) copy = go.CloneHierarchy(null);
			else if (comp) return comp.gameObject.CloneHierarchy(null).GetComponent(comp.GetType());
			else copy = original.Clone();
			copy.name = original.name + "(Clone)";
			return copy;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			var t = copy is GameObject ? ((GameObject)copy).transform : copy is Component ? ((Component)copy).transform : null;
			if (t) { t.position = position; t.rotation = rotation; }
			return copy;
		}

		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void Destroy(Object obj) { if (obj) Engine.pendingDestroy.Add(obj); }
		public static void DestroyImmediate(Object obj) { if (obj) obj.DestroyNow(); }
		/// <summary>
		/// For a child object, this stub marks its root as kept. Unity accepts only root objects or
		/// components on them, and for a child it warns and keeps nothing.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj)
		{
			var go = obj as GameObject ?? (obj is Component ? ((Component)obj).gameObject : null);
			if (go) go.transform.root.gameObject.keptOnLoad = true;
		}

		internal virtual void DestroyNow() { destroyed = true; }
	}

	public class ScriptableObject : Object { }

	public partial class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool keptOnLoad;
		internal bool inScene;
		public int layer;
		/// <summary>
		/// A plain field that takes any string. Unity's tag setter throws when the tag is not
		/// defined in the project.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (var t in components) AddComponent(t);
		}
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			if (inScene) Engine.objects.Add(this);
			var t = new Transform();
			t.owner = this;
			this.components.Add(t);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy
		{
			get { return activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		/// <summary>
		/// Only sets the flag. Unlike Unity, no OnEnable or OnDisable is sent, and a component
		/// added while inactive never gets Awake when the object is switched on.
		/// </summary>
		public void SetActive(bool value) { activeSelfFlag = value; }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			if (activeInHierarchy) Engine.Send(c, "Awake");
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className) { return AddComponent(Engine.FindType(className)); }

		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string className)
		{
			foreach (var c in components) if (!c.destroyed && c.GetType().Name == className) return c;
			return null;
		}
		internal IEnumerable<Component> Components { get { return components.Where(c => !c.destroyed); } }

		public void SendMessage(string methodName, object value)
		{
			foreach (var c in components.ToList()) if (c is MonoBehaviour) Engine.Send(c, methodName, value);
		}
		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		/// <summary>Finds an active object by name, or by a path such as "girl/attire/clothes/upperGarment".</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split('/');
			foreach (var go in Engine.objects)
			{
				if (go.destroyed || go.name != parts[0] || !go.activeInHierarchy) continue;
				if (name.StartsWith("/") && go.transform.parent != null) continue;
				Transform t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
				if (t && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return this;
			foreach (var child in transform.children.ToList())
				foreach (var go in child.gameObject.Hierarchy()) yield return go;
		}

		/// <summary>Every GameObject in the scene (not prefabs, not destroyed).</summary>
		internal static IEnumerable<GameObject> SceneObjects { get { return Engine.objects.Where(g => !g.destroyed); } }

		internal override void DestroyNow()
		{
			foreach (var go in Hierarchy().ToList())
			{
				foreach (var c in go.components.ToList()) if (c is MonoBehaviour) Engine.Send(c, "OnDestroy");
				go.destroyed = true;
				foreach (var c in go.components) c.destroyed = true;
				Engine.objects.Remove(go);
			}
			if (transform.parent != null) transform.parent.children.Remove(transform);
		}

		/// <summary>Deep copy of this object and its children; references inside the copied hierarchy are remapped.</summary>
		internal GameObject CloneHierarchy(Transform parent)
		{
			var map = new Dictionary<object, object>();
			var copy = CloneInto(parent, map);
			foreach (var c in map.Values.OfType<Component>())
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c), m;
						if (v != null && !(c is Transform) && map.TryGetValue(v, out m)) f.SetValue(c, m);
					}
			foreach (var go in copy.Hierarchy())
				if (go.activeInHierarchy)
					foreach (var c in go.components.ToList()) Engine.Send(c, "Awake");
			return copy;
		}
		GameObject CloneInto(Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(name, parent != null ? parent.gameObject.inScene : true);
			map[this] = copy;
			copy.layer = layer;
			copy.tag = tag;
			copy.activeSelfFlag = activeSelfFlag;
			var t = copy.transform;
			t.localPosition = transform.localPosition;
			t.localRotation = transform.localRotation;
			t.localScale = transform.localScale;
			map[transform] = t;
			if (parent != null) t.parent = parent;
			foreach (var c in components.Skip(1))
			{
				if (c.destroyed) continue;
				var cc = (Component)c.Clone();
				cc.owner = copy;
				cc.started = false;
				cc.OnCloned();
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (var child in transform.children.ToList()) child.gameObject.CloneInto(t, map);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool started;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Camera camera { get { return owner.camera; } }
		public Light light { get { return owner.light; } }
		public Animation animation { get { return owner.animation; } }
		public Collider collider { get { return owner.collider; } }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponent(string className) { return owner.GetComponent(className); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
		/// <summary>Hook after a component is copied by Instantiate.</summary>
		protected internal virtual void OnCloned() { }
		internal override void DestroyNow()
		{
			// Destroying a Transform destroys its whole GameObject here. Unity refuses to destroy
			// a Transform and logs an error instead.
			if (this is Transform) { owner.DestroyNow(); return; }
			if (this is MonoBehaviour) Engine.Send(this, "OnDestroy");
			destroyed = true;
			owner.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field, so switching it sends no OnEnable or OnDisable, as Unity's enabled
		/// property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal object waitFor;
		internal int yieldFrame;
		internal bool done;
	}

	public enum Space { World = 0, Self = 1 }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentT; }
			// World position and rotation are kept across the reparent, but localScale is left
			// unchanged. Unity also adjusts the local scale so the world scale stays the same.
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
				position = p; rotation = r;
			}
		}
		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
			set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 q = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentT == null ? q : parentT.TransformPoint(q);
		}
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (parentT != null) p = parentT.InverseTransformPoint(p);
			Vector3 q = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(q.x / localScale.x, q.y / localScale.y, q.z / localScale.z);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.World) rotation = Quaternion.AngleAxis(angle, axis) * rotation;
			else localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
		}
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			if (relativeTo == Space.World) rotation = Quaternion.Euler(eulers) * rotation;
			else localRotation = localRotation * Quaternion.Euler(eulers);
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void Translate(Vector3 t, Space relativeTo)
		{
			position += relativeTo == Space.World ? t : TransformDirection(t);
		}
		public void Translate(Vector3 t) { Translate(t, Space.Self); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, worldUp);
		}
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }

		/// <summary>A child by name or path, inactive ones included.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (var part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => !c.destroyed && c.name == part);
				if (t == null) return null;
			}
			return t;
		}
	}
}
