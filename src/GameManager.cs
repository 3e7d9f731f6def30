/*
 * Sets up one level from the saved level number. Awake finds the matching day entry in
 * MainLevelManager, turns on its weather object and plant groups with their fences and indicator
 * colliders, and gives that day's waves to the spawn timer while adding up enemy counts and wave
 * times. Other components then report events to it: kills, player death and revival, lost plants,
 * and the start of a check that polls until no "Enemy"-tagged objects remain. Each of the victory,
 * game-over and revival screens is turned on only while the other two are off. Victory saves
 * stars, the next level number and the tutorial flag, and OnDisable adds this level's kills to the
 * saved total.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityStandardAssets.ImageEffects;
using MovementEffects;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Static copy of the inspector flag so other scripts can read it without a reference;
    /// OnDisable sets it back to false.
    /// </summary>
    public static bool inDebuggingMode = false;
    public bool debugging = false;
    /// <summary>
    /// Overwritten from the "LevelToLoad" save key unless debugging is set, so in debug mode the
    /// inspector value is used.
    /// </summary>
    public int whichLevel;
    public float dayLenght;
    public int totalEnemies = 0;
    public int killedEnemies = 0;
    [Header("- Victory/Defeat/Revival -")]
    public GameObject victory;
    public GameObject gameOver;
    public GameObject revival;
    [Header("Plant Groups")]
    public GameObject carrots;
    public GameObject pumpkins;
    public GameObject cabbage;
    public GameObject watermelons;
    public GameObject corns;
    [Header("Fences")]
    public GameObject carrotsAndPumpkinsFence;
    public GameObject cabbageFence;
    public GameObject watermelonsFence;
    public GameObject cornsFence;
    [Header("IndicatorColliders")]
    public GameObject carrotsAndPumpkinsIndicatorColl;
    public GameObject cabbageIndicatorColl;
    public GameObject watermelonsIndicatorColl;
    public GameObject cornsIndicatorColl;

    PlantManager plantManager;
    PlantTransforms plantTranforms;

    [HideInInspector]
    public ShaderColorChange shaderColorChange;
    [HideInInspector]
    public Timer timer;
    [HideInInspector]
    public MainLevelManager mainLevelManager;
    private int totalKills;

    [Header("Weather")]
    public GameObject sunny;
    public GameObject lightRain;
    public GameObject heavyRain;
    public InGameBackgroundSound ambiantSound;


    [Header("First Things First")]
    public Text dayName;
    public MySpawnTimer mySpawnerTimer;

    public InGameStarManager inGameStarManager;
    public EndUICounter endUICounter;

    [Header("Pause Menu Tasks")]
    public Text pauseDay;
    public Text pauseTask1;
    public Text pauseTask2;
    public Text pauseTask3;

    [Header("Money Save")]
    public Money money;
    public PickUpManager pickUpManager;

    [Header("Tutorial")]
    public GameObject tutorial;
    public bool tutorialIsDone;

    [Header("Wave Timer")]
    public Slider waveTimer;

    /// <summary>
    /// Refilled by the enemy-check coroutine on every poll; PlayerDied and PlayerRevived use their
    /// own local arrays instead.
    /// </summary>
    GameObject[] aliveEnemies;

    void Awake()
    {
        if (debugging)
        {
            inDebuggingMode = true;
            print("Debugging Mode ON");
        }
        else
        {
            inDebuggingMode = false;
        }

        // Copied from a static on UpgradesManager, so the inspector value is always replaced.
        dayLenght = UpgradesManager.dayLenght;
        plantManager = GameObject.FindWithTag("PlantManager").GetComponent<PlantManager>();
        plantTranforms = GameObject.FindWithTag("CountingThings").GetComponent<PlantTransforms>();
        mainLevelManager = transform.GetComponent<MainLevelManager>();

        // Without a "LevelToLoad" key the level falls back to 0, which also turns on the tutorial
        // below.
        if(!debugging)
        {
            if (SaveLoadManager.Exists("LevelToLoad"))
            {
                whichLevel = SaveLoadManager.LoadInt("LevelToLoad");
            }
            else
            {
                whichLevel = 0;
            }
        }

        if(whichLevel == 0)
        {
            tutorial.SetActive(true);
        }

        // Only entries whose day equals whichLevel are used; if none match, no weather, plants or
        // waves are set and totalEnemies stays 0.
        for (int i = 0; i < mainLevelManager.days.Count; i++)
        {
            if (mainLevelManager.days[i].day == whichLevel)
            {
                // The first true flag in the order Sunny, Rainy, Rain decides which one weather
                // object stays active; if none is true the weather objects keep their scene state.
                if (mainLevelManager.days[i].Sunny == true)
                {
                    sunny.SetActive(true);
                    lightRain.SetActive(false);
                    heavyRain.SetActive(false);
                }
                else if (mainLevelManager.days[i].Rainy == true)
                {
                    sunny.SetActive(false);
                    lightRain.SetActive(true);
                    heavyRain.SetActive(false);
                }
                else if (mainLevelManager.days[i].Rain == true)
                {
                    sunny.SetActive(false);
                    lightRain.SetActive(false);
                    heavyRain.SetActive(true);
                }

                if (mainLevelManager.days[i].Carrots == true)
                {
                    carrots.SetActive(true);
                    // Carrots and pumpkins share one fence and one indicator collider, so either
                    // crop being present turns both on.
                    carrotsAndPumpkinsFence.SetActive(true);
                    carrotsAndPumpkinsIndicatorColl.SetActive(true);
                }
                if (mainLevelManager.days[i].Pumpkins == true)
                {
                    pumpkins.SetActive(true);
                    carrotsAndPumpkinsFence.SetActive(true);
                    carrotsAndPumpkinsIndicatorColl.SetActive(true);
                }
                if (mainLevelManager.days[i].Cabbages == true)
                {
                    cabbage.SetActive(true);
                    cabbageFence.SetActive(true);
                    cabbageIndicatorColl.SetActive(true);
                }
                if (mainLevelManager.days[i].Watermelons == true)
                {
                    watermelons.SetActive(true);
                    watermelonsFence.SetActive(true);
                    watermelonsIndicatorColl.SetActive(true);
                }
                if (mainLevelManager.days[i].Corns == true)
                {
                    corns.SetActive(true);
                    cornsFence.SetActive(true);
                    cornsIndicatorColl.SetActive(true);
                }


                // A wave is matched by comparing dayThatThisWaveBelongs with the index i of the
                // day entry, not with its day number.
                for (int j = 0; j < mainLevelManager.waves.Count; j++)
                {
                    if (mainLevelManager.waves[j].dayThatThisWaveBelongs == i)
                    {
                       mySpawnerTimer.ThisDayWaves.Add(mainLevelManager.waves[j].GetWave());
                        // totalEnemies is the sum of the three enemy types over every matched
                        // wave, e.g. two waves of 5 grunts, 2 exploders and 1 tank give 16.
                        totalEnemies += mainLevelManager.waves[j].GruntsAmountWave;
                        totalEnemies += mainLevelManager.waves[j].ExplodersAmountWave;
                        totalEnemies += mainLevelManager.waves[j].TanksAmountWave;

                        // maxValue adds to whatever the slider already holds, so the bar covers
                        // the summed deploy times of all matched waves.
                        waveTimer.maxValue += mainLevelManager.waves[j].timeInSecondsWhenToDeployWave;
                    }
                }
            }           
        }

        dayName.text = "DAY " + whichLevel;

        if (SaveLoadManager.Exists("TotalKills"))
        {
            totalKills = SaveLoadManager.LoadInt("TotalKills");
        }
        else
        {
            totalKills = 0;
        }

        // The tutorial counts as done if it was ever finished or if this is not level 0; only a
        // first visit to level 0 leaves it false.
        if(SaveLoadManager.Exists("TutorialDone"))
        {
            tutorialIsDone = true;
        }
        else if (whichLevel != 0)
        {
            tutorialIsDone = true;
        }
        else
        {
            tutorialIsDone = false;
        }

        // Called last in Awake because it reads which weather object the day loop left active.
        DayTimeAmbiantSound();
    }

    /// <summary>
    /// Start runs after the Awake calls of objects in the scene, so the pause menu copies the task
    /// texts from inGameStarManager at that point.
    /// </summary>
    void Start()
    {
        pauseDay.text = "DAY " + whichLevel;
        pauseTask1.text = inGameStarManager.task1.text;
        pauseTask2.text = inGameStarManager.task2.text;
        pauseTask3.text = inGameStarManager.task3.text;
    }

    /// <summary>
    /// Forwards to whichever weather object is active, checked in the same order as in Awake; if
    /// none is active nothing is sent.
    /// </summary>
    public void InstantEvening()
    {
        if (sunny.activeSelf == true)
        {
            sunny.SendMessage("InstantEvening");
        }
        else if (lightRain.activeSelf == true)
        {
            lightRain.SendMessage("InstantEvening");
        }
        else if (heavyRain.activeSelf == true)
        {
            heavyRain.SendMessage("InstantEvening");
        }
    }

    public void DayTimeAmbiantSound()
    {
        if (sunny.activeSelf == true)
        {
            ambiantSound.DayTime();
        }
        else if (lightRain.activeSelf == true)
        {
            ambiantSound.LightRain();
        }
        else if (heavyRain.activeSelf == true)
        {
            ambiantSound.HeavyRain();
        }
    }

    public void AmbiantSoundTransistion()
    {
        ambiantSound.Transistion();
    }

    /// <summary>
    /// Only the sunny weather has a separate night sound; both rain weathers replay the same rain
    /// sound as in the daytime.
    /// </summary>
    public void NightTimeAmbiantSound()
    {
        if (sunny.activeSelf == true)
        {
            ambiantSound.NightTime();
        }
        else if (lightRain.activeSelf == true)
        {
            ambiantSound.LightRain();
        }
        else if (heavyRain.activeSelf == true)
        {
            ambiantSound.HeavyRain();
        }
    }

    /// <summary>
    /// Only runs while neither end screen is shown; a roll of 0 shows the revival screen, any other
    /// value goes to GameOver.
    /// </summary>
    public void Chance()
    {
        if(gameOver.activeSelf == false && victory.activeSelf == false)
        {
            int rnd = Random.Range(0, 1);

            if (rnd == 0)
            {
                revival.SetActive(true);
            }
            else
            {
                GameOver();
            }
        }
    }

    public void GameOver()
    {
        if (victory.activeSelf == false && revival.activeSelf == false)
        {
            gameOver.SetActive(true);
        }
    }

    public void Victory()
    {
        if (gameOver.activeSelf == false && revival.activeSelf == false)
        {
            // StarCheck's count picks the outcome: 0 stars turns the win into a game over and
            // saves nothing, and 1 to 3 set that many star flags on the end UI.
            int starCounter = inGameStarManager.StarCheck();
            if (starCounter == 0)
            {
                GameOver();
                return;
            }
            else if (starCounter == 1)
            {
                endUICounter.UnoStar = true;
            }
            else if (starCounter == 2)
            {
                endUICounter.UnoStar = true;
                endUICounter.DuesStar = true;
            }
            else if (starCounter == 3)
            {
                endUICounter.UnoStar = true;
                endUICounter.DuesStar = true;
                endUICounter.TriosStar = true;
            }

            // The key is built from the level, so level 2 stores its stars under "2DayStars",
            // overwriting any earlier result.
            SaveLoadManager.SaveInt(starCounter, whichLevel + "DayStars");

            // The next level comes from the saved counter, not from whichLevel: a saved 3 becomes
            // 4, and a missing key gives 1.
            int LevelCounter = 0;

            if (SaveLoadManager.Exists("LevelToLoad"))
            {
                LevelCounter = SaveLoadManager.LoadInt("LevelToLoad");
            }

            LevelCounter++;

            SaveLoadManager.SaveInt(LevelCounter, "LevelToLoad");
            

            // Adds this level's collected fangs and teeth once; MoneyDoublerAddMoney adds the same
            // totals a second time.
            money.AddMoney(pickUpManager.totalFangPerLevel, pickUpManager.totalTeethPerLevel);

            if(whichLevel == 0)
            {
                SaveLoadManager.SaveBool(true, "TutorialDone");
                tutorialIsDone = true;
            }


            // Runs the plant manager's end check just before the victory screen is shown.
            VictoryApproval();
            victory.SetActive(true);
        }
    }

    public void MoneyDoublerAddMoney()
    {
        money.AddMoney(pickUpManager.totalFangPerLevel, pickUpManager.totalTeethPerLevel);
    }

    public void CheckPlants()
    {
        // Losing the last tracked plant ends the level, still subject to GameOver's guard against
        // other open screens.
        if(plantTranforms.PlantTransformLists.Count == 0)
        {
            GameOver();
        }
    }

    public void StartEnemyCheckCoroutine()
    {
        Timing.RunCoroutine(_CheckAliveEnemies());
    }


    /// <summary>
    /// Checks every 5 seconds for objects tagged "Enemy"; on the first empty result it calls
    /// Victory and stops, otherwise it keeps polling indefinitely.
    /// </summary>
    IEnumerator<float> _CheckAliveEnemies()
    {
        bool loop = true;
        while(loop)
        {
            yield return Timing.WaitForSeconds(5f);
            aliveEnemies = GameObject.FindGameObjectsWithTag("Enemy");

            if(aliveEnemies.Length == 0)
            {
                Victory();
                loop = false;
                yield break;
            }
        }
    }

    public void PlayerDied()
    {
        GameObject[] aliveEnemies = GameObject.FindGameObjectsWithTag("Enemy");

        for(int i = 0; i < aliveEnemies.Length; i++)
        {
            // DontRequireReceiver lets enemies without a PlayerDied handler ignore the message
            // instead of logging an error.
            aliveEnemies[i].SendMessage("PlayerDied", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void PlayerRevived()
    {
        GameObject[] aliveEnemies = GameObject.FindGameObjectsWithTag("Enemy");

        for (int i = 0; i < aliveEnemies.Length; i++)
        {
            aliveEnemies[i].SendMessage("PlayerRevived", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void VictoryApproval()
    {
        plantManager.EndCheck();
    }

    public void KilledAnEnemy()
    {
        killedEnemies++;
    }

    /// <summary>
    /// Adds this session's kills to the loaded total, e.g. 40 saved plus 7 killed saves 47, and
    /// clears the static debug flag so the next scene starts from false.
    /// </summary>
    void OnDisable()
    {
        totalKills += killedEnemies;
        SaveLoadManager.SaveInt(totalKills, "TotalKills");
        inDebuggingMode = false;
    }
}
