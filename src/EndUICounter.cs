using UnityEngine;

/// <summary>
/// Star row of the victory panel. GameManager sets the flags before it shows the panel, and each
/// set flag shows its star image when the panel is enabled.
/// </summary>
public class EndUICounter : MonoBehaviour
{
    public bool UnoStar;
    public bool DuesStar;
    public bool TriosStar;

    [Header("- Star Images -")]
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    void OnEnable()
    {
        star1.SetActive(UnoStar);
        star2.SetActive(DuesStar);
        star3.SetActive(TriosStar);
    }
}
