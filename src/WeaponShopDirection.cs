/*
 * Turns the direction object on each time this component is enabled.
 */
using UnityEngine;

public class WeaponShopDirection : MonoBehaviour {
	public GameManager gameManager;
	public GameObject direction;
    void OnEnable() {
        direction.SetActive(true);
    }
}
