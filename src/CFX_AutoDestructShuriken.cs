using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
    public bool OnlyDeactivate;

    void OnEnable()
    {
        // Disabling the object stops this coroutine, so each enable starts a fresh check.
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.5f);
            if (!GetComponent<ParticleSystem>().IsAlive(true))
            {
                // With OnlyDeactivate set, the object is only switched off, so a pool can reuse it.
                if (!OnlyDeactivate)
                    GameObject.Destroy(gameObject);
                else
                    gameObject.SetActive(false);
                break;
            }
        }
    }
}
