/*
 * Applies the saved graphics, shadow, FPS-display and audio settings in Awake, reading each from
 * SaveLoadManager only when its key exists. Each missing key falls back to a default: quality
 * level 1 with shells on, hard shadows, the FPS object hidden, and audio unpaused at full volume.
 * The scene references lighting, FpsObj and lowsettingchange are written on every path, so all
 * three must be assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetGraphicsInBegining : MonoBehaviour
{

    /// <summary>
    /// Holds the loaded graphics value only when the key exists; otherwise it keeps its inspector
    /// value, which Awake does not read.
    /// </summary>
    public int graphicsInt;
    public bool Shadows;
    public bool FPS;
    public Light lighting;
    public GameObject FpsObj;
    public LowSettingChange lowsettingchange;

    void Awake()
    {
        if (SaveLoadManager.Exists("GraphicsSettings"))
        {
            graphicsInt = SaveLoadManager.LoadInt("GraphicsSettings");
            // The stored value maps to a quality level one lower: 1 gives level 0 with shells off,
            // and 2 gives level 1. Any other value, such as 3 or 0, falls to the else branch and
            // selects level 2.
            if (graphicsInt == 1)
            {
                QualitySettings.SetQualityLevel(0);
                lowsettingchange.Shells = false;
            }
            else if (graphicsInt == 2)
            {
                QualitySettings.SetQualityLevel(1);
                lowsettingchange.Shells = true;
            }
            else
            {
                QualitySettings.SetQualityLevel(2);
                lowsettingchange.Shells = true;
            }
        }
        else
        {
            QualitySettings.SetQualityLevel(1);
            lowsettingchange.Shells = true;
        }

        if (SaveLoadManager.Exists("ShadowsSettings"))
        {
            Shadows = SaveLoadManager.LoadBool("ShadowsSettings");

            if (Shadows)
            {
                lighting.shadows = LightShadows.Hard;
            }
            else
            {
                lighting.shadows = LightShadows.None;
            }
        }
        else
        {
            lighting.shadows = LightShadows.Hard;
        }

        if (SaveLoadManager.Exists("FPSSettings"))
        {
            FPS = SaveLoadManager.LoadBool("FPSSettings");
            if (FPS)
            {
                FpsObj.SetActive(true);
            }
            else
            {
                FpsObj.SetActive(false);
            }
        }
        else
        {
            FpsObj.SetActive(false);
        }

        if (SaveLoadManager.Exists("AudioVolume"))
        {
            // Audio is applied only when both keys exist. If only the volume key exists, the
            // listener's volume and pause state are left as they were.
            if (SaveLoadManager.Exists("AudioSettingsAudioOn"))
            {
                bool ifAudioIsOn = SaveLoadManager.LoadBool("AudioSettingsAudioOn");
                AudioListener.volume = SaveLoadManager.LoadFloat("AudioVolume");
                if (ifAudioIsOn)
                {
                    AudioListener.pause = false;
                }
                else
                {
                    AudioListener.pause = true;
                }
            }
        }
        else
        {
            AudioListener.pause = false;
            AudioListener.volume = 1;
        }
    }
}
