/*
 * Runs a three-reel slot machine whose outcome is decided before the reels move. StartSpin plays
 * feedback at once and schedules RealStart, which charges one duck and calls CalculateTheWin to
 * set at most one win flag. While the component is enabled, SlotsUpdate ticks every spinUpdate
 * seconds and spins the reels in turn. It spawns random filler clones until elapsedTime, advanced
 * in FixedUpdate, reaches spinDuration, then places a final symbol picked from the flags. After
 * the third reel, checkBet shows a prize pop-up when all three symbols match. A spin count is
 * loaded in Awake and saved in OnDisable.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;

public class SlotMachineMano : MonoBehaviour
{

    /// <summary>
    /// Seconds each reel spins before its final symbol lands. elapsedTime resets per reel, so a
    /// full spin takes about three times this.
    /// </summary>
    public float spinDuration = 2f;

    /// <summary>
    /// Tick interval for SlotsUpdate, read only in OnEnable, so a change takes effect on the next
    /// enable. With the defaults, each reel gets about ten filler clones (2 / 0.2).
    /// </summary>
    public float spinUpdate = 0.2f;

    /// <summary>
    /// Picks the odds table in CalculateTheWin and the symbol remap for a losing third reel.
    /// </summary>
    public bool DaySelect;


    public Slot777Mano Slot777mano;

    public DuckAmountManager duckAmountManager;

    /// <summary>
    /// Symbol prefabs per reel, indexed as checkBet reads them: 0 fang, 1 present, 2 weapon mod, 3
    /// ducks, 4 tooth. numberOfSym comes from Slot1 alone, so Slot2 and Slot3 need at least as many
    /// entries. Every set needs at least five entries for the win indices.
    /// </summary>
    public GameObject[] Slot1;
    public GameObject[] Slot2;
    public GameObject[] Slot3;
    private int numberOfSym;
    private GameObject betResult;

    public GameObject FirstReel;
    public GameObject SecondReel;
    public GameObject ThirdReel;

    public Text Results;

    /// <summary>
    /// True from the moment a spin starts until the third reel lands. It blocks new paid spins and
    /// drives both SlotsUpdate and the elapsedTime counter.
    /// </summary>
    bool startSpin;

    /// <summary>
    /// Progress through the reels. thirdReelSpinned is never set, because finishing reel three
    /// resets the other two and clears startSpin instead.
    /// </summary>
    bool firstReelSpinned;
    bool secondReelSpinned;
    bool thirdReelSpinned;

    int firstReelResult;
    int secondReelResult;
    int thirdReelResult;

    float elapsedTime = 0f;

    public GameObject FirstImg;
    public GameObject SecondImg;
    public GameObject ThirdImg;

    private int randomSpinResult1;
    private int randomSpinResult2;
    private int randomSpinResult3;

    private int cast1;
    private int cast2;
    private int cast3;

    private int random;

    private GameObject CloneFinal1;
    private GameObject CloneFinal2;
    private GameObject CloneFinal3;

    /// <summary>
    /// Outcome flags from CalculateTheWin. At most one is true per spin, and all false means a
    /// losing spin.
    /// </summary>
    bool toothWin;
    bool weaponAttWin;
    bool duckWin;
    bool fangWin;
    bool graduateWin;
    bool presentWin;

    public Text ducksCount;

    public UISFX soundFx;

    public DucksBiggerAnim ducksSkAnim;

    /// <summary>
    /// Lifetime spin count, persisted under the TotalSlots key.
    /// </summary>
    int totalSlotsPlay;

   


    void Awake()
    {
        numberOfSym = Slot1.Length;

        // A missing key means no spins recorded yet, so the count starts at 0.
        if(SaveLoadManager.Exists("TotalSlots"))
        {
            totalSlotsPlay = SaveLoadManager.LoadInt("TotalSlots");
        }
        else
        {
            totalSlotsPlay = 0;
        }


    }


    void OnEnable()
    {

        InvokeRepeating("SlotsUpdate", 0.1f, spinUpdate);
    }

    void OnDisable()
    {
        // Stops the repeating tick so re-enabling does not stack a second one. The spin count is
        // saved whenever the object is disabled, which includes destruction while active.
        CancelInvoke("SlotsUpdate");

        SaveLoadManager.SaveInt(totalSlotsPlay, "TotalSlots");

    }

    void Start()
    {
        ducksCount.text = duckAmountManager.ducksAmount.ToString();

    }


    /// <summary>
    /// Feedback is immediate, but the charge happens in RealStart 0.1 seconds later. While a spin
    /// runs, both branches are skipped and the scheduled RealStart also does nothing.
    /// </summary>
    public void StartSpin()
    {



        if (duckAmountManager.ducksAmount > 0 && !startSpin)
        {
            soundFx.PlayFx(5);
            ducksSkAnim.PlayDuckSkaiciausAnim();

        }
        else if (duckAmountManager.ducksAmount <= 0 && !startSpin)
        {
            soundFx.PlayFx(6);
        }

        Invoke("RealStart", 0.1f);

    }

    /// <summary>
    /// The duck count and startSpin are checked again here, so several taps within the delay charge
    /// only one duck: the first RealStart sets startSpin and the rest fall through both branches.
    /// </summary>
    void RealStart()
    {
        if (duckAmountManager.ducksAmount > 0 && !startSpin)

        {
            startSpin = true;
            duckAmountManager.SubstractDucks(1);
            ducksCount.text = duckAmountManager.ducksAmount.ToString();

            CalculateTheWin();

        }
        else if (duckAmountManager.ducksAmount <= 0 && !startSpin)
        {
            Slot777mano.PopUpNepakanka();
        }

    }

    /// <summary>
    /// Begins a spin without checking or charging ducks; it still counts toward totalSlotsPlay.
    /// </summary>
    public void StartWithoutDuckCheck()
    {
        startSpin = true;
        CalculateTheWin();


    }

    /// <summary>
    /// Flags are cleared first so a previous result cannot carry over into this spin.
    /// </summary>
    void CalculateTheWin()
    {

         toothWin=false;
         presentWin=false;
         weaponAttWin=false;
         duckWin=false;
         graduateWin=false;
         fangWin=false;

       
        // Half of all spins lose outright, since rn is 0 or 1. Day odds on a roll of 1 to 100 are
        // tooth 1-75, ducks 76-90 and fang 91-100, so overall tooth 37.5%, ducks 7.5% and fang 5%.
        if(DaySelect)
        {
            //1day

            int rn = Random.Range(0, 2);

            if (rn == 0)
            {
                int rnp = Random.Range(1, 101);

                if (rnp <= 75)
                {
                    toothWin = true;
                }
                else if (rnp > 75 && rnp <= 90)
                {
                    duckWin = true;
                }
                else if (rnp > 90 && rnp <= 100)
                {
                    fangWin = true;
                }

            }

        }
        else
        {
            //allday

           
            int rn = Random.Range(0, 2);

            // All-day odds on the winning half are tooth 1-36, weapon mod 37-76, ducks 77-88, fang
            // 89-95 and present 96-100. Overall that gives 18%, 20%, 6%, 3.5% and 2.5%.
            if (rn == 0)
            {
                int rnp = Random.Range(1, 101);

                if (rnp <= 36)
                {
                    toothWin = true;
                }
                else if (rnp > 36 && rnp <= 76)
                {
                    weaponAttWin = true;
                }
                else if (rnp > 76 && rnp <= 88)
                {
                    duckWin = true;
                }
                else if (rnp > 88 && rnp <= 95)
                {
                    fangWin = true;
                }
                else if (rnp > 95 && rnp <= 100)
                {
                    presentWin = true;
                }

            }

        }

        totalSlotsPlay += 1;

    }

    /// <summary>
    /// Only a triple shows a pop-up, chosen by the shared symbol index; any mixed result shows
    /// nothing.
    /// </summary>
    void checkBet()
    {

        if (firstReelResult == secondReelResult && secondReelResult == thirdReelResult && firstReelResult == 0)
        {
            
            Slot777mano.FangsWinPopUp();
        }
        else if (firstReelResult == secondReelResult && secondReelResult == thirdReelResult && firstReelResult == 1)
        {
            
            Slot777mano.PresentWinPopUp();
        }
        else if (firstReelResult == secondReelResult && secondReelResult == thirdReelResult && firstReelResult == 2)
        {
            
            Slot777mano.WeaponModWinPopUp();
        }
        else if (firstReelResult == secondReelResult && secondReelResult == thirdReelResult && firstReelResult == 3)
        {
            
            Slot777mano.DucksWinPopUp();
        }
        else if (firstReelResult == secondReelResult && secondReelResult == thirdReelResult && firstReelResult == 4)
        {
            
            Slot777mano.ToothWinPopUp();
        }
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so elapsedTime advances per
    /// physics step rather than per SlotsUpdate tick.
    /// </summary>
    void FixedUpdate()
    {
        if (startSpin)
        {
            elapsedTime += Time.deltaTime;
        }

    }
    /// <summary>
    /// Each tick advances only the first unfinished reel. While elapsedTime is below spinDuration,
    /// it spawns one random filler clone into that reel. Once it is reached, the tick places the
    /// final clone with Stop set, records the result and resets elapsedTime for the next reel.
    /// </summary>
    void SlotsUpdate()
    {
        if (startSpin)
        {
            if (!firstReelSpinned)
            {

                // Clears Stop on the reel's starting image and on the previous spin's final clone
                // before new filler clones arrive.
                if (FirstImg != null)
                {
                    FirstImg.GetComponent<SpinMano>().Stop = false;
                }
                if (CloneFinal1 != null)
                {
                    CloneFinal1.GetComponent<SpinMano>().Stop = false;

                }

                randomSpinResult1 = Random.Range(0, numberOfSym);
                if (elapsedTime < spinDuration)
                {
                    var clone = Instantiate(Slot1[randomSpinResult1], Slot1[randomSpinResult1].transform.position, Slot1[randomSpinResult1].transform.rotation);
                    clone.transform.SetParent(FirstReel.transform);
                    clone.transform.localScale = Vector3.one;

                    clone.SetActive(true);
                    SpinSound();
                }
                //spin FinalResultImg
                if (elapsedTime >= spinDuration)
                {
                    // The flag order picks the symbol, and since at most one flag is set, a win
                    // puts the same index on every reel. With no win the symbol is random, and on
                    // the first two reels it may still match.
                    if(fangWin)
                    {
                        cast1 = 0;
                    }
                    else if(presentWin)
                    {
                        cast1 = 1;
                    }
                    else if (weaponAttWin)
                    {
                        cast1 = 2;
                    }
                    else if (duckWin)
                    {
                        cast1 = 3;
                    }
                    else if (toothWin)
                    {
                        cast1 = 4;
                    }
                    else
                    {

                        random = Random.Range(0, numberOfSym);

                        cast1 = random;


                    }

                    


                    CloneFinal1 = Instantiate(Slot1[cast1], Slot1[cast1].transform.position, Slot1[cast1].transform.rotation);
                    CloneFinal1.transform.SetParent(FirstReel.transform);
                    CloneFinal1.GetComponent<SpinMano>().Stop = true;
                    CloneFinal1.transform.localScale = Vector3.one;
                    CloneFinal1.SetActive(true);
                    firstReelResult = cast1;
                    firstReelSpinned = true;
                    // Resetting here gives the second reel its own full spinDuration.
                    elapsedTime = 0;

                    soundFx.PlayFx(8);
                }

            }
            else if (!secondReelSpinned)
            {
                if (SecondImg != null)
                {
                    SecondImg.GetComponent<SpinMano>().Stop = false;

                }
                if (CloneFinal2 != null)
                {
                    CloneFinal2.GetComponent<SpinMano>().Stop = false;

                }

                randomSpinResult2 = Random.Range(0, numberOfSym);

                if (elapsedTime < spinDuration)
                {
                    var clone = Instantiate(Slot2[randomSpinResult2], Slot2[randomSpinResult2].transform.position, Slot2[randomSpinResult2].transform.rotation);
                    clone.transform.SetParent(SecondReel.transform);
                    clone.transform.localScale = Vector3.one;
                    clone.SetActive(true);
                    SpinSound();
                }
                //spin FinalResultImg
                if (elapsedTime >= spinDuration)
                {
                    if (fangWin)
                    {
                        cast2 = 0;
                    }
                    else if (presentWin)
                    {
                        cast2 = 1;
                    }
                    else if (weaponAttWin)
                    {
                        cast2 = 2;
                    }
                    else if (duckWin)
                    {
                        cast2 = 3;
                    }
                    else if (toothWin)
                    {
                        cast2 = 4;
                    }
                    else
                    {

                        random = Random.Range(0, numberOfSym);

                        cast2 = random;


                    }


                    CloneFinal2 = Instantiate(Slot2[cast2], Slot2[cast2].transform.position, Slot2[cast2].transform.rotation);
                    CloneFinal2.transform.SetParent(SecondReel.transform);
                    CloneFinal2.GetComponent<SpinMano>().Stop = true;
                    CloneFinal2.transform.localScale = Vector3.one;
                    CloneFinal2.SetActive(true);
                    secondReelResult = cast2;
                    secondReelSpinned = true;
                    elapsedTime = 0;

                    soundFx.PlayFx(8);

                }
            }
            else if (!thirdReelSpinned)
            {
                if (ThirdImg != null)
                {
                    ThirdImg.GetComponent<SpinMano>().Stop = false;

                }
                if (CloneFinal3 != null)
                {
                    CloneFinal3.GetComponent<SpinMano>().Stop = false;
                }

                randomSpinResult3 = Random.Range(0, numberOfSym);

                if (elapsedTime < spinDuration)
                {
                    var clone = Instantiate(Slot3[randomSpinResult3], Slot3[randomSpinResult3].transform.position, Slot3[randomSpinResult3].transform.rotation);
                    clone.transform.SetParent(ThirdReel.transform);
                    clone.transform.localScale = Vector3.one;
                    clone.SetActive(true);
                    SpinSound();
                }
                //spin FinalResultImg
                if (elapsedTime >= spinDuration)
                {
                    if (fangWin)
                    {
                        cast3 = 0;
                    }
                    else if (presentWin)
                    {
                        cast3 = 1;
                    }
                    else if (weaponAttWin)
                    {
                        cast3 = 2;
                    }
                    else if (duckWin)
                    {
                        cast3 = 3;
                    }
                    else if (toothWin)
                    {
                        cast3 = 4;
                    }
                    else
                    {

                        random = Random.Range(0, numberOfSym);

                        // In day mode a losing third reel turns symbols 1 and 2 into 0 and 4, so
                        // only fang, ducks and tooth appear there. Where the two random earlier
                        // reels match, it shows another symbol, so no win that was not rolled is
                        // announced.
                        if(DaySelect)
                        {
                            if (random == 1)
                            {
                                random = 0;
                            }
                            else if(random==2)
                            {
                                random = 4;
                            }
                        }

                        if (cast1 == cast2 && random == cast1)
                        {
                            // For example, two random 4s turn a drawn 4 into 3, and two random 1s
                            // turn a drawn 1 into 4.
                            random = random == 4 ? 3 : 4;
                        }

                        cast3 = random;


                    }


                    CloneFinal3 = Instantiate(Slot3[cast3], Slot3[cast3].transform.position, Slot3[cast3].transform.rotation);
                    CloneFinal3.transform.SetParent(ThirdReel.transform);
                    CloneFinal3.GetComponent<SpinMano>().Stop = true;
                    CloneFinal3.transform.localScale = Vector3.one;
                    CloneFinal3.SetActive(true);


                    soundFx.PlayFx(8);

                    thirdReelResult = cast3;


                    // Clearing startSpin makes later ticks return at once. thirdReelResult is
                    // already set, so checkBet reads this spin's symbol.
                    startSpin = false;
                    elapsedTime = 0;


                    firstReelSpinned = false;
                    secondReelSpinned = false;

                    checkBet();

                }
            }

        }
        else
        {
            return;
        }
    }


    void SpinSound()
    {
        soundFx.PlayFx(7);
    }

}
