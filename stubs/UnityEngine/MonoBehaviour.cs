// Stand-in for Unity's MonoBehaviour (the engine is the host, not rebuilt): coroutines and Invoke,
// run by the frames of Engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		private readonly List<IEnumerator> routines = new List<IEnumerator>();
		private readonly List<(string method, float due, float rate)> invokes = new List<(string method, float due, float rate)>();

		/// <summary>Runs the routine at once to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (Engine.Step(routine))
			{
				routines.Add(routine);
			}
		}

		/// <summary>
		/// Stops only coroutines started by name, as in Unity; these scripts start every one from an
		/// IEnumerator, so none is stopped here.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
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
			foreach (IEnumerator routine in routines.ToArray())
			{
				WWW www = routine.Current as WWW;
				if ((www == null || www.isDone) && !Engine.Step(routine))
				{
					routines.Remove(routine);
				}
			}
		}
	}
}
