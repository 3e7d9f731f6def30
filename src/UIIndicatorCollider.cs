/*
 * Every 4 seconds while enabled, shows the indicator only when the renderer is off-screen and at
 * least one collider on the chosen layers lies within radius; otherwise it hides the indicator.
 * The check runs as a MovementEffects coroutine, and the gizmo draws the radius in the editor.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MovementEffects;

public class UIIndicatorCollider : MonoBehaviour
{
    public float radius;
    public LayerMask layer;
    public Renderer render;
    public UIPlantDirectionIndicator uiIndicator;
    IEnumerator<float> visibility;

    void OnEnable()
    {
        // The coroutine is started again on every enable and ended on every disable.
        visibility = Timing.RunCoroutine(_Visibility());
    }

    void OnDisable()
    {
        Timing.KillCoroutines(visibility);
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, radius);
    }

    IEnumerator<float> _Visibility()
    {
        for (;;)
        {
            // The first check comes 4 s after enabling, so until then the indicator keeps whatever
            // state it had.
            yield return Timing.WaitForSeconds(4f);
            // In Unity, isVisible is true if any camera renders the object, the editor's scene
            // view included.
            if (render.isVisible == true)
            {
                uiIndicator.gameObject.SetActive(false);
            }
            else
            {
                Collider[] cols = Physics.OverlapSphere(transform.position, radius, layer);
                if (cols.Length != 0)
                {
                    uiIndicator.gameObject.SetActive(true);
                }
                else
                {
                    uiIndicator.gameObject.SetActive(false);
                }
            }
        }
    }
}
