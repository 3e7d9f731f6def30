using UnityEngine;

public class EnemyPlantHarm : MonoBehaviour {

    public float timer;
    public int demage = 10;
    public float interval = 1.0f;

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Uzimtas")
        {
            // One timer is shared by all "Uzimtas" colliders, so two in range advance it twice per
            // step.
            timer += Time.deltaTime;
        }

        if (other.tag == "Uzimtas" && timer >= interval)
        {
            other.SendMessage("TakeDamagePlants", demage);
            timer = 0;
        }
    }
}
