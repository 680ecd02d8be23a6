// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), the host, which is not here: only
// the members this project calls, plain, so that its scripts build and run outside the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool bDestroyed = false;

		public static void Destroy(Object obj)
		{
			obj.bDestroyed = true;
		}

		// As in Unity, a destroyed object, or a component of a destroyed GameObject, tests false.
		public static implicit operator bool(Object obj)
		{
			Component c = obj as Component;
			return obj != null && !obj.bDestroyed && (c == null || c.gameObject);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class ScriptableObject : Object
	{
	}

	public class GameObject : Object
	{
		public Transform transform;
		List<Component> listComponent = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		// An added RectTransform takes the place of the plain Transform, as in Unity.
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			if(c is Transform)
				transform = c as Transform;
			else
				listComponent.Add(c);
			return c;
		}

		// Calls the method of that name, public or not, on every component that has one.
		public void SendMessage(string methodName)
		{
			foreach(Component c in listComponent)
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(m != null)
					m.Invoke(c, null);
			}
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Parents only move their children here: no rotation or scale is applied.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}

		public void SetParent(Transform p)
		{
			parent = p;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}

	public struct Vector2
	{
		public float x, y;
		public static readonly Vector2 zero = new Vector2(0, 0);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 one = new Vector3(1, 1, 1);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float f)
		{
			return new Vector3(a.x * f, a.y * f, a.z * f);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion { w = 1 };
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

	// An orthographic camera looking along +z with no rotation.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public int pixelWidth = 1920, pixelHeight = 1080;
	}

	public class RectTransformUtility
	{
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 pos)
		{
			Vector3 c = cam.transform.position;
			float f = cam.pixelHeight / 2f / cam.orthographicSize;
			return new Vector2((pos.x - c.x) * f + cam.pixelWidth / 2f, (pos.y - c.y) * f + cam.pixelHeight / 2f);
		}

		// The point under the screen point on the plane of rt, which faces the camera.
		public static bool ScreenPointToWorldPointInRectangle(RectTransform rt, Vector2 sp, Camera cam, out Vector3 pos)
		{
			Vector3 c = cam.transform.position;
			float f = cam.orthographicSize / (cam.pixelHeight / 2f);
			pos = new Vector3((sp.x - cam.pixelWidth / 2f) * f + c.x, (sp.y - cam.pixelHeight / 2f) * f + c.y, rt.position.z);
			return true;
		}
	}

	public class Random
	{
		static System.Random rand = new System.Random();

		// min inclusive, max exclusive; Range(n, n) gives n.
		public static int Range(int min, int max)
		{
			return rand.Next(min, max);
		}
	}

	public class Sprite : Object
	{
	}

	// Loads by name from the Resources folder beside the build output; null where there is none.
	public class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			if(Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").Length == 0)
				return null;
			return new T { name = path };
		}
	}

	public class HideInInspector : Attribute
	{
	}
}

namespace UnityEngine.UI
{
	public class MaskableGraphic : MonoBehaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite;
	}
}
