// Stand-in for the Unity engine (a host program, not rebuilt): its object, game object and
// component types, with only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Base of everything the scene holds.
	/// </summary>
	public class Object {
		public string name;

		/// <summary>
		/// Takes a game object out of the scene; it gets no further calls.
		/// </summary>
		public static void Destroy(Object obj) {
			Player.scene.Remove((GameObject)obj);
		}

		/// <summary>
		/// Keeps a game object in the scene when Application.LoadLevel loads another level.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// Components of the given type on the scene's active objects.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type) {
			return Player.scene.Where(g => g.activeSelf).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	/// <summary>
	/// An object of the scene: a transform and the components added to it.
	/// </summary>
	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Player.scene.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component {
			T component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName) {
			SendMessage(methodName, null);
		}

		/// <summary>
		/// Calls the method on each script of this object that has it; no receiver is not an error.
		/// </summary>
		public void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) {
				script.Call(methodName, value);
			}
		}
	}

	/// <summary>
	/// Part of a game object.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// A component that can be switched off.
	/// </summary>
	public class Behaviour : Component {
		public bool enabled = true;
	}

	/// <summary>
	/// Base of the game's scripts; Player calls their Awake, Start and Update by name.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public static void print(object message) {
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time) {
			Player.Schedule(this, methodName, time);
		}

		internal void Call(string methodName, object value) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 1 ? new[] { value } : null, null);
			}
		}
	}

	/// <summary>
	/// A collider; trigger scripts receive the one that entered.
	/// </summary>
	public class Collider : Component {
	}

	/// <summary>
	/// Plays a clip; here it only logs what it plays.
	/// </summary>
	public class AudioSource : Behaviour {
		public bool loop;
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Debug.Log("Audio: playing " + clip.name + (loop ? " in a loop" : ""));
		}
	}

	/// <summary>
	/// A sound asset, known by its name.
	/// </summary>
	public class AudioClip : Object {
	}

	/// <summary>
	/// Inspector heading above a field.
	/// </summary>
	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) {
		}
	}
}
