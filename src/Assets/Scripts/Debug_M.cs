/*
 * Passes a message straight to the engine's Debug.Log.
 */
using UnityEngine;

public class Debug_M
{
	public static void Log(string _message)
	{
		Debug.Log (_message);
	}
}
