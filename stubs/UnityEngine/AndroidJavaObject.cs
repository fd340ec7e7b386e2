// Stand-in for Unity's bridge to Java (AndroidJavaObject, AndroidJavaClass). The Java side cannot run here, so
// a Java class name resolves to the stand-in class of the same full name in stubs/, whose methods are called
// by name with the given arguments.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		private readonly Type m_type;
		private readonly object m_object;

		internal AndroidJavaObject(Type type, object instance)
		{
			m_type = type;
			m_object = instance;
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return Wrap<T>(Invoke(methodName, args));
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Wrap<T>(Invoke(methodName, args));
		}

		/// <summary>
		/// There is no Java reference to release here.
		/// </summary>
		public void Dispose()
		{
		}

		private object Invoke(string methodName, object[] args)
		{
			return m_type.GetMethod(methodName).Invoke(m_object, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		private static T Wrap<T>(object result)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(result.GetType(), result);
			return (T)result;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
			: base(Type.GetType(className, true), null)
		{
		}
	}
}
