// Stand-in for Unity's UnityEngine, not Unity itself: game objects, their components, and the messages that Unity sends by name to their scripts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public string name;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(component => component is T) as T;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return all.Find(gameObject => gameObject.activeSelf && gameObject.tag == tag);
		}

		// Calls the method of that name on every script of this object, private ones too; a method with one parameter gets value.
		public void SendMessage(string methodName, object value = null)
		{
			// When no script has the method, nothing happens here, while Unity's default
			// SendMessage logs an error for a message with no receiver.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
			{
				script.Call(methodName, value);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
	}

	public class Renderer : Component
	{
		public Material material { get; } = new Material();
	}

	public class Material
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetColor(string name, Color color)
		{
			colors[name] = color;
		}

		public Color GetColor(string name)
		{
			Color color;
			colors.TryGetValue(name, out color);
			return color;
		}
	}

	public class Light : Component
	{
		public float intensity { get; set; }
	}

	public class Collider : Component
	{
	}
}
