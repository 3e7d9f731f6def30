/*
 * Deactivates its own GameObject Ilgis seconds after each enable, 0.05 by default.
 */
using UnityEngine;

public class BlyktAutoDisable : MonoBehaviour {

    public float Ilgis = 0.05f;

    void OnEnable()
    {
        Invoke("Ate",Ilgis);
    }

    void Ate()
    {
        this.gameObject.SetActive(false);
    }

}
