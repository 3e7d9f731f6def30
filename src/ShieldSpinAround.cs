/*
 * Slides a shield up into place when the object is enabled, spins the object about its up axis
 * each frame, and keeps Child_Tr at Parent_Tr's position. Setting disapear from outside drops the
 * shield back down and then deactivates the object. The appear branch is checked first, so a drop
 * requested during the rise waits until the rise finishes.
 */
using UnityEngine;

public class ShieldSpinAround : MonoBehaviour {

	public float speed;
	public float lerpSpeed;
	public Transform Parent_Tr, Child_Tr;
	public Transform shield;

    public bool appear, disapear;

	float fraction;

    void OnEnable()
    {
        appear = true;
        disapear = false;
    }

	// Update is called once per frame
	void Update () {

        // fraction rises by lerpSpeed per second from 0 to 1; with a lerpSpeed of 2 the rise takes
        // about half a second. fraction then resets to 0 so the next phase starts from the bottom
        // of its range.
        if(appear)
        {
            if (fraction < 1f)
            {
                fraction += Time.deltaTime * lerpSpeed;

                float y = Mathf.Lerp(-2f, 0f, fraction);
                shield.localPosition = new Vector3(0.7f, y, 0f);
            }
            else
            {
                fraction = 0f;
                appear = false;
            }
        }
        
        else if(disapear)
        {
            if(fraction < 1f)
            {
                fraction += Time.deltaTime * lerpSpeed;

                float y = Mathf.Lerp(0f, -2f, fraction);
                shield.localPosition = new Vector3(0.7f, y, 0f);
            }
            else
            {
                fraction = 0f;
                ShieldOver();
            }
        }

        Child_Tr.position = Parent_Tr.position;

        transform.Rotate(Vector3.up, speed * Time.deltaTime);
    }

    public void ShieldOver()
    {
        // disapear stays true while the object is inactive; OnEnable clears it on the next enable.
        disapear = true;
        gameObject.SetActive(false);
    }
}
