using UnityEngine;
using System.Collections.Generic;
using MovementEffects;

/// <summary>
/// Fades a group of UI in by its CanvasGroup alpha.
/// </summary>
public class UIFadeInOut : MonoBehaviour
{
    public CanvasGroup canvasGroup;
    public float fadeTime = 1f;

    public void FadeInUI()
    {
        Timing.RunCoroutine(_FadeIn());
    }

    IEnumerator<float> _FadeIn()
    {
        float progres = 0f;
        // 0.02 s steps, so about fadeTime seconds.
        float increment = 0.02f / fadeTime;

        canvasGroup.alpha = 0f;

        while (progres < 1f)
        {
            progres += increment;
            canvasGroup.alpha = Mathf.Clamp01(progres);

            yield return Timing.WaitForSeconds(0.02f);
        }
    }
}
