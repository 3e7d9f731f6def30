/*
 * Holds the weapon name and counts that weapon scripts set, and writes them to two UI texts.
 * Callers set the fields first, then call an update method.
 */
using UnityEngine;
using UnityEngine.UI;

public class Master : MonoBehaviour {
	public string name;
	public Text WName;
	public Text WBullets;
	public int mags;
	public int oldmags;
	public int bullets;
	public string oldtext;
	public WeaponMainScript WeaponMainScript;
		
	public void UpdateBulletCount(){
		// For example, bullets 12 and mags 3 show as "12 / 3".
		WBullets.text = bullets.ToString() + " / "+mags.ToString();
	}

	public void Blank(){
		WBullets.text = string.Empty;
	}

	public void OtherText(){
		WBullets.text = bullets.ToString();
	}

	public void UpdateName(){
		WName.text = name;
	}
}
