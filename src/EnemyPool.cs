/*
 * Keeps three object pools, one each for grunts, exploders and tanks. Awake pre-creates each pool
 * from randomly chosen prefabs, disables every copy and parents it under this object. Each getter
 * returns the first inactive copy in its list; if all are active it creates a new one when
 * willGrow is set, or returns null otherwise. A copy counts as in use only while active, and the
 * getters do not activate anything, so calling a getter twice before activating its result returns
 * the same object.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyPool : MonoBehaviour {

    /// <summary>
    /// A zero count leaves that kind's list unset, so the matching getter needs a nonzero count to
    /// have a list to search.
    /// </summary>
    [Header("- Pool Amount -")]
    public int gruntCount;
    public int exploderCount;
    public int tankCount;

    public GameObject[] Grunts;
    public GameObject[] Exploder;
    public GameObject[] Tank;

    List<GameObject> pooledGrunt;
    List<GameObject> pooledExploder;
    List<GameObject> pooledTank;
    public bool willGrow = true;

    void Awake()
    {
        if (gruntCount != 0)
        {
            pooledGrunt = new List<GameObject>();
            for (int i = 0; i < gruntCount; i++)
            {
                // The int overload of Random.Range excludes its upper bound, so the index runs
                // from 0 to Length - 1; each prefab array must be non-empty.
                GameObject obj = Instantiate(Grunts[Random.Range(0,Grunts.Length)]);
                obj.SetActive(false);
                obj.transform.parent = gameObject.transform;
                pooledGrunt.Add(obj);
            }
        }

        if (exploderCount != 0)
        {
            pooledExploder = new List<GameObject>();
            for (int i = 0; i < exploderCount; i++)
            {
                GameObject obj = Instantiate(Exploder[Random.Range(0, Exploder.Length)]);
                obj.SetActive(false);
                obj.transform.parent = gameObject.transform;
                pooledExploder.Add(obj);
            }
        }

        if (tankCount != 0)
        {
            pooledTank = new List<GameObject>();
            for (int i = 0; i < tankCount; i++)
            {
                GameObject obj = Instantiate(Tank[Random.Range(0, Tank.Length)]);
                obj.SetActive(false);
                obj.transform.parent = gameObject.transform;
                pooledTank.Add(obj);
            }
        }
    }


    public GameObject GetPooledGrunt()
    {
        for(int i=0;i < pooledGrunt.Count; i++)
        {
            // activeInHierarchy is false also when the pool object itself is inactive, so in that
            // case every copy reads as free.
            if (!pooledGrunt[i].activeInHierarchy)
                return pooledGrunt[i];
        }
        if(willGrow)
        {
            // Unlike the pre-created copies, a grown copy is not deactivated here, so it keeps the
            // active state of its prefab.
            GameObject obj = Instantiate(Grunts[Random.Range(0, Grunts.Length)]);
            obj.transform.parent = gameObject.transform;
            pooledGrunt.Add(obj);
            return obj;
        }

        return null;
    }

    public GameObject GetPooledExploder()
    {
        for (int i = 0; i < pooledExploder.Count; i++)
        {
            if (!pooledExploder[i].activeInHierarchy)
                return pooledExploder[i];
        }
        if(willGrow)
        {
            GameObject obj = Instantiate(Exploder[Random.Range(0, Exploder.Length)]);
            obj.transform.parent = gameObject.transform;
            pooledExploder.Add(obj);
            return obj;
        }
        

        return null;
    }

    public GameObject GetPooledTank()
    {
        for (int i = 0; i < pooledTank.Count; i++)
        {
            if (!pooledTank[i].activeInHierarchy)
                return pooledTank[i];
        }
        if (willGrow)
        {
            GameObject obj = Instantiate(Tank[Random.Range(0, Tank.Length)]);
            obj.transform.parent = gameObject.transform;
            pooledTank.Add(obj);
            return obj;
        }
        

        return null;
    }
}
