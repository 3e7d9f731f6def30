/*
 * Switches background music for day, dusk and night phases and for two rain strengths; each method
 * first sets the MusicPlayer volume and then starts its clip through the same player.
 */
using UnityEngine;

public class InGameBackgroundSound : MonoBehaviour {

    public MusicPlayer player;
    public AudioSource audioSrc;
    
    public AudioClip sunnyDay;
    public AudioClip transistion;
    public AudioClip sunnyNight;

    public AudioClip lightRain;
    public AudioClip heavyRain;  

    //----day night

    public void DayTime()
    {
        player.setMusicVolume(0.3f, 0f);
        player.playMusic(sunnyDay, 1f, 1f);
    }

    /// <summary>
    /// The transition clip is started with 0.1 for both playMusic arguments, while every other clip
    /// here uses 1.
    /// </summary>
    public void Transistion()
    {
        player.setMusicVolume(0.8f, 0);
        player.playMusic(transistion, 0.1f, 0.1f);
    }

    public void NightTime()
    {
        player.setMusicVolume(0.1f, 0f);
        player.playMusic(sunnyNight, 1f, 1f);
    }
     

    //-----rain type
    public void LightRain()
    {
        player.setMusicVolume(0.4f, 0);
        player.playMusic(lightRain, 1f, 1f);
    }

    public void HeavyRain()
    {
        player.setMusicVolume(0.1f,0);
        player.playMusic(heavyRain, 1f, 1f);
    }
  

}
