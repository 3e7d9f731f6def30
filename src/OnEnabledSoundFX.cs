/*
 * Plays UISFX effect number audioNumber each time this object is enabled.
 */
using UnityEngine;

public class OnEnabledSoundFX : MonoBehaviour {

    public UISFX audioFx;
    public int audioNumber;


	void OnEnable () {
        audioFx.PlayFx(audioNumber);
    }
}
