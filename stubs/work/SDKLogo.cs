// Stand-in for the game's SDKLogo, in its "work" DLL: it only says that the game's code started.
using System;
using UnityEngine;

public class SDKLogo : MonoBehaviour
{
	void Start()
	{
		Console.WriteLine("SDKLogo: the game's code started");
	}
}
