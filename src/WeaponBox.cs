/*
 * Keeps one instance holding eight integer slots across scene loads. The first instance to awake
 * is kept and exempted from destruction on load; any later copy destroys its own game object.
 */
using UnityEngine;

public class WeaponBox : MonoBehaviour
{
    public static WeaponBox WeaponBoxe;

    public int Slot1;
    public int Slot2;
    public int Slot3;
    public int Slot4;
    public int Slot5;
    public int Slot6;
    public int Slot7;
    public int Slot8;

    private void Awake()
    {
        if (WeaponBoxe == null)
        {
            DontDestroyOnLoad(gameObject);
            WeaponBoxe = this;
        }
        else if (WeaponBoxe != this)
        {
            Destroy(gameObject);
        }
    }
}
