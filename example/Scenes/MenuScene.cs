using UnityEngine;
using Make = Build;

/// <summary>
/// Scene 0, the main menu: the loadout box and the music (both kept across scenes), the saved
/// sound settings, and Play, which loads the weapon select.
/// </summary>
public static class MenuScene
{
    public static void Build()
    {
        Make.Add<WeaponBox>("WeaponBox", null, "WeaponBox");

        GameObject music = Make.Obj("TrackFader");
        AudioSource source = music.AddComponent<AudioSource>();
        source.loop = true;
        MusicPlayer player = music.AddComponent<MusicPlayer>();
        player.audioSource = source;
        TrackFader fader = music.AddComponent<TrackFader>();
        fader.audioSource = source;
        fader.musicPlayer = player;
        fader.Menu = MenuParts.Clip("Menu", 120f);
        fader.WeaponSelect = MenuParts.Clip("WeaponSelect", 120f);
        fader.SelectDay = MenuParts.Clip("SelectDay", 120f);

        Make.Add<SetSettings>("Settings");
        MenuParts.Loader("Play", 1);
    }
}
