// Stand-in for the Unity engine (UnityEngine): a plain host for the game's scripts, not a rebuild.
// The built-in components and values the scripts use. Physics has no gravity and no collision
// detection; the screen and speakers are the console.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float mass = 1;
		public float gravityScale = 1;

		public void AddForce(Vector2 force) => velocity += force * (Time.fixedDeltaTime / mass);
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	public class AnimatorControllerParameter
	{
		public string name;
	}

	/// <summary>Keeps its bools; its parameters are the bools set so far.</summary>
	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;

		public AnimatorControllerParameter[] parameters => bools.Keys.Select(k => new AnimatorControllerParameter { name = k }).ToArray();
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	/// <summary>Playing a clip prints the source's object and the clip's name.</summary>
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => System.Console.WriteLine($"[som] {name}: {clip?.name}");
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public override string ToString() => $"({Mathf.Text(x)}, {Mathf.Text(y)})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({Mathf.Text(x)}, {Mathf.Text(y)}, {Mathf.Text(z)})";
	}

	/// <summary>Rotations are kept, not applied.</summary>
	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public static class Mathf
	{
		public static float Sin(float f) => (float)System.Math.Sin(f);

		public static int FloorToInt(float f) => (int)System.Math.Floor(f);

		internal static string Text(float f) => f.ToString("F2", CultureInfo.InvariantCulture);
	}
}

namespace UnityEngine.UI
{
	/// <summary>Prints its object's name and its text whenever the text changes.</summary>
	public class Text : Component
	{
		string shown = "";

		public string text
		{
			get => shown;
			set
			{
				if (value != shown)
				{
					System.Console.WriteLine($"[texto] {name}: {value}");
				}
				shown = value;
			}
		}
	}
}
