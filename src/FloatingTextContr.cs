/*
 * Declares a static entry point taking an integer value and a transform.
 */
using UnityEngine;

public class FloatingTextContr : MonoBehaviour
{
	
	public static void CreateFloatingText(int value, Transform location)
	{
	}
}
