// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour and MonoBehaviour, kept as plain
// C# objects in one scene. Instantiate copies a hierarchy; Destroy takes effect at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate (Object original)
		{
			// Only a GameObject can be copied here; any other Object fails this cast, while
			// Unity's Instantiate also takes a component and copies its whole GameObject.
			GameObject source = (GameObject)original;
			var map = new Dictionary<Object, Object> ();
			GameObject copy = source.CopyTree (map, null);
			copy.name = source.name + "(Clone)";
			foreach (Object item in map.Values) {
				if (item is MonoBehaviour) {
					PointInside ((MonoBehaviour)item, map);
				}
			}
			return copy;
		}

		// Fields of a copied script that point into the copied hierarchy point at the copies.
		static void PointInside (MonoBehaviour behaviour, Dictionary<Object, Object> map)
		{
			for (Type type = behaviour.GetType (); type != typeof(MonoBehaviour); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = field.GetValue (behaviour);
					Object copied;
					if (value is Object && map.TryGetValue ((Object)value, out copied)) {
						field.SetValue (behaviour, copied);
					} else if (value is GUIStyle) {
						field.SetValue (behaviour, ((GUIStyle)value).Copy ());
					} else if (value is Object[]) {
						Array items = (Array)((Array)value).Clone ();
						for (int i = 0; i < items.Length; i++) {
							if (items.GetValue (i) != null && map.TryGetValue ((Object)items.GetValue (i), out copied)) {
								items.SetValue (copied, i);
							}
						}
						field.SetValue (behaviour, items);
					}
				}
			}
		}

		// The components of that type on live scene objects.
		public static Object[] FindObjectsOfType (Type type)
		{
			var found = new List<Object> ();
			// Only components are searched, so asking for typeof(GameObject) gives an empty array,
			// unlike Unity, which returns the game objects.
			foreach (GameObject item in Engine.objects) {
				if (item.live) {
					found.AddRange (item.components.FindAll (type.IsInstanceOfType));
				}
			}
			return found.ToArray ();
		}

		public static void Destroy (Object obj)
		{
			// Destroying a component does nothing in this stub, whereas Unity removes that
			// component.
			if (obj is GameObject) {
				Engine.destroying.Add ((GameObject)obj);
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).keep = true;
		}

		internal Object Copy ()
		{
			// MemberwiseClone copies every field, private non-serialized ones included, whereas
			// Unity's Instantiate carries over only serialized fields.
			return (Object)MemberwiseClone ();
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool prefab;
		internal bool keep;
		internal bool destroyed;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.owner = this;
			components.Add (component);
			return component;
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		// In the scene: not destroyed, and not part of a prefab.
		internal bool live {
			get { return !destroyed && !root.prefab; }
		}

		internal GameObject root {
			get {
				Transform top = transform;
				while (top.parent != null) {
					top = top.parent;
				}
				return top.gameObject;
			}
		}

		public static GameObject Find (string name)
		{
			// Only an exact name matches, whereas Unity's GameObject.Find also takes a path with
			// slashes.
			return Engine.objects.Find (item => item.live && item.name == name);
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			SendMessage (methodName, null, options);
		}

		public void SendMessage (string methodName, object value)
		{
			SendMessage (methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component component in components.ToArray ()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour == null) {
					continue;
				}
				MethodInfo method = Engine.FindMethod (behaviour.GetType (), methodName, value != null);
				if (method != null) {
					received = true;
					Engine.Call (behaviour, method, method.GetParameters ().Length == 1 ? new object[] { value } : null);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Console.WriteLine ("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		internal GameObject CopyTree (Dictionary<Object, Object> map, Transform parent)
		{
			GameObject copy = (GameObject)Copy ();
			copy.prefab = false;
			copy.keep = false;
			copy.components = new List<Component> ();
			map [this] = copy;
			foreach (Component component in components) {
				Component item = component.CopyFor (copy);
				copy.components.Add (item);
				map [component] = item;
			}
			copy.transform = (Transform)map [transform];
			copy.transform.Attach (parent);
			Engine.objects.Add (copy);
			foreach (Transform child in transform.children) {
				child.gameObject.CopyTree (map, copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public GUIText guiText { get { return owner.GetComponent<GUIText> (); } }
		public GUITexture guiTexture { get { return owner.GetComponent<GUITexture> (); } }
		public AudioSource audio { get { return owner.GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return owner.GetComponent<Renderer> (); } }
		public Rigidbody rigidbody { get { return owner.GetComponent<Rigidbody> (); } }
		public Collider collider { get { return owner.GetComponent<Collider> (); } }
		public Animation animation { get { return owner.GetComponent<Animation> (); } }

		public Component GetComponent (Type type)
		{
			return owner.GetComponent (type);
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			owner.SendMessage (methodName, null, options);
		}

		internal virtual Component CopyFor (GameObject copy)
		{
			Component item = (Component)Copy ();
			item.owner = copy;
			return item;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal float due;
		internal WWW download;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			Engine.Advance (coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine_Auto (IEnumerator routine)
		{
			return StartCoroutine (routine);
		}

		internal override Component CopyFor (GameObject copy)
		{
			MonoBehaviour item = (MonoBehaviour)base.CopyFor (copy);
			item.started = false;
			return item;
		}
	}
}
