/*
 * Resets Time.timeScale to 1 on Awake, because the global time scale carries over between scenes.
 */
using UnityEngine;

public class NormalTimeScale : MonoBehaviour {
	void Awake () {
        Time.timeScale = 1;
	}
}
