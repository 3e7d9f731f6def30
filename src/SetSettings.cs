/*
 * Applies saved audio settings on load. If AudioVolume is saved, that volume is used and all audio
 * is paused when AudioSettingsAudioOn is false; otherwise volume is full and audio unpaused.
 */
using UnityEngine;

public class SetSettings : MonoBehaviour {
	void Awake () {
        if(SaveLoadManager.Exists("AudioVolume"))
        {
            AudioListener.volume = SaveLoadManager.LoadFloat("AudioVolume");
            bool audioOn = SaveLoadManager.LoadBool("AudioSettingsAudioOn");
            if (audioOn)
            {
                AudioListener.pause = false;
            }else
            {
                AudioListener.pause = true;
            }
        }else
        {
            AudioListener.volume = 1f;
            AudioListener.pause = false;
        }
	}
}
