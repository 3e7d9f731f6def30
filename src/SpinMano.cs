using UnityEngine;

/// <summary>
/// One symbol on a slot machine reel. Until stopped it slides down the reel and removes itself
/// past the reel's end; a stopped symbol comes to rest in the middle of the reel. Heights are in
/// the reel's local space.
/// </summary>
public class SpinMano : MonoBehaviour
{
    public bool Stop;

    [Header("- Reel -")]
    public float speed = 500f;
    public float middle = 0f;
    public float end = -300f;

    void Update()
    {
        Vector3 position = transform.localPosition;

        if (Stop)
        {
            // Slides on down to the middle and stays there; one placed below it is set there.
            if (position.y > middle)
            {
                position.y = Mathf.Max(middle, position.y - speed * Time.deltaTime);
            }
            else
            {
                position.y = middle;
            }
            transform.localPosition = position;
        }
        else
        {
            position.y -= speed * Time.deltaTime;
            transform.localPosition = position;

            if (position.y < end)
            {
                Destroy(gameObject);
            }
        }
    }
}
