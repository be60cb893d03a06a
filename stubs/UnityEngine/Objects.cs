// Stand-in for the Unity engine: objects, game objects and their components.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			var map = new Dictionary<Object, Object> { [source] = copy, [source.transform] = copy.transform };
			foreach (Component c in source.components)
				if (!(c is Transform))
				{
					var k = (Component)c.MemberwiseClone();
					k.gameObject = copy;
					if (k is Behaviour b) b.started = false;
					copy.components.Add(k);
					map[c] = k;
				}
			foreach (Component k in copy.components)
				for (var t = k.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(k) is Object o && map.TryGetValue(o, out Object to)) f.SetValue(k, to);
			foreach (Component k in copy.components)
				if (k is MonoBehaviour m) Engine.Send(m, "Awake");
			return copy;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);
		public static void Destroy(Object obj, float t)
		{
			if (obj is not null) Engine.destructions.Add((obj, Engine.time + t));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;
		public string tag { get; set; } = "Untagged";
		public bool active { get; internal set; } = true;
		public bool activeSelf => active;
		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			components.Add(new Transform { gameObject = this });
			if (inScene) Engine.scene.Add(this);
		}

		internal bool Alive => !destroyed && active && inScene;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour m && inScene && !Engine.building) Engine.Send(m, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.scene)
				if (go.tag == tag && go.Alive) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Engine.scene.FindAll(go => go.tag == tag && go.Alive).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		internal bool started;
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		Quaternion _rotation = Quaternion.identity;
		public Vector3 position { get; set; }
		public Quaternion rotation { get => _rotation; set => _rotation = value.Normalized; }
		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * Vector3.right;

		public void Translate(Vector3 translation) => position = position + rotation * translation;
		public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
		public void Rotate(Vector3 eulers, Space relativeTo) => Rotate(eulers.x, eulers.y, eulers.z, relativeTo);
		public void Rotate(float x, float y, float z, Space relativeTo) =>
			rotation = relativeTo == Space.World ? Quaternion.Euler(x, y, z) * rotation : rotation * Quaternion.Euler(x, y, z);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target)
		{
			if (!target) return;
			Vector3 d = target.position - position;
			if (d.Length > 1e-6f) rotation = Quaternion.LookRotation(d, Vector3.up);
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public class Rigidbody : Component
	{
		internal Vector3 velocity, force;
		public float mass = 1;
		public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
		public void AddForce(Vector3 f) => force = force + f;
	}

	public class Renderer : Component { }

	public class Collider : Component
	{
		public float radius = 1;
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}
}
