using UnityEngine;

/// <summary>
/// Classes that implement singletons are expected to implement this interface.
/// </summary>
public interface ISingleton
{
	void OnAwake();

	void OnRelease();
}

/// <summary>
/// Singleton that is available for the lifetime of the entire application.
/// </summary>
public class AppSingleton<T> : MonoBehaviour, ISingleton where T : Component
{
	/// <summary>
	/// There is one static field for each closed type T, so every singleton type keeps its own
	/// instance.
	/// </summary>
	private static T m_instance;

	/// <summary>
	/// Gets the singleton instance, null if not instantiated or has been destroyed.
	/// </summary>
	public static T GetInstance()
	{
		return m_instance;
	}

	/// <summary>
	/// Unity Method: Awake, re-write as OnAwake.
	/// </summary>
	/// <remarks>Application Singleton will be assigned to m_instance if it is not already.
	/// GameObject will be marked to not destroy on load.</remarks>
	public void Awake()
	{
		var instance = GetComponent<T>();
		if (m_instance == null)
		{
			m_instance = instance;

			// GetComponent may give null when T is not on this object; m_instance then stays null
			// and the next Awake tries again.
			if (m_instance != null)
			{
				// Applied to the component rather than its GameObject; Unity then keeps the
				// component's whole root object across loads.
				DontDestroyOnLoad(m_instance);
			}

			OnAwake();
		}
		else if (m_instance != instance)
		{
			// Removes only the duplicate component, not its GameObject.
			Destroy(instance);
		}
	}

	/// <summary>
	/// Unity Method: OnDestroy, re-write as OnRelease.
	/// </summary>
	public void OnDestroy()
	{
		// Only the registered instance clears the slot, so a destroyed duplicate does not unset
		// the real one.
		if (m_instance == GetComponent<T>())
		{
			OnRelease();
			m_instance = null;
		}
	}

	/// <summary>
	/// Use instead of Unity's "Awake" method.
	/// </summary>
	public virtual void OnAwake() {}

	/// <summary>
	/// Use instead of Unity's "OnDestroy" method.
	/// </summary>
	public virtual void OnRelease() {}
}
