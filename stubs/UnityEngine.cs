// A plain stand-in for the Unity engine, not the engine itself: only the UnityEngine members that
// src/ calls, plus one stand-in-only call, Application.RunFrames, that plays the host's frames
// (Start, time, Invoke). Time is counted in frames of a sixtieth of a second, not wall time.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).mKept = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool mStarted;

		public void Invoke(string methodName, float time)
		{
			Application.sInvokes.Add((this, methodName, Application.sTime + time));
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> sScene = new List<GameObject>();
		internal readonly List<Component> mComponents = new List<Component>();
		internal bool mKept;

		public GameObject(string name)
		{
			this.name = name;
			sScene.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			this.mComponents.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return sScene.Find(g => g.name == name);
		}

		/// <summary>Calls the method of that name, private ones too, on each component that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in this.mComponents.ToArray())
			{
				Application.Call(component, methodName, new[] { value });
			}
		}
	}

	public static class Application
	{
		private const float FRAME = 1f / 60f;
		internal static float sTime;
		internal static readonly List<(MonoBehaviour Target, string Method, float Time)> sInvokes = new List<(MonoBehaviour, string, float)>();

		public static int loadedLevel { get; private set; }

		/// <summary>Loads the scene at once: every object not kept with DontDestroyOnLoad is gone.</summary>
		public static void LoadLevel(int index)
		{
			GameObject.sScene.RemoveAll(g => !g.mKept);
			loadedLevel = index;
		}

		/// <summary>
		/// Stand-in only. Plays frames for some seconds: each frame calls Start once on each
		/// component not yet started, then time advances and the Invokes that fall due fire.
		/// </summary>
		public static void RunFrames(float seconds)
		{
			float end = sTime + seconds;
			while (sTime < end)
			{
				foreach (GameObject go in GameObject.sScene.ToArray())
				{
					foreach (Component component in go.mComponents.ToArray())
					{
						if (component is MonoBehaviour behaviour && !behaviour.mStarted)
						{
							behaviour.mStarted = true;
							Call(behaviour, "Start", new object[0]);
						}
					}
				}

				sTime += FRAME;
				var due = sInvokes.FindAll(i => i.Time <= sTime);
				sInvokes.RemoveAll(due.Contains);
				foreach (var invoke in due)
				{
					if (GameObject.sScene.Contains(invoke.Target.gameObject))
					{
						Call(invoke.Target, invoke.Method, new object[0]);
					}
				}
			}
		}

		/// <summary>Calls a method by name, as the engine does, logging what it throws.</summary>
		internal static void Call(object target, string methodName, object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.WriteLine("Exception: " + exception);
		}
	}

	public static class Random
	{
		private static readonly System.Random sRandom = new System.Random();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max)
		{
			return sRandom.Next(min, max);
		}
	}

	/// <summary>Finds the Java class here by its Java class name, among the Android side's stand-ins.</summary>
	public class AndroidJavaClass
	{
		private readonly Type mClass;

		public AndroidJavaClass(string className)
		{
			this.mClass = typeof(AndroidJavaClass).Assembly.GetType(className);
			if (this.mClass == null)
			{
				throw new Exception("java.lang.ClassNotFoundException: " + className);
			}
		}

		public void CallStatic(string methodName, params object[] args)
		{
			this.Call(methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return (T)this.Call(methodName, args);
		}

		private object Call(string methodName, object[] args)
		{
			MethodInfo method = this.mClass.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static);
			if (method == null)
			{
				throw new Exception("java.lang.NoSuchMethodError: " + methodName);
			}
			return method.Invoke(null, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
