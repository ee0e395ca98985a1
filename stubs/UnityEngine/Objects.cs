// Stand-in for Unity's objects and components: only the members the game's scripts call, plus
// what the host needs to lay out a scene (AddComponent, Sprite and AudioClip names, collider size).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		/// <summary>A new object joins the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.Objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>In the order the components were added.</summary>
		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public void Translate(Vector3 translation)
		{
			position.x += translation.x;
			position.y += translation.y;
			position.z += translation.z;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs to the first yield now; each yield waits for the end of the frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}
	}

	public class Canvas : Behaviour { }

	public class Collider2D : Behaviour
	{
		/// <summary>Width (x) and height (y) of the collider's rectangle, centred on the object.</summary>
		public Vector3 size;
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Engine.Played.Add(clip.name);
		}
	}

	public class Sprite
	{
		public string name;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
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

		public static Vector3 down => new Vector3(0, -1, 0);

		public static Vector3 operator *(Vector3 v, float d)
		{
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>The int form excludes max.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
		public Color color;
	}

	public class Button : Behaviour
	{
		/// <summary>The Image beside the button.</summary>
		public Image image => GetComponent<Image>();
	}
}
