using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A pool of hit effect objects that always grows and never returns null.
/// </summary>
public class MeleeEffectPool : MonoBehaviour {
	private List<GameObject>pooledMeleeEffect;
	public GameObject obijektas;
	public Transform poolas;
	public int pooledAmount = 5;

	//pool melee partikliams
	void Start(){
		pooledMeleeEffect = new List<GameObject> ();
		for (int i = 0; i < pooledAmount; i++) {
			GameObject bul = Instantiate (obijektas);
			bul.SetActive (false);
			bul.transform.parent = poolas;
			pooledMeleeEffect.Add (bul);
		}
	}


	//cia gauti
	public GameObject GetPooledObject(){
		//pirma ciklas grazinti ijungtus nn naudojamus GameObjectus
		for (int i = 0; i < pooledMeleeEffect.Count; i++) {
			if (!pooledMeleeEffect [i].activeInHierarchy) {
				return pooledMeleeEffect [i];
			}
		}
		//antras collback grazinti nnnaudojamus GameObjectus bet kurius
		GameObject bul = Instantiate (obijektas);
		bul.transform.parent = poolas;
		pooledMeleeEffect.Add (bul);
		return bul;
	}
}
