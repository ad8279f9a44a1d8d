// Stand-in for the Unity engine, which can't be had here: a plain scene of objects and components with
// only the members that src/ and player/ call. There is no physics and no drawing: a rigidbody only
// adds up the forces it is given, a GUI button only tests this frame's click against its rect, and
// the player sets the input, the clock and the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Clones the object that the original belongs to, every component with its field values,
		/// puts the clone in the scene and returns the clone's counterpart of the original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = (GameObject)source.MemberwiseClone();
			clone.components = new List<Component>();
			foreach (Component component in source.components)
			{
				Component copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			GameObject.scene.Add(clone);
			return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// The objects in the scene, in the order they came; an asset such as a prefab is not in it.
		/// </summary>
		public static List<GameObject> scene = new List<GameObject>();

		public string name;

		public List<Component> components = new List<Component>();

		public GameObject(string name, bool asset = false)
		{
			this.name = name;
			AddComponent<Transform>();
			if (!asset)
			{
				scene.Add(this);
			}
		}

		public virtual Transform transform => GetComponent<Transform>();

		public virtual Rigidbody rigidbody => GetComponent<Rigidbody>();

		/// <summary>
		/// As the engine's serializer does for a component in a scene, each GUIContent field gets a new
		/// GUIContent.
		/// </summary>
		public virtual T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			foreach (FieldInfo field in typeof(T).GetFields())
			{
				if (field.FieldType == typeof(GUIContent))
				{
					field.SetValue(component, new GUIContent());
				}
			}
			components.Add(component);
			return component;
		}

		public virtual T GetComponent<T>() where T : Component
		{
			return components.Find(component => component is T) as T;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public virtual Rigidbody rigidbody => gameObject.rigidbody;

		public virtual Camera camera => gameObject.GetComponent<Camera>();
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// The sum of every force added, kept since there is no physics to spend it.
		/// </summary>
		public Vector3 force;

		public virtual void AddForce(Vector3 force)
		{
			this.force += force;
		}
	}

	public class Camera : Component
	{
		public bool isOrthoGraphic;

		public float orthographicSize;

		public float fieldOfView;
	}

	public class Texture2D : Object
	{
	}

	public class GUIContent
	{
		public Texture2D image;
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3((float)0, (float)0, (float)0);

		public float sqrMagnitude => x * x + y * y + z * z;

		public void Normalize()
		{
			this = this * (1f / (float)Math.Sqrt(sqrMagnitude));
		}

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion((float)0, (float)0, (float)0, 1f);
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public enum KeyCode
	{
		None,
		D
	}

	public enum ScreenOrientation
	{
		Portrait,
		LandscapeLeft
	}

	public static class Input
	{
		public static Vector3 acceleration;

		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// The key pressed this frame.
		/// </summary>
		public static KeyCode keyDown;

		public static float GetAxis(string axisName) => axes[axisName];

		public static bool GetKeyDown(KeyCode key) => key == keyDown;
	}

	public static class Time
	{
		public static float time;

		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width;

		public static int height;

		public static ScreenOrientation orientation;
	}

	public static class GUI
	{
		/// <summary>
		/// Where the press of this frame fell, in GUI pixels from the top left; null with no press.
		/// </summary>
		public static Vector3? click;

		public static bool Button(Rect position, GUIContent content) => click.HasValue && position.Contains(click.Value);
	}

	public static class Resources
	{
		public static Object Load(string path) => File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D() : null;
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		/// <summary>
		/// A value between the two bounds, which may come in either order.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

		public static float value => (float)random.NextDouble();

		/// <summary>
		/// A rotation picked evenly among all rotations.
		/// </summary>
		public static Quaternion rotation
		{
			get
			{
				double u = random.NextDouble();
				double a = 2 * Math.PI * random.NextDouble();
				double b = 2 * Math.PI * random.NextDouble();
				return new Quaternion((float)(Math.Sqrt(1 - u) * Math.Sin(a)), (float)(Math.Sqrt(1 - u) * Math.Cos(a)), (float)(Math.Sqrt(u) * Math.Sin(b)), (float)(Math.Sqrt(u) * Math.Cos(b)));
			}
		}
	}

	public static class Mathf
	{
		public static float Max(float a, float b) => Math.Max(a, b);

		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
