using UnityEngine;

/// <summary>
/// Menu and slot machine sounds, played once by their index in the clip list (the code uses
/// indexes 2 to 13).
/// </summary>
public class UISFX : MonoBehaviour
{
    [Header("- UI Sounds -")]
    public AudioClip[] clips;

    AudioSource audioSource;

    public void PlayFx(int number)
    {
        // Looked up on first use rather than in Awake, because OnEnabledSoundFX can play a sound
        // from its own OnEnable before this object has woken.
        if (audioSource == null)
        {
            audioSource = GetComponent<AudioSource>();
        }

        audioSource.PlayOneShot(clips[number]);
    }
}
