// A stand-in for the Unity engine, holding only the members that the scripts in src/ call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		internal static List<GameObject> level = new();
		private List<Component> components = new();
		public string name;
		/// <summary>
		/// Any string is accepted; Unity throws for a tag not defined in its tag list.
		/// </summary>
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new();

		public GameObject(string name) {
			this.name = name;
			level.Add(this);
		}

		public static GameObject Find(string name) => level.Find(o => o.activeSelf && o.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => level.FindAll(o => o.activeSelf && o.tag == tag).ToArray();

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(component => component is T);

		public GUITexture guiTexture => GetComponent<GUITexture>();
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		/// <summary>
		/// A message no script handles is ignored silently, where Unity by default logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			if (!activeSelf) {
				return;
			}
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null) {
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public string name => gameObject.name;
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component {
		public bool enabled = true;
	}

	public class CharacterController : Collider { }

	public class TextMesh : Component {
		public string text;
	}

	public class ParticleSystem : Component {
		public bool loop = true;
	}

	public class GUITexture : Component {
		public Rect pixelInset;
		public Color color;
	}

	public class AudioSource : Component {
		public float volume = 1;
		public bool mute;
	}

	public class Transform {
		public Vector3 position;

		public void Translate(Vector3 translation) {
			position = new(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}

	public record struct Vector3(float x, float y, float z);

	public record struct Rect(float x, float y, float width, float height);

	public record struct Color(float r, float g, float b, float a) {
		public static readonly Color white = new(1, 1, 1, 1);
	}

	public static class Screen {
		/// <summary>
		/// Fixed, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width = 1024, height = 768;
	}

	public static class Time {
		/// <summary>
		/// Writable here; read-only in Unity.
		/// </summary>
		public static float deltaTime;
	}

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel(int index) {
			loadedLevel = index;
			GameObject.level.Clear();
		}
	}
}
