using UnityEngine;

/// <summary>
/// Singleton that is available within the Unity scene it is instantiated in.
/// </summary>
public class SceneSingleton<T> : MonoBehaviour, ISingleton where T : Component
{
	/// <summary>
	/// Scene-scoped because DontDestroyOnLoad is not called; unloading the scene destroys it and
	/// OnDestroy clears the slot.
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
	/// <remarks>Scene Singleton will be assigned to m_instance if it is not already.</remarks>
	public void Awake()
	{
		var instance = GetComponent<T>();
		if (m_instance == null)
		{
			m_instance = instance;

			OnAwake();
		}
		else if (m_instance != instance)
		{
			// Leaves the first instance in place, even if it came from another scene that is still
			// loaded.
			Destroy(instance);
		}
	}

	/// <summary>
	/// Use instead of Unity's "Awake" method.
	/// </summary>
	public virtual void OnAwake() {}
	
	/// <summary>
	/// Unity Method: OnDestroy, re-write as OnRelease.
	/// </summary>
	public void OnDestroy()
	{
		if (m_instance == GetComponent<T>())
		{
			OnRelease();
			m_instance = null;
		}
	}
	
	/// <summary>
	/// Use instead of Unity's "OnDestroy" method.
	/// </summary>
	public virtual void OnRelease() {}
}
