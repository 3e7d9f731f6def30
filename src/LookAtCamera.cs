/*
 * Turns this object every frame to face the object tagged MainCamera, which is found once in
 * Start.
 */
using UnityEngine;

public class LookAtCamera : MonoBehaviour {
    Transform cameraT;
    Transform transformT;
	void Start () {
        cameraT = GameObject.FindGameObjectWithTag("MainCamera").transform;
        transformT = this.transform;
	}
    void Update()
    {
        transformT.LookAt(cameraT);
    }
}
