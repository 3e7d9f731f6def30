using UnityEngine;

/// <summary>
/// The tutorial's radio message: once allowed (goodToGo), StartRadio plays the radio clip after
/// startTime seconds.
/// </summary>
public class RadioManager : MonoBehaviour
{
    public float startTime;
    public bool goodToGo;

    [Header("- Radio -")]
    public AudioSource audioSource;
    public AudioClip radioClip;

    public void StartRadio()
    {
        if (goodToGo)
        {
            Invoke("PlayRadio", startTime);
        }
    }

    void PlayRadio()
    {
        audioSource.clip = radioClip;
        audioSource.Play();
    }
}
