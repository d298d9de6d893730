// Stand-in for Unity's MonoBehaviour (the engine is the host, not rebuilt): coroutines and Invoke,
// run by the frames of Engine.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		private readonly List<(IEnumerator routine, string name)> routines = new List<(IEnumerator routine, string name)>();
		private readonly List<(string method, float due, float rate)> invokes = new List<(string method, float due, float rate)>();

		/// <summary>Runs the routine at once to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			AddRoutine(routine, null);
		}

		/// <summary>Starts the named method's routine, with value as its one argument if it takes one.</summary>
		public void StartCoroutine(string methodName, object value = null)
		{
			MethodInfo method = Engine.FindMethod(this, methodName);
			AddRoutine((IEnumerator)method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }), methodName);
		}

		private void AddRoutine(IEnumerator routine, string name)
		{
			if (Engine.Step(routine))
			{
				routines.Add((routine, name));
			}
		}

		/// <summary>Stops only coroutines started by this name, as in Unity.</summary>
		public void StopCoroutine(string methodName)
		{
			routines.RemoveAll(r => r.name == methodName);
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add((methodName, Time.realtimeSinceStartup + time, -1f));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add((methodName, Time.realtimeSinceStartup + time, repeatRate));
		}

		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(i => i.method == methodName);
		}

		/// <summary>Due Invoke calls, then one step of each coroutine whose WWW, if any, is done.</summary>
		internal void RunTimers()
		{
			float now = Time.realtimeSinceStartup;
			foreach (var invoke in invokes.ToArray())
			{
				if (invoke.due > now || !invokes.Remove(invoke))
				{
					continue;
				}
				if (invoke.rate >= 0f)
				{
					invokes.Add((invoke.method, invoke.due + invoke.rate, invoke.rate));
				}
				Engine.Call(this, Engine.FindMethod(this, invoke.method), null);
			}
			foreach (var entry in routines.ToArray())
			{
				WWW www = entry.routine.Current as WWW;
				if (routines.Contains(entry) && (www == null || www.isDone) && !Engine.Step(entry.routine))
				{
					routines.Remove(entry);
				}
			}
		}
	}
}
