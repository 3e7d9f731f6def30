/*
 * Drives the first-day tutorial. Awake hides the HUD controls and timer and shows the backstory,
 * and the public methods reveal controls and hint images step by step. Timed steps are scheduled
 * with Invoke by method name, so renaming a target method breaks its step without a compile error.
 * Backstory starts the radio, schedules the spawner after 0.5 s and the instant evening after 11
 * s. Hiding the joystick hint schedules the jump button and pointer. Hiding the evening hint
 * brings in the pause and weapon-change buttons 15 s later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using MovementEffects;

public class TutorialManagerDay0 : MonoBehaviour
{

    public MySpawnTimer spawner;
    public CalculatePlants calculatePlants;
    public GameObject firstThingsFirst;

    public RadioManager radioManager;
    public GameManager gameManager;
    public GameObject tutorialImg;
    public GameObject tutorialCol;
    public BottleMessage bottleMessage;
    public InGameBackgroundSound sound;

    [Header("UI")]
    public GameObject backstory;
    public GameObject joySticks;
    public CanvasGroup joysticksCanvasGruop;
    public GameObject shotButton;
    public GameObject joyStickTImg;
    public GameObject jumpButton;
    public CanvasGroup jumpCanvasGruop;
    public GameObject jumpButtonTImg;
    public GameObject UIPointer;
    public GameObject eveningFade;
    public GameObject eveningFadeTImg;
    public GameObject pauseButton;
    public GameObject weaponChangeButton;
    public GameObject weaponChangeButtonTImg;
    public UIFadeInOut inGame;
    public GameObject timeris;

    private void Awake()
    {
        timeris.SetActive(false);
        firstThingsFirst.SetActive(false);

        joySticks.SetActive(false);
        // With ignoreParentGroups set, this group's alpha and interactivity stand apart from any
        // parent CanvasGroup.
        joysticksCanvasGruop.ignoreParentGroups = true;

        shotButton.SetActive(false);

        jumpButton.SetActive(false);
        jumpCanvasGruop.ignoreParentGroups = true;

        pauseButton.SetActive(false);

        weaponChangeButton.SetActive(false);

        backstory.SetActive(true);
    }

    public void Backstory()
    {
        backstory.SetActive(false);
        // Both values are set before StartRadio so the call sees them.
        radioManager.startTime = 1f;
        radioManager.goodToGo = true;
        radioManager.StartRadio();

        tutorialImg.SetActive(true);
        // Evening arrives 11 s after the backstory closes, whatever the player has done in the
        // tutorial by then.
        Invoke("InstantEveningMsg", 11f);
        tutorialCol.SetActive(true);

        Invoke("Spwner", 0.5f);
    }

    void Spwner()
    {
        bottleMessage.enabled = true;
        spawner.BeginWaveSpawnTimer();
    }
    void InstantEveningMsg()
    {
        gameManager.InstantEvening();
        calculatePlants.CalculatePlantsOn();

        sound.Transistion();
        // Night music starts 0.9 s after the transition sound begins.
        Invoke("NightTimeMusic", 0.9f);
    }

    void NightTimeMusic()
    {
        sound.NightTime();
    }

    public void EnableJoySticks()
    {
        joySticks.SetActive(true);
        joyStickTImg.SetActive(true);
    }
    public void DisableJoyStickTImg()
    {
        joyStickTImg.SetActive(false);
        // The pointer appears 0.5 s after the joystick hint closes, and the jump button 4 s after.
        Invoke("EnableJumpButton", 4f);
        Invoke("PointerOn", 0.5f);
    }
    void PointerOn()
    {
        UIPointer.SetActive(true);
    }

    public void EnableJumpButton()
    {
        jumpButton.SetActive(true);
        jumpButtonTImg.SetActive(true);
    }
    public void DisableJumpButtonTImg()
    {
        if(jumpButtonTImg.activeSelf)
        {
            jumpButtonTImg.SetActive(false);
        }
    }
    public void DisableUIPointer()
    {
        UIPointer.SetActive(false);
        EveningFade();
    }

    public void EveningFade()
    {
        eveningFadeTImg.SetActive(true);
        shotButton.SetActive(true);
        eveningFade.SetActive(true);
        // If the hint is closed before these 10 s run out, TurnOffEveningTutImg cancels this
        // timer. Without that cancel it would run a second time and schedule FirstZombieKilled
        // twice.
        Invoke("TurnOffEveningTutImg", 10f);

    }
    public void TurnOffEveningTutImg()
    {
        // Only this hint's own pending auto-hide is cancelled; the jump button and evening message
        // still come.
        CancelInvoke("TurnOffEveningTutImg");
        eveningFadeTImg.SetActive(false);

        // Pause and weapon-change buttons appear 15 s after the evening hint is hidden.
        Invoke("FirstZombieKilled", 15f);
    }

    public void FirstZombieKilled()
    {
        pauseButton.SetActive(true);
        weaponChangeButton.SetActive(true);
        inGame.FadeInUI();
        weaponChangeButtonTImg.SetActive(true);
    }

    public void TurnOffWeaponChangeTImg()
    {
        weaponChangeButtonTImg.SetActive(false);
    }
}
