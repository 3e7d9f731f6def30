using UnityEngine;
using System.Collections.Generic;
using MovementEffects;

/// <summary>
/// Tints the scenery materials with the light of the day: day colour on load, and a short fade to
/// the evening colour when the weather system brings the evening.
/// </summary>
public class ShaderColorChange : MonoBehaviour
{
    [Header("- Materials -")]
    public Material[] materials = new Material[0];

    [Header("- Colors -")]
    public Color dayColor = Color.white;
    public Color eveningColor = Color.white;

    [Header("- Transistion -")]
    public float fastTransistion = 2f;

    void Awake()
    {
        // Materials are shared assets and keep their colour between days, so each day starts
        // from the day colour again.
        for (int i = 0; i < materials.Length; i++)
        {
            materials[i].color = dayColor;
        }
    }

    public void ColorChangeFast()
    {
        Timing.RunCoroutine(_ColorChangeFast());
    }

    IEnumerator<float> _ColorChangeFast()
    {
        float progres = 0f;
        // 0.02 s steps, so about fastTransistion seconds, as the weather systems' fast evening.
        float increment = 0.02f / fastTransistion;

        while (progres < 1f)
        {
            progres += increment;

            for (int i = 0; i < materials.Length; i++)
            {
                materials[i].color = Color.Lerp(dayColor, eveningColor, progres);
            }

            yield return Timing.WaitForSeconds(0.02f);
        }
    }
}
