using UnityEngine;

namespace JaldeTro.Unity
{
	public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T s_instance;
		
		private static bool s_isDestroyed = false;
		
		/// <summary>
		/// Returns the T already in the scene, or creates one on a persistent GameObject. After the
		/// singleton's OnDestroy it returns null for the rest of the run, because s_isDestroyed is
		/// never reset.
		/// </summary>
		public static T instance
		{
			get
			{
				if( s_isDestroyed == true )
				{
					return null;
				}
				if( s_instance == null )
				{
					s_instance = FindObjectOfType(typeof(T)) as T;
					if( s_instance == null)
					{
						var gameObject = new GameObject(typeof(T).Name);
						DontDestroyOnLoad(gameObject);
						s_instance = gameObject.AddComponent(typeof(T)) as T;
					}
				}
				return s_instance;
			}
		}

		protected virtual void OnDestroy()
		{
			if(s_instance != null && s_instance != this)
			{
				return;
			}
			if(s_instance)
			{
				Destroy(s_instance);
			}
			s_instance = null;
			s_isDestroyed = true;
		}
	}
}
