/*
 * Holds four sound ticket numbers and has no behaviour of its own.
 */
using UnityEngine;

public class ReloadSoundMain : MonoBehaviour {
	
	public int ticket1;
	public int ticket2;
	public int ticket3;
	public int ticket4;
}
