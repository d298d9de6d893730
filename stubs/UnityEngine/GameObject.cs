// Stand-in for Unity's GameObject (the engine is the host, not rebuilt).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public int layer;

		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		/// <summary>An object outside the scene is an asset: Find and the frames do not see it.</summary>
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene)
			{
				Engine.objects.Add(this);
			}
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// This only sets the flag; Unity's SetActive also calls OnEnable or OnDisable on the
			// components.
			active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy)
			{
				return null;
			}
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.children.Count; i++)
			{
				found = transform.children[i].gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		/// <summary>Calls the method, private ones too, on every component that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = Engine.FindMethod(component, methodName);
				// When no component has the method, this stub does nothing; Unity by default logs
				// an error for a message with no receiver.
				if (method != null)
				{
					Engine.Call(component, method, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}

		/// <summary>Finds an active object by name, or by an "A/B/C" path from a root.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Trim('/').Split('/');
			foreach (GameObject obj in Engine.objects)
			{
				if (obj.activeInHierarchy && obj.name == path[path.Length - 1] && IsAt(obj.transform, path, path.Length - 1))
				{
					return obj;
				}
			}
			return null;
		}

		private static bool IsAt(Transform t, string[] path, int index)
		{
			if (t == null || t.gameObject.name != path[index])
			{
				return false;
			}
			if (index == 0)
			{
				return path.Length == 1 || t.parent == null;
			}
			return IsAt(t.parent, path, index - 1);
		}
	}
}
