/*
 * Moves a projectile forward that plays Whoosh on each enable and, on hitting a trigger, sends
 * ApplyBulletDamage, hides its renderer and flames, and plays Bam before deactivating. Unlike
 * ManoBulletMover there is no trail and no branch without soundFx, so every hit waits out the Bam
 * clip. The camera shake and player damage follow the same distance falloff as ManoBulletMover.
 */
using UnityEngine;
using System.Collections;


public class ManoBulletMover2 : MonoBehaviour
{

    public float Speed;
    public float Damage;
    public GameObject Hit;
    public float LifeTime = 2f;
    public float Ilgis;
    public AudioSource soundFx;

    public AudioClip Whoosh;
    public AudioClip Bam;
    public bool camShakes;
    public GameObject flames;

    private GameObject player;
    private float distanceShake;
    private Thinksquirrel.Utilities.CameraShake Shake;



    void Awake()
    {
        if (camShakes)
        {
            Shake = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Thinksquirrel.Utilities.CameraShake>();
        }
    }


    void OnEnable()
    {
        // A previous hit turned off the collider, renderer and flames, so all three are restored
        // here.
        GetComponent<Collider>().enabled = true;
        GetComponent<Renderer>().enabled = true;
        flames.SetActive(true);
        Invoke("AutoDestroy", LifeTime);
        
   

            // The clip is reassigned on each enable because Baaam leaves Bam on soundFx.
            soundFx.clip = Whoosh;
            soundFx.Play();


           
        

    }

    void OnDisable()
    {
        CancelInvoke();
    }

    void AutoDestroy()
    {

        gameObject.SetActive(false);

    }



    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, 0, Speed * Time.deltaTime);
    }

    void OnTriggerEnter(Collider collision)
    {

       
            collision.gameObject.SendMessage("ApplyBulletDamage", Damage, SendMessageOptions.DontRequireReceiver);

            // Hiding the projectile while keeping the GameObject active lets Bam play to its end.
            GetComponent<Collider>().enabled = false;
            GetComponent<Renderer>().enabled = false;
            flames.SetActive(false);

            StartCoroutine(Baaam());
            // Cancelling the LifeTime timeout keeps it from deactivating the object mid-clip.
            CancelInvoke();

            if (camShakes)
            {
                ShakeShakeShake();
            }
      

    }

    IEnumerator Baaam()
    {
            soundFx.clip = Bam;
            soundFx.Play();
            
            // Bam.length matches soundFx.clip here because the clip was set just above.
            yield return new WaitForSeconds(Bam.length);
            gameObject.SetActive(false);

    }

    void ShakeShakeShake()
    {
        player = GameObject.FindGameObjectWithTag("Player");

        distanceShake = Vector3.Distance(player.transform.position, this.transform.position);

        float intensity;

        // At 3 units intensity is 0.7, giving two shakes and player damage of Damage*0.7/5.
        intensity = 1 - Mathf.Clamp01(distanceShake / 10);

        if (intensity != 0)
        {

            Shake.shakeAmount = new Vector3(intensity, intensity, intensity);
            Shake.rotationAmount = new Vector3(intensity, intensity, intensity);

            if (intensity >= 0.6f)
            {
                Shake.numberOfShakes = 2;
            }
            else
            {
                Shake.numberOfShakes = 1;
            }

            // Damage 100 at 2 units gives intensity 0.8 and 16 explosion damage.
            if (intensity >= 0.5f)
            {
                player.SendMessage("TakeExplosionDamage", Damage * intensity / 5, SendMessageOptions.DontRequireReceiver);
            }
            Shake.Shake();


        }

    }
}
