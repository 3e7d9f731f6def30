using UnityEngine;

/// <summary>
/// Passes its own strength and count to the shared camera shake on the main camera whenever
/// ShakeEffect is called.
/// </summary>
public class CameraShakeEffect : MonoBehaviour {
	Thinksquirrel.Utilities.CameraShake Shake; //Camera Shake
	public float shakeStrenght;
	public int numberOfShakes = 1;

	void Awake(){
		Shake = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Thinksquirrel.Utilities.CameraShake>();
	}
	
	/// <summary>
	/// One strength value drives both offset and rotation on all three axes, so the shake is
	/// uniform.
	/// </summary>
	public void ShakeEffect () {
		Shake.numberOfShakes = numberOfShakes; 									//Number of shakes
		Shake.shakeAmount = new Vector3(shakeStrenght, shakeStrenght, shakeStrenght);   	//Amount of shake of the camera on axis X, Y, Z
		Shake.rotationAmount = new Vector3(shakeStrenght, shakeStrenght, shakeStrenght); 	//Amount of rotation of the camera on axis X, Y ,Z
		Shake.Shake();
	}
}
