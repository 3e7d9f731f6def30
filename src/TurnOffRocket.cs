/*
 * Moves the rocket between the hand and the weapon by reparenting it and copying a reference
 * transform's position and rotation; Turnoffrocket hides it and SetRocketToHand shows it again.
 */
using UnityEngine;

public class TurnOffRocket : MonoBehaviour {

    public GameObject rocket;
    public Transform handPos;
    public Transform realPos;
    public Transform Weapon;
    public Transform rocketHandInfo;


    public void Turnoffrocket()
    {
        rocket.SetActive(false);
    }

    public void SetRocketToHand()
    {
        rocket.transform.SetParent(handPos);
        rocket.transform.position = rocketHandInfo.position;
        rocket.transform.rotation = rocketHandInfo.rotation;
        rocket.SetActive(true);
    }

    public void SetRocketToRealPos()
    {
        // Active state is untouched, so the rocket stays hidden if Turnoffrocket ran last.
        rocket.transform.SetParent(Weapon);
        rocket.transform.position = realPos.position;
        rocket.transform.rotation = realPos.rotation;
    }
}
