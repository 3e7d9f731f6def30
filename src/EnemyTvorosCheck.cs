/*
 * Every 0.2 seconds, casts a line from start to end against the "Tvoros" layer to set faceing, and
 * on a hit casts again with mask to record what was struck. While faceing is true, Update adds up
 * time and sends TakeDamageTvoros with Tvorai to the recorded collider once every interval
 * seconds.
 */
using UnityEngine;

public class EnemyTvorosCheck : MonoBehaviour {

    public LayerMask mask;

    public Transform start, end;

    public bool faceing = false;

    RaycastHit hit;

    float timer;

    int pirms;
    public int Tvorai = 10;
    public float interval = 1.0f;

    void Start()
    {
        InvokeRepeating("Raycasting", 0, 0.2f);
    }

    void Update()
    {
        if(faceing == true)
        {
            // The timer is not cleared when faceing turns false, so time gathered earlier counts
            // toward the next hit.
            timer += Time.deltaTime;
            pirms = 0;
            if (timer >= interval)
            {
                
                timer = 0;
                hit.collider.SendMessage("TakeDamageTvoros", Tvorai);
            }
        }
        else if(faceing == false && pirms == 0)
        {
            pirms = 1;
        }
    }

    void Raycasting()
    {
        Debug.DrawLine(start.position, end.position, Color.white);
        faceing = Physics.Linecast(start.position, end.position, 1 << LayerMask.NameToLayer("Tvoros"));

        if(faceing == true)
        {
            // This second cast uses mask rather than the "Tvoros" layer, so hit comes from
            // whatever mask selects.
            Physics.Linecast(start.position, end.position, out hit, mask);
        }   
    }
}
