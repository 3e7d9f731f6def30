using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One AudioSource plays every in-game sound effect. A clip is played by its index in FXList,
/// its ticket: the scene's list comes first (the code plays tickets 1, 6, 7, 8, 9, 14 and 16
/// directly), and weapons append their own clips with AddToFXList.
/// </summary>
public class AudioMana : MonoBehaviour
{
    [Header("- Sound Effects -")]
    public List<AudioClip> FXList = new List<AudioClip>();

    AudioSource audioSource;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Appends the clip and returns its ticket. Callers add in their own Awake or Start, so the
    /// list is never cleared here.
    /// </summary>
    public int AddToFXList(AudioClip clip)
    {
        FXList.Add(clip);
        return FXList.Count - 1;
    }

    public void PlayFx(int ticket)
    {
        // One shot, so a sound already playing is not cut off by the next one.
        audioSource.PlayOneShot(FXList[ticket]);
    }

    public void PlayFxV(int ticket, float volume)
    {
        audioSource.PlayOneShot(FXList[ticket], volume);
    }
}
