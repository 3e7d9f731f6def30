/*
 * Keeps one music controller alive across scene loads and picks a track whenever a scene finishes
 * loading. Scene build index 0 plays the menu track, 1 the weapon select track and 2 the day
 * select track; any other scene stops the music. Each time, the volume is first set to 0.5.
 */
using UnityEngine;

public class TrackFader : MonoBehaviour {

    /// <summary>
    /// The first instance to wake is stored here and survives scene changes; later copies destroy
    /// themselves.
    /// </summary>
    public static TrackFader trackFader;

    public AudioSource audioSource;

    [Header("- Tracks -")]
    public AudioClip Menu;
    public AudioClip WeaponSelect;
    public AudioClip SelectDay;

    [Header("- Settings -")]
    public MusicPlayer musicPlayer;
    float duration = 1f;
    float smoothness = 0.03f;

    void Awake()
    {
        if (trackFader == null)
        {
            DontDestroyOnLoad(gameObject);
            trackFader = this;
        }
        else if (trackFader != this)
        {
            // Destroy takes effect at the end of the frame, so this copy still runs OnEnable and
            // subscribes to sceneLoaded; the instance check in the handler keeps it from playing
            // anything.
            Destroy(gameObject);
        }
    }

    void OnEnable()
    {
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnLevelFinishedLoading;
    }

    void OnDisable()
    {
        UnityEngine.SceneManagement.SceneManager.sceneLoaded -= OnLevelFinishedLoading;
    }

    void OnLevelFinishedLoading(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
    {
        if (this != trackFader)
            return;

        musicPlayer.setMusicVolume(0.5f, 0f);

        // Application.loadedLevel gives the build index of the last loaded scene, so the order of
        // scenes in the build decides which track plays.
        if (Application.loadedLevel == 0)
        {
            musicPlayer.playMusic(Menu, 1f, 1f);
        }        
        else if (Application.loadedLevel == 1)
        {
            musicPlayer.playMusic(WeaponSelect, 1f, 1f);
        }
        else if (Application.loadedLevel == 2)
        {
            musicPlayer.playMusic(SelectDay, 1f, 1f);
        }
        else
            musicPlayer.stopMusic(1f);       
    }   
}
