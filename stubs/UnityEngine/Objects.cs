// Stand-in for the Unity engine (UnityEngine): a plain host for the game's scripts, not a rebuild.
// Objects, components and the hierarchy: only the members the scripts call, plus what the host's part
// (the example) needs to build scenes.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		/// <summary>Takes a GameObject and its children out of the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject g)
			{
				Engine.destroyQueue.Add(g);
			}
		}

		/// <summary>Copies the original's whole object, with its children and components, into the scene;
		/// references that point inside the original point to the copy's parts.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = Copy(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour script in map.Values.OfType<MonoBehaviour>())
			{
				for (System.Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(script) is Object value && map.TryGetValue(value, out Object inCopy))
						{
							field.SetValue(script, inCopy);
						}
					}
				}
			}
			Engine.AwakePending();
			return (T)map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag };
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component component in source.components.Where(c => c is not Transform))
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script)
				{
					script.awoken = script.started = false;
				}
				copy.components.Add(clone);
				map[component] = clone;
			}
			foreach (Transform child in source.transform)
			{
				Copy(child.gameObject, copy.transform, map);
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		/// <summary>Stand-in: a prefab, with its children, is kept out of the scene: not found, not updated.</summary>
		public bool isPrefab;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		internal bool live => !destroyed && !transform.root.gameObject.isPrefab;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T GetComponentInChildren<T>() where T : class
		{
			return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		/// <summary>Calls the named method on every script of this object, with the value when it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				Engine.Call(script, methodName, value);
			}
		}

		/// <summary>Finds a live scene object by name, or by a path of names such as "Jaula_2/Gaiola".</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return Engine.objects.FirstOrDefault(g => g.live && g.name == path[^1] && HasParents(g.transform.parent, path, path.Length - 2));
		}

		static bool HasParents(Transform parent, string[] path, int i)
		{
			return i < 0 || parent != null && parent.name == path[i] && HasParents(parent.parent, path, i - 1);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();

		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public static void print(object message) => System.Console.WriteLine(message);
	}

	/// <summary>Positions are kept relative to the parent; rotation and scale don't carry to children.</summary>
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>As in Unity, the world position stays when the parent changes.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Transform root => parentTransform == null ? this : parentTransform.root;

		public void Translate(Vector3 translation) => position += translation;

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}
}
