/*
 * Holds a reference to a UI Text component, assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using MovementEffects;

public class FloatingText : MonoBehaviour {

	public Text Textas;
}
