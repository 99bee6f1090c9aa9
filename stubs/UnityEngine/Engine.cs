// Stand-in for the Unity engine (UnityEngine): a plain host for the game's scripts, not a rebuild.
// The engine's static services, the build settings, and the frame loop that the host's part drives:
// Unity's lifecycle order, messages found by name, bodies moved by their velocity, and contacts that
// the host begins and ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime => 0.02f;
		public static float fixedDeltaTime => 0.02f;
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);

		public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		/// <summary>Stand-in: the host sets an axis, as a player's stick would.</summary>
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;
	}

	/// <summary>Kept in memory and in a file in the working folder, so they survive between runs.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs => prefs ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

		public static void SetInt(string key, int value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));

		public static string GetString(string key, string defaultValue = "") => Prefs.TryGetValue(key, out string v) ? v : defaultValue;

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
			File.WriteAllLines(file, Prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			File.Delete(file);
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index) => SceneManager.LoadScene(index);

		public static void LoadLevel(string name) => SceneManager.LoadScene(name);
	}

	/// <summary>Stand-in: the frame loop and the contacts, driven by the host's part.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		static readonly List<Contact> contacts = new List<Contact>();

		class Contact
		{
			public GameObject a, b;
			public string phase = "Enter";
		}

		/// <summary>Loads a scene of the build settings now: the current scene's objects go, the new one is built.</summary>
		public static void Load(int index)
		{
			objects.ForEach(g => g.destroyed = true);
			objects.Clear();
			contacts.Clear();
			destroyQueue.Clear();
			SceneManager.pending = null;
			SceneManager.active = index;
			Console.WriteLine("[cena] " + SceneManager.buildSettings[index].name);
			SceneManager.buildSettings[index].build();
			AwakePending();
		}

		/// <summary>One frame: pending Starts, FixedUpdate, the physics step, Update, then pending Destroys and
		/// a pending scene load.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			Pass("FixedUpdate");
			foreach (Rigidbody2D body in objects.Where(g => g.live).SelectMany(g => g.GetComponents<Rigidbody2D>()).ToList())
			{
				body.transform.position += new Vector3(body.velocity.x * Time.fixedDeltaTime, body.velocity.y * Time.fixedDeltaTime, 0);
			}
			contacts.RemoveAll(c => !c.a.live || !c.b.live);
			foreach (Contact contact in contacts.ToList())
			{
				Touching(contact.a, contact.b, contact.phase);
				Touching(contact.b, contact.a, contact.phase);
				if (contact.phase == "Exit")
				{
					contacts.Remove(contact);
				}
				contact.phase = "Stay";
			}
			Pass("Update");
			Time.time += Time.deltaTime;
			foreach (GameObject g in destroyQueue.ToList())
			{
				g.transform.parent?.children.Remove(g.transform);
				Kill(g);
			}
			destroyQueue.Clear();
			objects.RemoveAll(g => g.destroyed);
			if (SceneManager.pending is int next)
			{
				Load(next);
			}
		}

		/// <summary>A and B begin to touch: Enter at the next physics step, then Stay every step.</summary>
		public static void Touch(GameObject a, GameObject b)
		{
			Contact contact = Find(a, b);
			if (contact == null)
			{
				contacts.Add(new Contact { a = a, b = b });
			}
			else if (contact.phase == "Exit")
			{
				contact.phase = "Stay";
			}
		}

		/// <summary>A and B part: Exit at the next physics step. False when they weren't touching.</summary>
		public static bool Separate(GameObject a, GameObject b)
		{
			Contact contact = Find(a, b);
			if (contact?.phase == "Enter")
			{
				contacts.Remove(contact);
			}
			else if (contact != null)
			{
				contact.phase = "Exit";
			}
			return contact != null;
		}

		static Contact Find(GameObject a, GameObject b) => contacts.FirstOrDefault(c => c.a == a && c.b == b || c.a == b && c.b == a);

		static void Touching(GameObject self, GameObject other, string phase)
		{
			Collider2D mine = self.GetComponent<Collider2D>(), theirs = other.GetComponent<Collider2D>();
			bool trigger = mine.isTrigger || theirs.isTrigger;
			object argument = trigger ? theirs : new Collision2D { gameObject = other };
			foreach (MonoBehaviour script in self.GetComponents<MonoBehaviour>())
			{
				Call(script, (trigger ? "OnTrigger" : "OnCollision") + phase + "2D", argument);
			}
		}

		static void Kill(GameObject g)
		{
			g.destroyed = true;
			foreach (Transform child in g.transform)
			{
				Kill(child.gameObject);
			}
		}

		static List<MonoBehaviour> Scripts() => objects.Where(g => g.live).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();

		internal static void AwakePending()
		{
			foreach (MonoBehaviour script in Scripts().Where(s => !s.awoken))
			{
				script.awoken = true;
				Call(script, "Awake");
			}
		}

		static void Pass(string message)
		{
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
			{
				Call(script, message);
			}
		}

		/// <summary>Calls a message method found by name, private ones included, as Unity does; an exception
		/// in it is printed and the frame goes on.</summary>
		internal static void Call(MonoBehaviour script, string method, object argument = null)
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				found?.Invoke(script, found.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (Exception e)
			{
				Exception cause = e is TargetInvocationException ? e.InnerException : e;
				Console.WriteLine($"{cause.GetType().Name}: {cause.Message} ({script.GetType().Name}.{method})");
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		/// <summary>Stand-in: the build settings, in order; the host gives each scene the code that builds it.</summary>
		public static readonly List<(string name, Action build)> buildSettings = new List<(string name, Action build)>();
		internal static int? pending;
		internal static int active;

		public static Scene GetActiveScene() => new Scene { name = buildSettings[active].name };

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadScene(int sceneBuildIndex) => Pend(sceneBuildIndex, sceneBuildIndex.ToString());

		public static void LoadScene(string sceneName) => Pend(buildSettings.FindIndex(s => s.name == sceneName), sceneName);

		static void Pend(int index, string scene)
		{
			if (index >= 0 && index < buildSettings.Count)
			{
				pending = index;
			}
			else
			{
				Console.WriteLine($"Scene '{scene}' couldn't be loaded: it is not in the build settings");
			}
		}
	}
}
