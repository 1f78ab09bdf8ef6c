// Stand-in for the Unity engine: only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute { }

	public class Object { public string name; }

	public class Component { public GameObject gameObject; }

	public class MonoBehaviour : Component { }

	public class GameObject : Object
	{
		private static List<GameObject> all = new List<GameObject>();
		private List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			all.Add(this);
		}

		public void SetActive (bool value) {
			// Unity would also call OnEnable or OnDisable on the components; this stub does not.
			activeSelf = value;
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}

		public Component AddComponent (Type type) {
			// Unity calls Awake and OnEnable here on an active object; this stub calls nothing, so
			// Program.Load sends them.
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		// The newest first, so that a scene loaded again is the one found.
		public static GameObject Find (string name) {
			return all.LastOrDefault(o => o.activeSelf && o.name == name);
		}

		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public static class Debug
	{
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string persistentDataPath = Environment.CurrentDirectory;
		private static NetworkReachability? reachability;

		public static NetworkReachability internetReachability {
			get { return reachability ?? (NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable); }
			set { reachability = value; }
		}
	}

	public class AudioClip : Object { }

	public static class Resources
	{
		// No art is here: each clip is blank.
		public static T Load<T> (string path) where T : Object, new() {
			// Unity gives null for a missing asset; this stub never does.
			return new T { name = path };
		}
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine("Playing " + clip.name);
		}
	}
}
