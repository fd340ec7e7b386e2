// Stand-in for Unity's MonoBehaviour, WaitForSeconds and Application; Unity is not rebuilt. Application.RunFrame
// is the stand-in's own call for the host: it runs one frame, as the engine's player loop would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
			public int frame;
		}

		private static readonly List<Routine> s_routines = new List<Routine>();
		private static float s_time;
		private static int s_frame;

		internal bool m_awoken;
		private bool m_started;

		public void StartCoroutine(IEnumerator routine)
		{
			Step(new Routine { owner = this, body = routine });
		}

		internal void Awaken()
		{
			if (m_awoken)
				return;
			m_awoken = true;
			Send("Awake");
		}

		/// <summary>
		/// Calls the method of that name and parameter count, whatever its access, declared nearest to this
		/// class in its chain.
		/// </summary>
		internal void Send(string methodName, params object[] args)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type type = GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = Array.Find(type.GetMethods(flags), x => x.Name == methodName && x.GetParameters().Length == args.Length);
				if (method != null)
				{
					method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
					return;
				}
			}
		}

		private static void Step(Routine routine)
		{
			s_routines.Remove(routine);
			if (!routine.owner || !routine.body.MoveNext())
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = s_time + (wait == null ? 0 : wait.m_seconds);
			routine.frame = s_frame;
			s_routines.Add(routine);
		}

		internal static void RunFrame(float seconds)
		{
			s_frame++;
			s_time += seconds;
			GUI.drawn.Clear();
			List<MonoBehaviour> behaviours = GameObject.ActiveComponents().OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(x => x && !x.m_started))
			{
				behaviour.m_started = true;
				behaviour.Send("Start");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(x => x))
				behaviour.Send("Update");
			foreach (Routine routine in s_routines.Where(x => x.frame < s_frame && x.resumeAt <= s_time).ToList())
				Step(routine);
			foreach (MonoBehaviour behaviour in behaviours.Where(x => x))
				behaviour.Send("OnGUI");
			GUI.pressed = null;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds)
		{
			m_seconds = seconds;
		}
	}

	public enum RuntimePlatform
	{
		WindowsEditor,
		Android
	}

	public static class Application
	{
		/// <summary>
		/// Set by the host, as the device would.
		/// </summary>
		public static RuntimePlatform platform;

		public static string loadedLevelName;

		/// <summary>
		/// Scenes are not written, so a loaded level holds nothing of its own: loading destroys every
		/// object that DontDestroyOnLoad does not keep.
		/// </summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject gameObject in GameObject.s_all.Where(x => x.transform.m_parent == null && !x.m_keep).ToList())
				Object.Destroy(gameObject);
			loadedLevelName = name;
		}

		/// <summary>
		/// Stand-in only: one frame of the given length runs Start where due, Update, the coroutines whose
		/// wait is over, then OnGUI.
		/// </summary>
		public static void RunFrame(float seconds)
		{
			MonoBehaviour.RunFrame(seconds);
		}
	}
}
