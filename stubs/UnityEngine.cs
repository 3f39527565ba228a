//Stand-in for the Unity engine: just the members that src/ calls, run by Program.cs
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class VectorAxes
	{
		extension(ref Vector2 v)
		{
			public float x { get => v.X; set => v.X = value; }
			public float y { get => v.Y; set => v.Y = value; }
		}
	}

	public struct Quaternion { public static Quaternion identity; }
	public static class Time { public static float deltaTime = 0.02f; }
	public static class Input { public static Func<string, float> GetAxis; }
	public static class Mathf { public static float Sign(float f) => f >= 0 ? 1 : -1; }
	public static class Random
	{
		static System.Random random = new();
		public static void InitState(int seed) => random = new(seed);
		public static float Range(float min, float max) => min + random.NextSingle() * (max - min);
	}
	public class Collision2D { public GameObject gameObject; }

	public class Transform
	{
		public Vector2 position;
		public float angle;
		public void Rotate(Vector3 eulers) => angle = (angle + eulers.Z) % 360;
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)", original.tag, original.components.Select(c => (Component)c.MemberwiseClone()).ToArray());
			copy.transform.position = position;
			// Start runs here at once, while Unity defers it until just before the clone's first
			// update.
			copy.SendMessage("Start");
			return copy;
		}
	}
	public class MonoBehaviour : Component { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		//mass one
		public void AddForce(Vector2 force) => velocity += force * Time.deltaTime;
	}

	public class GameObject
	{
		//the loaded scene
		public static List<GameObject> scene = new();
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform = new();
		public Component[] components;

		public GameObject(string name, string tag, params Component[] components)
		{
			(this.name, this.tag, this.components) = (name, tag, components);
			foreach (var c in components)
				c.gameObject = this;
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);
		public void SetActive(bool value) => activeSelf = value;
		public bool CompareTag(string tag) => this.tag == tag;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, params object[] args)
		{
			foreach (var c in components)
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args);
		}
	}

	namespace UI
	{
		public class Text { public string text; }
		public class Button : Component { }
	}

	namespace SceneManagement
	{
		//set by the start
		public static class SceneManager { public static Action<string> LoadScene; }
	}
}
