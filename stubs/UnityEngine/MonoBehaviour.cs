// Stand-in for Unity's UnityEngine, not Unity itself: scripts, their coroutines, game time, and the frame that the host runs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool started;

		// Runs the routine at once up to its first yield; PlayerLoop.Frame goes on with it.
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Resume(routine);
		}

		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime = 0.02f;
	}

	// The host's frame: Start once on each script of an active object, Update on them all, then every coroutine that is due.
	public static class PlayerLoop
	{
		class Waiting
		{
			public IEnumerator routine;
			public float since;
			public float seconds;
		}

		static List<Waiting> waiting = new List<Waiting>();

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				waiting.Add(new Waiting { routine = routine, since = Time.time, seconds = wait == null ? 0f : wait.seconds });
			}
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject gameObject in GameObject.all.FindAll(gameObject => gameObject.activeSelf))
			{
				scripts.AddRange(gameObject.components.OfType<MonoBehaviour>());
			}
			foreach (MonoBehaviour script in scripts.FindAll(script => !script.started))
			{
				script.started = true;
				script.Call("Start");
			}
			foreach (MonoBehaviour script in scripts)
			{
				script.Call("Update");
			}
			foreach (Waiting due in waiting.FindAll(due => Time.time > due.since && Time.time >= due.since + due.seconds))
			{
				waiting.Remove(due);
				Resume(due.routine);
			}
			Input.keys.Clear();
		}

		// Empties the scene, the coroutines, input, saved settings and game time, for a new run.
		public static void Reset()
		{
			GameObject.all.Clear();
			waiting.Clear();
			Input.keys.Clear();
			PlayerPrefs.values.Clear();
			Time.time = 0f;
			Application.isPlaying = true;
		}
	}
}
