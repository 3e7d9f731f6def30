/*
 * Tracks the current level's star tasks. Awake copies the selected tasks from MainLevelManager's
 * entry for GameManager.whichLevel, writes their labels into three pause-menu slots and stores
 * which task code each slot holds. Scripts such as PlayerHealth report events through the public
 * StarTracking methods. These set progress flags and, once per task, call TaskFailure, which marks
 * the matching slot failed, shows the failed-task text and counts failures toward game over.
 * StarCheck turns the selected tasks and current progress into a star count, and OnDisable adds
 * this run's shots to the saved bullet total.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameStarManager : MonoBehaviour {
    public MainLevelManager mainLevelManager;
    public GameManager gameManager;
    public CalculatePlants calculatePlants;
    public PauseMenuTasks pauseMenuTasks;

    [Header("Selected Tasks")]
    public bool survive;
    public int savePlants;
    public bool takeNoDamage;
    public bool onlyMelee;
    public bool onlyGuns;
    public bool revive;
    public int killWithFists;
    public bool avoidPoisonousGas;

    [Header("Progress")]
    public bool tookDamage;
    public bool usedMelee;
    bool tookDamageRecorded;
    public bool usedGuns;
    public bool usedBombs;
    public bool revived;
    public int killedWithFists;
    public bool poisionedByGas;
    /// <summary>
    /// Each IsRecorded flag makes its failure report happen once; the tracking methods set it right
    /// after the first TaskFailure call for that task.
    /// </summary>
    bool takeNoDamageFailureIsRecorded;
    bool onlyMeleeFailureIsRecorded;
    bool onlyGunsFailureIsRecorded;
    bool avoidPoisonousGasIsRecorded;
    bool savePlantsIsRecorded;
    /// <summary>
    /// Shots fired since the last OnDisable; GunShotStarTracking counts every shot, not just the
    /// first.
    /// </summary>
    int bulletsShot;
    int reviveCount;

    [Header("Paused UI Display")]
    public Text task1;
    public Text task2;
    public Text task3;

    [Header("Paused UI Display")]
    public Text failedTaskText;

    bool task1filled;    
    bool task2filled;    
    bool task3filled;

    /// <summary>
    /// Task code held by each slot, 0 when empty: 1 Survive, 2 Save Plants, 3 Take No Damage, 4
    /// Only Melee, 5 Only Guns, 6 Revive, 7 Kill With Fists, 8 Avoid Poisonous Gas. TaskFailure
    /// finds its slot by matching these codes, so a task that was not selected never matches.
    /// </summary>
    int task1Fill;
    int task2Fill;
    int task3Fill;

    /// <summary>
    /// Failed slots so far; GameOverCheck schedules the end of the run when this reaches 3.
    /// </summary>
    int failedTaskCount;
    int totalBullets;
    void Awake() {
        // whichLevel must already be a valid index into days when Awake runs, and mainLevelManager
        // and gameManager must be assigned.
        survive = mainLevelManager.days[gameManager.whichLevel].Survive;
        savePlants = mainLevelManager.days[gameManager.whichLevel].SavePlants;
        takeNoDamage = mainLevelManager.days[gameManager.whichLevel].TakeNoDamage;
        onlyMelee = mainLevelManager.days[gameManager.whichLevel].OnlyMelee;
        onlyGuns = mainLevelManager.days[gameManager.whichLevel].OnlyGuns;
        revive = mainLevelManager.days[gameManager.whichLevel].Revive;
        killWithFists = mainLevelManager.days[gameManager.whichLevel].KillWithFists;
        avoidPoisonousGas = mainLevelManager.days[gameManager.whichLevel].AvoidPoisonousGas;

        // Tasks are checked in a fixed order and each takes the first free slot. For example, a
        // level with TakeNoDamage and Revive puts Take No Damage in task1 (code 3) and Revive in
        // task2 (code 6). Survive can only land in task1 and Save Plants only in task1 or task2.
        if (survive)
        {
            task1.text = "Survive";
            task1filled = true;
            task1Fill = 1;
        }
        // A SavePlants or KillWithFists value of 0 means the task is not selected; any other value
        // is the target count shown in the label.
        if(savePlants != 0)
        {
            if(!task1filled)
            {
                task1.text = "Save " + savePlants.ToString() + " Plants";
                task1filled = true;
                task1Fill = 2;
            }else
            {
                task2.text = "Save " + savePlants.ToString() + " Plants";
                task2filled = true;
                task2Fill = 2;
            }
        }
        if(takeNoDamage)
        {
            if(!task1filled)
            {
                task1.text = "Take No Damage";
                task1filled = true;
                task1Fill = 3;
            }else if (!task2filled)
            {
                task2.text = "Take No Damage";
                task2filled = true;
                task2Fill = 3;
            }else
            {
                task3.text = "Take No Damage";
                task3filled = true;
                task3Fill = 3;
            }
        }
        if (onlyMelee)
        {
            if (!task1filled)
            {
                task1.text = "Only Melee";
                task1filled = true;
                task1Fill = 4;
            }
            else if (!task2filled)
            {
                task2.text = "Only Melee";
                task2filled = true;
                task2Fill = 4;
            }
            else
            {
                task3.text = "Only Melee";
                task3filled = true;
                task3Fill = 4;
            }
        }
        if (onlyGuns)
        {
            if (!task1filled)
            {
                task1.text = "Only Guns";
                task1filled = true;
                task1Fill = 5;
            }
            else if (!task2filled)
            {
                task2.text = "Only Guns";
                task2filled = true;
                task2Fill = 5;
            }
            else
            {
                task3.text = "Only Guns";
                task3filled = true;
                task3Fill = 5;
            }
        }
        if (revive)
        {
            if (!task1filled)
            {
                task1.text = "Revive";
                task1filled = true;
                task1Fill = 6;
            }
            else if (!task2filled)
            {
                task2.text = "Revive";
                task2filled = true;
                task2Fill = 6;
            }
            else
            {
                task3.text = "Revive";
                task3filled = true;
                task3Fill = 6;
            }
        }
        if (killWithFists != 0)
        {
            if (!task1filled)
            {
                task1.text = "Kill " + killWithFists.ToString() + " With Fists";
                task1filled = true;
                task1Fill = 7;
            }
            else if (!task2filled)
            {
                task2.text = "Kill " + killWithFists.ToString() + " With Fists";
                task2filled = true;
                task2Fill = 7;
            }
            else
            {
                task3.text = "Kill " + killWithFists.ToString() + " With Fists";
                task3filled = true;
                task3Fill = 7;
            }
        }
        if (avoidPoisonousGas)
        {
            if (!task1filled)
            {
                task1.text = "Avoid Poisonous Gas";
                task1filled = true;
                task1Fill = 8;
            }
            else if (!task2filled)
            {
                task2.text = "Avoid Poisonous Gas";
                task2filled = true;
                task2Fill = 8;
            }
            else
            {
                task3.text = "Avoid Poisonous Gas";
                task3filled = true;
                task3Fill = 8;
            }
        }

        //Load Bullets
        if (SaveLoadManager.Exists("TotalBullets"))
        {
            // Lifetime shot total; starts at 0 when nothing is saved yet, and OnDisable adds to it
            // and saves it.
            totalBullets = SaveLoadManager.LoadInt("TotalBullets");
        }
        else
        {
            totalBullets = 0;
        }
    }
    /// <summary>
    /// Returns one star for each selected task that is met at the moment of the call. Survive
    /// always counts; Save Plants and Kill With Fists need their counter at or above the target;
    /// the others need their failure flag unset, or revived set. Example: Survive, Save 5 Plants
    /// with 7 alive, and Take No Damage after a hit gives 2.
    /// </summary>
    public int StarCheck()
    {
        int starCount = 0;

        //Do Tasks To Collect Stars
        if(survive)
        {
            starCount++;
        }
        if(savePlants != 0)
        {
            if(savePlants <= calculatePlants.count)
            {
                starCount++;
            }
        }
        if(takeNoDamage)
        {
            if(!tookDamage)
            {
                starCount++;
            }
        }
        if(onlyMelee)
        {
            // Only Melee also fails on bombs; usedGuns and usedBombs are set by
            // GunShotStarTracking and BombUsedStarTracking.
            if(!usedGuns && !usedBombs)
            {
                starCount++;
            }
        }
        if(onlyGuns)
        {
            if(!usedMelee && !usedBombs)
            {
                starCount++;
            }
        }
        if(revive)
        {
            if (revived)
            {
                starCount++;
            }
        }
        if(killWithFists != 0)
        {
            if (killedWithFists >= killWithFists)
            {
                starCount++;
            }
        }
        if(avoidPoisonousGas)
        {
            if(!poisionedByGas)
            {
                starCount++;
            }
        }

        return starCount;
    }
    /// <summary>
    /// Marks the first slot whose stored code equals number. It flags that slot in the pause menu,
    /// sets failedTaskText for codes 2, 3, 4, 5 and 8 (the codes the tracking methods pass), shows
    /// the text, counts the failure and checks for game over. If no slot holds the code, for
    /// example when Only Guns was not selected, nothing happens.
    /// </summary>
    void TaskFailure(int number)
    {
        if(task1Fill == number)
        {
            pauseMenuTasks.Task1Failed();
            if (number == 2)
            {
                failedTaskText.text = "Failed To Save " + savePlants.ToString() + " Plants";
            }
            else if (number == 3)
            {
                failedTaskText.text = "Take No Damage Failed";
            }
            else if (number == 4)
            {
                failedTaskText.text = "Only Melee Failed";
            }
            else if (number == 5)
            {
                failedTaskText.text = "Only Guns Failed";
            }
            else if (number == 8)
            {
                failedTaskText.text = "Avoid Poisonous Gas Failed";
            }
            failedTaskText.gameObject.SetActive(true);
            failedTaskCount++;
            GameOverCheck();
        }
        else if(task2Fill == number)
        {
            pauseMenuTasks.Task2Failed();
            if (number == 2)
            {
                failedTaskText.text = "Failed To Save " + savePlants.ToString() + " Plants";
            }
            else if (number == 3)
            {
                failedTaskText.text = "Take No Damage Failed";
            }
            else if (number == 4)
            {
                failedTaskText.text = "Only Melee Failed";
            }
            else if (number == 5)
            {
                failedTaskText.text = "Only Guns Failed";
            }
            else if (number == 8)
            {
                failedTaskText.text = "Avoid Poisonous Gas Failed";
            }
            failedTaskText.gameObject.SetActive(true);
            failedTaskCount++;
            GameOverCheck();
        }
        else if(task3Fill == number)
        {
            pauseMenuTasks.Task3Failed();
            if (number == 2)
            {
                failedTaskText.text = "Failed To Save " + savePlants.ToString() + " Plants";
            }
            else if (number == 3)
            {
                failedTaskText.text = "Take No Damage Failed";
            }
            else if (number == 4)
            {
                failedTaskText.text = "Only Melee Failed";
            }
            else if (number == 5)
            {
                failedTaskText.text = "Only Guns Failed";
            }
            else if (number == 8)
            {
                failedTaskText.text = "Avoid Poisonous Gas Failed";
            }
            failedTaskText.gameObject.SetActive(true);
            failedTaskCount++;
            GameOverCheck();
        }
    }
    void GameOverCheck()
    {
        // The equality test schedules GameOver once, three seconds after the call that brings the
        // count to 3.
        if(failedTaskCount == 3)
        {
            Invoke("GameOver", 3f);
        }
    }
    void GameOver()
    {
        // Target of the named Invoke in GameOverCheck; hands the end of the run to GameManager.
        gameManager.GameOver();
    }
    /// <summary>
    /// Adds this run's shots to the saved lifetime total when the object is disabled, each shot once.
    /// </summary>
    void OnDisable()
    {
        totalBullets += bulletsShot;
        bulletsShot = 0;
        SaveLoadManager.SaveInt(totalBullets, "TotalBullets");
    }

    //Public Tracking Controls
    public void DamageStarTracking()
    {
        // PlayerHealth calls this on every unshielded hit, gas and explosions included; only the
        // first hit records the failure.
        if (!takeNoDamageFailureIsRecorded)
        {
            tookDamage = true;
            TaskFailure(3);
            takeNoDamageFailureIsRecorded = true;
        }
    }
    public void GasPosionStarTracking()
    {
        // PlayerHealth calls this together with DamageStarTracking on gas damage, so gas fails
        // both Take No Damage and Avoid Poisonous Gas.
        if (!avoidPoisonousGasIsRecorded)
        {
            poisionedByGas = true;
            TaskFailure(8);
            avoidPoisonousGasIsRecorded = true;
        }
    }
    public void ReviveStarTracking()
    {
        // Set by PlayerHealth once a revive has finished; Revive counts as met from then on.
        revived = true;
        reviveCount++;
    }
    public void MeleeHitStarTracking()
    {
        // A melee hit fails Only Guns (code 5). It shares onlyGunsFailureIsRecorded with
        // BombUsedStarTracking, so whichever comes first reports the failure.
        if (!onlyGunsFailureIsRecorded)
        {
            usedMelee = true;
            TaskFailure(5);
            onlyGunsFailureIsRecorded = true;
        }
    }
    public void GunShotStarTracking()
    {
        // Counted for the bullet statistic before the once-only Only Melee failure (code 4).
        bulletsShot++;
        if (!onlyMeleeFailureIsRecorded)
        {
            usedGuns = true;
            TaskFailure(4);
            onlyMeleeFailureIsRecorded = true;
        }
    }
    public void BombUsedStarTracking()
    {
        // A bomb fails both Only Guns and Only Melee, each unless a melee hit or gunshot already
        // reported it. usedBombs is set only when at least one of the two was still unreported.
        if (!onlyGunsFailureIsRecorded)
        {
            usedBombs = true;
            TaskFailure(5);
            onlyGunsFailureIsRecorded = true;
        }
        if (!onlyMeleeFailureIsRecorded)
        {
            usedBombs = true;
            TaskFailure(4);
            onlyMeleeFailureIsRecorded = true;
        }
    }
    public void PlantCountStarTracking(int plantAmount)
    {
        // Fails Save Plants the first time plantAmount drops below the target, for example target
        // 5 with 4 plants left. Amounts at or above the target change nothing, and the failure is
        // never undone.
        if (!savePlantsIsRecorded)
        {
            if(savePlants > plantAmount)
            {
                TaskFailure(2);
                savePlantsIsRecorded = true;
            }
        }
    }
}
