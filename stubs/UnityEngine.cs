// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that the game's scripts call.
// It renders nothing; it keeps objects and components, calls Awake, OnEnable, Start, OnDisable and OnApplicationPause by name as Unity does,
// runs coroutines to their end (unless StopAllCoroutines is called meanwhile), and WWW does real file reads and HTTP (through the standard http_proxy setting).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		internal Component Clone() {
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
		internal bool awoken, onEnabled, started;
		int coroutinesStopped;

		// Runs to the end, unless StopAllCoroutines is called while it waits.
		public void StartCoroutine(IEnumerator routine) {
			int stopped = coroutinesStopped;
			while (stopped == coroutinesStopped && routine.MoveNext()) {
			}
		}

		public void StopAllCoroutines() {
			coroutinesStopped++;
		}

		internal void Call(string methodName, object value = null) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] {value});
			}
		}
	}

	public class Transform {
		public GameObject gameObject;
		public Transform parent;
		internal List<Transform> children = new List<Transform>();

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		public void SetParent(Transform newParent) {
			parent = newParent;
			newParent.children.Add(this);
		}
	}

	public class GameObject {
		internal static List<Transform> roots = new List<Transform>();
		public string name;
		public Transform transform;
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform {gameObject = this};
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// Only active objects are found; a name with '/' is a path, from a root when it starts with '/'.
		public static GameObject Find(string name) {
			List<Transform> level = roots;
			Transform found = null;
			foreach (string part in name.TrimStart('/').Split('/')) {
				found = level.Find(t => t.gameObject.name == part && t.gameObject.activeSelf);
				if (found == null) {
					return null;
				}
				level = found.children;
			}
			return found.gameObject;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() {
			return components.OfType<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public T GetComponentInChildren<T>() {
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (!components.Any(c => required.m_Type0.IsInstanceOfType(c))) {
					AddComponent(required.m_Type0);
				}
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value) {
			activeSelf = value;
			RunLifecycle(this);
		}

		// As in Unity, inactive objects get no message.
		public void SendMessage(string methodName, object value = null) {
			if (!activeInHierarchy) {
				return;
			}
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray()) {
				behaviour.Call(methodName, value);
			}
		}

		public void BroadcastMessage(string methodName, object value) {
			SendMessage(methodName, value);
			foreach (Transform child in transform.children.ToArray()) {
				child.gameObject.BroadcastMessage(methodName, value);
			}
		}

		// What Unity does when objects are loaded, shown or hidden: Awake once and OnEnable for the scripts of
		// the active objects, OnDisable for those hidden, then Start once for those newly enabled.
		internal static void RunLifecycle(params GameObject[] objects) {
			List<MonoBehaviour> toStart = new List<MonoBehaviour>();
			foreach (GameObject go in objects) {
				go.UpdateEnabled(toStart);
			}
			foreach (MonoBehaviour behaviour in toStart.Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Call("Start");
			}
		}

		void UpdateEnabled(List<MonoBehaviour> toStart) {
			bool active = activeInHierarchy;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().Where(b => b.onEnabled != active).ToArray()) {
				behaviour.onEnabled = active;
				if (!active) {
					behaviour.Call("OnDisable");
					continue;
				}
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					behaviour.Call("Awake");
				}
				behaviour.Call("OnEnable");
				toStart.Add(behaviour);
			}
			foreach (Transform child in transform.children.ToArray()) {
				child.gameObject.UpdateEnabled(toStart);
			}
		}

		internal GameObject Copy() {
			GameObject copy = new GameObject(name) {activeSelf = activeSelf};
			foreach (Component component in components) {
				Component clone = component.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Copy().transform.SetParent(copy.transform);
			}
			return copy;
		}
	}

	// Not Unity's API: what the engine itself does, for the host that plays it.
	public static class UnityHost {
		// Loads a scene: the given objects replace the scene's roots, then their scripts get Awake and OnEnable, then Start.
		public static void LoadScene(params GameObject[] roots) {
			GameObject.roots = roots.Select(go => go.transform).ToList();
			GameObject.RunLifecycle(roots);
		}

		// The app is paused or resumed: the active objects' scripts get OnApplicationPause.
		public static void ApplicationPause(bool pause) {
			foreach (Transform root in GameObject.roots.ToArray()) {
				root.gameObject.BroadcastMessage("OnApplicationPause", pause);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type m_Type0;

		public RequireComponent(Type requiredComponent) {
			m_Type0 = requiredComponent;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		// A run chooses the data folder with the environment variable PERSISTENT_DATA_PATH (default: ./data).
		public static string persistentDataPath = Directory.CreateDirectory(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? "data").FullName;
		public static string streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void OpenURL(string url) {
			Debug.Log("Application.OpenURL " + url);
		}
	}

	public static class Time {
		public static float realtimeSinceStartup {
			get { return (float)(DateTime.Now - Process.GetCurrentProcess().StartTime).TotalSeconds; }
		}
	}

	// Kept across starts in a plain file, one "key=value" a line, in the data folder.
	public static class PlayerPrefs {
		static string FilePath {
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		static Dictionary<string, string> Load() {
			if (!File.Exists(FilePath)) {
				return new Dictionary<string, string>();
			}
			return File.ReadAllLines(FilePath).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
		}

		public static int GetInt(string key, int defaultValue) {
			string value;
			return Load().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value) {
			SetString(key, value.ToString());
		}

		public static void SetString(string key, string value) {
			Dictionary<string, string> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(FilePath, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public class WWWForm {
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) {
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	// Done when made: a path without "://" is read from disk, a URL is asked for over HTTP (POST with a form).
	public class WWW {
		public bool isDone = true;
		public byte[] bytes = new byte[0];
		public string error;

		public WWW(string url, WWWForm form = null) {
			try {
				if (!url.Contains("://")) {
					bytes = File.ReadAllBytes(url);
					return;
				}
				using (HttpClient client = new HttpClient()) {
					HttpResponseMessage response = form == null ? client.GetAsync(url).Result : client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
					bytes = response.Content.ReadAsByteArrayAsync().Result;
					if (!response.IsSuccessStatusCode) {
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}

		public string text {
			get { return Encoding.UTF8.GetString(bytes); }
		}

		public Texture2D texture {
			get { return new Texture2D {bytes = bytes}; }
		}
	}

	public class Texture {
	}

	// Holds the image file's bytes as loaded; nothing is decoded or drawn.
	public class Texture2D : Texture {
		public byte[] bytes;
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource : MonoBehaviour {
		public void PlayOneShot(AudioClip clip) {
			Debug.Log("AudioSource.PlayOneShot " + clip.name);
		}
	}
}
