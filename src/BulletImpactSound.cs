/*
 * On each enable, plays effect soundNumber through the AudioMana found on the AudioFX-tagged
 * object during Awake.
 */
using UnityEngine;

public class BulletImpactSound : MonoBehaviour {

    public int soundNumber;

    private AudioMana audioMana;

    void Awake()
    {
        audioMana = GameObject.FindGameObjectWithTag("AudioFX").GetComponent<AudioMana>(); 
    }

    void OnEnable()
    {
        audioMana.PlayFx(soundNumber);
    }

}
