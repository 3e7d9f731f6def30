using UnityEngine;

/// <summary>
/// Low graphics switches (tag Scripts). SetGraphicsInBegining turns the shells off on the lowest
/// quality, and guns throw shells only while Shells is set.
/// </summary>
public class LowSettingChange : MonoBehaviour
{
    public bool Shells = true;
}
