using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The day clock. From Start it begins the waves and counts the day length down on a Text; at
/// zero it brings the evening, as the tutorial does for day 0. The tutorial hides this object
/// before Start, so day 0 runs its own waves and evening instead.
/// </summary>
public class Timer : MonoBehaviour
{
    [Header("- References -")]
    public MySpawnTimer mySpawnTimer;
    public CalculatePlants calculatePlants;
    public Text timerText;

    [Header("- Count Down -")]
    public float timeLeft;
    public bool evening;

    GameManager gameManager;

    void Awake()
    {
        gameManager = GameObject.FindWithTag("GameManager").GetComponent<GameManager>();
        gameManager.timer = this;
    }

    void Start()
    {
        // Read in Start, after GameManager's Awake has copied the Sunset upgrade's day length.
        timeLeft = gameManager.dayLenght;
        ShowTime();

        mySpawnTimer.BeginWaveSpawnTimer();
    }

    void Update()
    {
        if (evening)
        {
            return;
        }

        timeLeft -= Time.deltaTime;

        if (timeLeft <= 0f)
        {
            timeLeft = 0f;
            evening = true;
            Evening();
        }

        ShowTime();
    }

    void ShowTime()
    {
        // Whole seconds, rounded up, so the clock reads 0 only when the evening comes.
        timerText.text = Mathf.CeilToInt(timeLeft).ToString();
    }

    void Evening()
    {
        gameManager.InstantEvening();
        gameManager.AmbiantSoundTransistion();
        // The 0.9 second delay lets the transition sound play before the night track.
        Invoke("NightTimeAmbiantSound", 0.9f);
        calculatePlants.CalculatePlantsOn();
    }

    void NightTimeAmbiantSound()
    {
        gameManager.NightTimeAmbiantSound();
    }
}
