/*
 * Moves a projectile along its local z axis each frame and sends ApplyBulletDamage to whatever
 * trigger it enters. Without soundFx it deactivates at once; with soundFx it disables its collider
 * and stays active until the impact clip ends, optionally shaking the camera and damaging a nearby
 * player. OnEnable re-enables the collider and schedules the trail reset and the LifeTime timeout,
 * and OnDisable cancels them, so each activation starts fresh.
 */
using UnityEngine;
using System.Collections;


public class ManoBulletMover : MonoBehaviour {

	public float Speed;
	public float Damage;
	public GameObject Hit;
    public TrailRenderer trail;
	public float LifeTime = 2f;
	public float Ilgis;
    public AudioSource soundFx;

    public bool camShakes;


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

    public void SetDamage(float kiekis)
    {
        Damage = kiekis;
    }

    void OnEnable()
    {
        GetComponent<Collider>().enabled = true;
        // Restores trail.time to Ilgis 0.01 s after enabling, undoing the -1 set by AutoDestroy or
        // a hit.
        Invoke("ResetTrails", 0.01f);
        Invoke("AutoDestroy", LifeTime);
    }

    void OnDisable()
    {
        CancelInvoke();
    }

    void AutoDestroy()
    {
        // The trail keeps time -1 until ResetTrails runs on the next enable.
        trail.time = -1;
        gameObject.SetActive(false);
    }

    public void ResetTrails() {
        trail.time = Ilgis;
     
    }

    // Update is called once per frame
    void Update () {
		 transform.Translate(0,0,Speed*Time.deltaTime);
	}

	void OnTriggerEnter (Collider collision){

        if (soundFx == null)
        {
            // DontRequireReceiver lets the projectile hit objects with no ApplyBulletDamage
            // handler without raising an error.
            collision.gameObject.SendMessage("ApplyBulletDamage", Damage, SendMessageOptions.DontRequireReceiver);
            trail.time = -1;
            gameObject.SetActive(false);
            CancelInvoke();
        }
        else
        {
            collision.gameObject.SendMessage("ApplyBulletDamage", Damage, SendMessageOptions.DontRequireReceiver);
            trail.time = -1;
            // Disabling the collider stops further hits while the object stays active for the
            // impact sound.
            GetComponent<Collider>().enabled = false;
          
            StartCoroutine(Baaam());
            // Cancels the LifeTime timeout so it cannot deactivate the object before the clip
            // ends.
            CancelInvoke();
            if (camShakes)
            {
                ShakeShakeShake();
            }
        }
            
    }

    IEnumerator Baaam()
    {
        soundFx.Play();

        // Deactivating earlier would stop the AudioSource mid-clip.
        yield return new WaitForSeconds(soundFx.clip.length);
        gameObject.SetActive(false);
    }

    void ShakeShakeShake()
    {
        player = GameObject.FindGameObjectWithTag("Player");

        distanceShake = Vector3.Distance(player.transform.position, this.transform.position);

        float intensity;

        // Intensity falls linearly from 1 at the impact point to 0 at 10 units or more: 4 units
        // gives 0.6, 7 units gives 0.3.
        intensity = 1 - Mathf.Clamp01(distanceShake / 10);

        if (intensity != 0)
        {

            Shake.shakeAmount = new Vector3(intensity, intensity, intensity);
            Shake.rotationAmount = new Vector3(intensity, intensity, intensity);

            // About 4 units or closer (intensity at least 0.6) shakes twice, farther shakes once.
            if (intensity >= 0.6f)
            {
                Shake.numberOfShakes = 2;
            }
            else
            {
                Shake.numberOfShakes = 1;
            }

            // Within about 5 units the player also takes Damage*intensity/5: Damage 50 at 2 units
            // gives intensity 0.8 and 8 damage.
            if (intensity >= 0.5f)
            {
                player.SendMessage("TakeExplosionDamage", Damage*intensity/5, SendMessageOptions.DontRequireReceiver);
            }
            Shake.Shake();

            
        }

    }
}
