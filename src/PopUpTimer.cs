/*
 * Counts down a pop-up's clock image and, when it empties, closes the pop-up and has
 * OneTimerManager load the level; noTimer turns this off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopUpTimer : MonoBehaviour {
    public OneTimerManager oneTimerManager;
    public bool noTimer;
    public Image ClockImg;
    public float duration = 5.0F;
    float smoothness = 0.03f;
    float timer = 0.5f;

    void OnEnable()
    {
        if(!noTimer)
        {
            ClockImg.fillAmount = 1f;
            Invoke("StartTimer", timer);
        }
    }
    void StartTimer()
    {
        StartCoroutine("tiktak");
    }
    IEnumerator tiktak()
    {
        float progress = 0;
        // With the defaults 0.03 and 5, the fill drops by 0.006 every 0.03 s, about 167 steps, so
        // the pop-up closes roughly 5.5 s after it appears.
        float increment = smoothness / duration;
        while (progress < 1)
        {
            ClockImg.fillAmount -= increment;
            progress += increment;
            yield return new WaitForSeconds(smoothness);
        }
        gameObject.SetActive(false);
        oneTimerManager.LoadLevel();

    }
}
