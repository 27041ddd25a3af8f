// Stand-in for the Unity engine's player loop, not the engine: it holds the scene's objects,
// plays a frame in Unity's order (Awake, Start, Update, coroutines, delayed Destroy, OnGUI, then
// a scene change) and has the host build a scene by its build index. Only a host calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Builds scene n into the empty scene, as the editor's scene files would.
		public static Action<int> BuildScene;
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static bool quit;

		// One fixed step a frame, so runs repeat; an asynchronous load takes loadSeconds.
		internal const float step = 0.02f, loadSeconds = 1;
		internal static float time;
		internal static int? nextLevel;
		internal static AsyncOperation loading;
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static string lastLine;
		private static int repeats;

		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float due;
		}

		public static void LoadLevel(int index)
		{
			scene.Clear();
			routines.Clear();
			destroys.Clear();
			loading = null;
			nextLevel = null;
			BuildScene(index);
			Log("[scene] " + index + " loaded");
		}

		public static void Frame()
		{
			if (quit)
				return;
			time += step;
			foreach (GameObject go in scene.ToArray())
				Wake(go);
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (MonoBehaviour b in Behaviours())
				Send(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (!scene.Contains(r.owner.gameObject))
					routines.Remove(r);
				else if (time + step / 2 >= r.due)
					Resume(r);
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
				if (time + step / 2 >= d.Value)
				{
					scene.Remove(d.Key as GameObject);
					destroys.Remove(d);
				}
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Behaviours())
				Send(b, "OnGUI");
			if (loading != null)
			{
				loading.progress = Math.Min(0.9f, 0.9f * (time - loading.begun) / loadSeconds);
				if (loading.progress >= 0.9f && loading.allowSceneActivation)
				{
					loading.progress = 1;
					nextLevel = loading.level;
				}
			}
			Array.Clear(Input.down, 0, 3);
			Array.Clear(Input.up, 0, 3);
			Input.keys.Clear();
			if (nextLevel != null)
				LoadLevel(nextLevel.Value);
		}

		internal static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awake)
				{
					b.awake = true;
					Send(b, "Awake");
				}
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Resume(r);
		}

		// Runs a coroutine to its next yield; WaitForSeconds counts game time, anything else waits a frame.
		private static void Resume(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.due = time + (wait != null ? wait.seconds : step);
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						all.Add((MonoBehaviour)c);
			return all;
		}

		// Calls a script's message if it has one; an exception is logged and play goes on, as in Unity.
		private static void Send(MonoBehaviour b, string message)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				if (m != null)
					m.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Log("[error] " + b.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		// Prints a line; a line repeated frame after frame is counted, as the editor's console collapses it.
		public static void Log(string line)
		{
			if (line == lastLine)
			{
				repeats++;
				return;
			}
			Flush();
			Console.WriteLine(line);
			lastLine = line;
		}

		public static void Flush()
		{
			if (repeats > 0)
				Console.WriteLine("  (the same " + repeats + " more times)");
			repeats = 0;
			lastLine = null;
		}
	}
}
