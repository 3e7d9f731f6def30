/*
 * PopSound plays effect number 2 through the linked UISFX.
 */
using UnityEngine;

public class StarPopSound : MonoBehaviour {

    public UISFX sound;

    public void PopSound()
    {
        sound.PlayFx(2);
    }
}
