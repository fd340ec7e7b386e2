// Stand-in for Unity's engine objects (UnityEngine.Object, Component, Transform, GameObject); Unity is not
// rebuilt. Objects live in memory with Unity's rules: a destroyed object compares equal to null, and a
// MonoBehaviour is awoken when it is added to an active GameObject or when its GameObject is activated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Engine objects held in memory, where destroying a GameObject also destroys its children and
	/// components.
	/// </summary>
	public class Object
	{
		internal bool m_destroying;
		internal bool m_destroyed;

		public string name { get; set; }

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.m_destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return (bool)a || (bool)b ? ReferenceEquals(a, b) : true;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Runs OnDestroy while the object still counts as alive; destroying it again does nothing.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// Destruction takes effect at once here, while Unity defers it until after the current
			// frame's update, so the object already reads as null when this call returns.
			if (!obj || obj.m_destroying)
				return;
			obj.m_destroying = true;
			obj.Release();
			obj.m_destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.m_keep = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			return GameObject.ActiveComponents().FirstOrDefault(type.IsInstanceOfType);
		}

		internal virtual void Release()
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Release()
		{
			MonoBehaviour behaviour = this as MonoBehaviour;
			if (behaviour != null && behaviour.m_awoken)
				behaviour.Send("OnDestroy");
			gameObject.m_components.Remove(this);
		}
	}

	public class Transform : Component
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();

		public int childCount { get { return m_children.Count; } }

		public Transform GetChild(int index)
		{
			return m_children[index];
		}

		public void SetParent(Transform parent)
		{
			if (m_parent != null)
				m_parent.m_children.Remove(this);
			m_parent = parent;
			if (parent != null)
				parent.m_children.Add(this);
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> s_all = new List<GameObject>();
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_active = true;
		internal bool m_keep;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			s_all.Add(this);
		}

		public Transform transform { get; private set; }

		internal static IEnumerable<Component> ActiveComponents()
		{
			return s_all.Where(x => x.m_active).SelectMany(x => x.m_components);
		}

		public static GameObject Find(string name)
		{
			return s_all.Find(x => x.m_active && x.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType, true);
			component.gameObject = this;
			component.name = name;
			m_components.Add(component);
			if (m_active && component is MonoBehaviour)
				((MonoBehaviour)component).Awaken();
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return m_components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			m_active = value;
			if (value)
				foreach (MonoBehaviour behaviour in m_components.OfType<MonoBehaviour>().ToList())
					behaviour.Awaken();
		}

		public void SendMessage(string methodName, object value)
		{
			// A behaviour with no method of that name gets no call and no error here, unlike
			// Unity, whose default option logs an error when nothing receives the message.
			foreach (MonoBehaviour behaviour in m_components.OfType<MonoBehaviour>().ToList())
				behaviour.Send(methodName, value);
		}

		internal override void Release()
		{
			foreach (Transform child in transform.m_children.ToList())
				Destroy(child.gameObject);
			transform.SetParent(null);
			foreach (Component component in m_components.ToList())
				Destroy(component);
			s_all.Remove(this);
		}
	}
}
