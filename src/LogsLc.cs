/*
 * Passes a message straight to Debug.Log as a single logging entry point.
 */
using UnityEngine;

public class LogsLc
{
	public static void Log(string msg)
	{
		Debug.Log(msg);
	}
}
