using UnityEngine;

/// <summary>
/// Pops the duck counter when a duck is spent on a spin.
/// </summary>
public class DucksBiggerAnim : MonoBehaviour
{
    public Animation anim;
    public string clipName = "Ducks Bigger";

    public void PlayDuckSkaiciausAnim()
    {
        // Restarts the pop when taps come faster than the clip.
        anim.Stop();
        anim.Play(clipName);
    }
}
