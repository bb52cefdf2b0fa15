// Stands in for the Unity engine: plain objects in memory, rendering, loading and opening nothing.
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Unlike Unity, which also gives false for a destroyed object, only null counts as false
		/// here.
		/// </summary>
		public static implicit operator bool(Object exists) => exists != null;
	}
	public class SerializeField : Attribute {}
	public record struct Vector3(float x, float y, float z) {
		public static float Distance(Vector3 a, Vector3 b) => System.Numerics.Vector3.Distance(new(a.x, a.y, a.z), new(b.x, b.y, b.z));
	}
	public class GameObject : Object {
		static List<GameObject> all = new();
		List<Component> components = new();
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}
		public static GameObject Find(string name) => all.LastOrDefault(g => g.activeSelf && g.name == name);
		public T AddComponent<T>() where T : Component, new() {
			components.Add(new T { gameObject = this });
			return (T)components.Last();
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
				script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class Transform : Component {
		List<Transform> children = new();
		public Vector3 position;
		/// <summary>
		/// Adds to the new parent's list but never removes from an earlier one, unlike Unity, which
		/// moves the transform.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);
		public Transform Find(string n) {
			Transform found = this;
			foreach (string name in n.Split('/'))
				found = found?.children.Find(child => child.gameObject.name == name);
			return found;
		}
	}
	public class MonoBehaviour : Component {}
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}
	public static class Application {
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void Quit() => Console.WriteLine("Quit");
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour { public string text; }
	public class Slider : MonoBehaviour { public float value; }
	public class Button : MonoBehaviour {
		public ButtonClickedEvent onClick = new();
		public class ButtonClickedEvent {
			Action calls;
			public void AddListener(Action call) => calls += call;
			public void Invoke() => calls?.Invoke();
		}
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene { public int buildIndex; }
	public static class SceneManager {
		static Scene active;
		public static Scene GetActiveScene() => active;
		public static void LoadScene(int sceneBuildIndex) {
			active.buildIndex = sceneBuildIndex;
			Console.WriteLine("LoadScene " + sceneBuildIndex);
		}
		/// <summary>
		/// Loads at once and returns nothing, unlike Unity, which loads over later frames and
		/// returns an AsyncOperation.
		/// </summary>
		public static void LoadSceneAsync(int sceneBuildIndex) => LoadScene(sceneBuildIndex);
	}
}
