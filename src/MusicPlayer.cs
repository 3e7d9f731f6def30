using UnityEngine;
using System.Collections;

/// <summary>
/// Plays one music track at a time on its AudioSource, fading between tracks. Fades run on
/// unscaled game time, so a paused game (time scale 0) still finishes them.
/// </summary>
public class MusicPlayer : MonoBehaviour
{
    [Header("- Music Source -")]
    public AudioSource audioSource;

    [Header("- Volume -")]
    [Range(0.0f, 1.0f)]
    public float musicVolume = 0.5f;

    void Awake()
    {
        if (audioSource == null)
        {
            audioSource = GetComponent<AudioSource>();
        }
    }

    /// <summary>
    /// Sets the volume that tracks fade in to, and fades the current track to it over fadeTime
    /// (0 sets it at once). Callers set it right before playMusic, which then takes over.
    /// </summary>
    public void setMusicVolume(float volume, float fadeTime)
    {
        musicVolume = volume;

        StopAllCoroutines();
        StartCoroutine(_Fade(volume, fadeTime));
    }

    /// <summary>
    /// The old track fades out over fadeOut seconds, then the new one starts silent and fades in
    /// over fadeIn seconds. Asking for the track already playing only fades it to the volume.
    /// </summary>
    public void playMusic(AudioClip clip, float fadeOut, float fadeIn)
    {
        StopAllCoroutines();

        if (audioSource.clip == clip && audioSource.isPlaying)
        {
            StartCoroutine(_Fade(musicVolume, fadeIn));
        }
        else
        {
            StartCoroutine(_ChangeTrack(clip, fadeOut, fadeIn));
        }
    }

    public void stopMusic(float fadeTime)
    {
        StopAllCoroutines();
        StartCoroutine(_StopTrack(fadeTime));
    }

    IEnumerator _ChangeTrack(AudioClip clip, float fadeOut, float fadeIn)
    {
        if (audioSource.isPlaying)
        {
            IEnumerator fade = _Fade(0f, fadeOut);
            while (fade.MoveNext())
            {
                yield return fade.Current;
            }
            audioSource.Stop();
        }

        audioSource.clip = clip;
        audioSource.volume = 0f;
        audioSource.Play();

        IEnumerator fadeInTrack = _Fade(musicVolume, fadeIn);
        while (fadeInTrack.MoveNext())
        {
            yield return fadeInTrack.Current;
        }
    }

    IEnumerator _StopTrack(float fadeTime)
    {
        IEnumerator fade = _Fade(0f, fadeTime);
        while (fade.MoveNext())
        {
            yield return fade.Current;
        }
        audioSource.Stop();
    }

    /// <summary>
    /// Moves the volume in a straight line from where it is to the target, one step per frame.
    /// A time of 0 or less sets the target at once.
    /// </summary>
    IEnumerator _Fade(float target, float time)
    {
        float start = audioSource.volume;
        float progres = 0f;

        while (progres < 1f)
        {
            if (time > 0f)
            {
                progres += Time.unscaledDeltaTime / time;
            }
            else
            {
                progres = 1f;
            }

            audioSource.volume = Mathf.Lerp(start, target, progres);

            if (progres < 1f)
            {
                yield return null;
            }
        }
    }
}
