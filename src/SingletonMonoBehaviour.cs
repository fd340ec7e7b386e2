using UnityEngine;

/// <summary>
/// Application singleton that Instance creates on its own GameObject when none is in the scene. TPolicy names
/// how long it lives; under SingletonPolicyDontDestroy, AppSingleton keeps it across level loads.
/// </summary>
public class SingletonMonoBehaviour<T, TPolicy> : AppSingleton<T> where T : Component
{
	public static T Instance
	{
		get
		{
			if (GetInstance() == null)
			{
				new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return GetInstance();
		}
	}

	protected new virtual void Awake()
	{
		base.Awake();
	}
}
