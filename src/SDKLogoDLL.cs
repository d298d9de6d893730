using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Hands over to the game's code: adds its SDKLogo to this object.
/// </summary>
public class SDKLogoDLL : MonoBehaviour
{
	void Start()
	{
		Type logo = null;
		if (SceneData.assembly != null)
		{
			logo = SceneData.assembly.GetType("SDKLogo");
		}
		else
		{
			// No game DLL was loaded: the game's scripts are compiled in.
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				logo = logo ?? assembly.GetType("SDKLogo");
			}
		}
		gameObject.AddComponent(logo);
	}
}
