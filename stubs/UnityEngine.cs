// A plain stand-in for Unity: only what src/ calls, and Input.Frame to feed input.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero;
		public Vector3 (float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public override string ToString (){ return $"({x}, {y}, {z})"; }
	}
	public enum KeyCode { JoystickButton1, JoystickButton3, JoystickButton6, JoystickButton7, JoystickButton9, JoystickButton10, JoystickButton11, JoystickButton13, JoystickButton14 }
	public class GameObject {
		static List<GameObject> all = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string name;
		public Transform transform;
		public bool activeSelf = true;
		public GameObject (string name){ this.name = name; all.Add(this); transform = AddComponent<Transform>(); }
		/// <summary>
		/// Returns the last object created with that name, inactive ones included, whereas Unity's
		/// GameObject.Find returns only active objects.
		/// </summary>
		public static GameObject Find (string name){ return all.FindLast(g => g.name == name); }
		public T AddComponent<T> () where T : Component, new(){ T c = new T(); c.gameObject = this; components.Add(c); return c; }
		public T GetComponent<T> (){ return components.OfType<T>().FirstOrDefault(); }
		public void SetActive (bool value){ activeSelf = value; }
		public void SendMessage (string method, object value = null){
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>()){
				var m = b.GetType().GetMethod(method);
				if (m != null) m.Invoke(b, m.GetParameters().Length == 0 ? null : new[]{ value });
			}
		}
	}
	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}
	public class MonoBehaviour : Component {}
	public class Transform : Component { public Vector3 localEulerAngles; }
	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		/// <summary>
		/// Adds the force straight to velocity in world axes, ignoring mass, rotation and the
		/// physics step, unlike Unity.
		/// </summary>
		public void AddRelativeForce (Vector3 f){ velocity = new Vector3(velocity.x + f.x, velocity.y + f.y, velocity.z + f.z); }
		public void Sleep (){}
	}
	public class AudioClip { public string name; }
	public class AudioSource : Component {
		public AudioClip clip;
		public void Play (){ Console.WriteLine("Play " + clip.name); }
		public void Stop (){ Console.WriteLine("Stop"); }
	}
	public static class Input {
		static string[] held = {}, before = {};
		public static void Frame (params string[] names){ before = held; held = names; }
		public static bool anyKey { get { return held.Length > 0; } }
		public static bool GetKey (KeyCode key){ return held.Contains(key.ToString()); }
		public static bool GetKeyDown (KeyCode key){ return GetKeyDown(key.ToString()); }
		public static bool GetKeyDown (string name){ return held.Contains(name) && !before.Contains(name); }
		/// <summary>
		/// Gives only -1, 0 or 1, without Unity's axis smoothing.
		/// </summary>
		public static float GetAxis (string name){ return held.Contains(name) ? 1 : held.Contains("-" + name) ? -1 : 0; }
	}
	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel (int i){ Console.WriteLine("LoadLevel " + i); }
	}
}
