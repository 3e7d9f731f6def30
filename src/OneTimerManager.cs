/*
 * Runs a random special offer before a level. OneTimer either loads the selected scene directly or
 * picks one of four boosters and shows the offer. The player can pay 3 Fangs or watch an ad. A
 * failed payment or ad opens a fallback popup, with failedPurchase and failedAds recording which
 * popup is open so the next step closes the right one; failing both ends on the failure popup.
 * GoodToGo saves the chosen booster's flag, then LoadLevel hides every popup and loads the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class OneTimerManager : MonoBehaviour {
    [Header("Type")]
    public bool doubleAmmo;
    public bool magnet;
    public bool doubleTeeth;
    public bool ironFists;

    [Header("Pop Ups")]
    public GameObject specialOffer;
    public GameObject success;
    public GameObject notEnough;
    public GameObject noAd;
    public GameObject failure;

    [Header("Money & Ads")]
    public Money money;

    [Header("Failures")]
    public bool failedPurchase;
    public bool failedAds;

    [Header("Level Loader")]
    public LoadLevel loadLevel;

    public void OneTimer()
    {
        // The integer Random.Range excludes its upper bound, so this gives a 50% chance of an
        // offer, and 0 to 3 below picks one of the four boosters.
        int randomInt = Random.Range(0, 2);
        if(randomInt == 0)
        {
            int randomInt2 = Random.Range(0, 4);
            if(randomInt2 == 0)
            {
                doubleAmmo = true;
            }
            else if(randomInt2 == 1)
            {
                magnet = true;
            }
            else if (randomInt2 == 2)
            {
                doubleTeeth = true;
            }
            else if(randomInt2 == 3)
            {
                ironFists = true;
            }

            specialOffer.SetActive(true);
        }
        else
        {
            loadLevel.LoadSceneSelected();
        }
    }

    public void PayFangs()
    {
        // Needs at least 3 Fangs. failedAds tells whether the open popup is the offer or the no-ad
        // fallback, so the right one is closed.
        if(money.Fangs >= 3)
        {
            money.SubstractMoney(3, 0);
            if (!failedAds)
            {
                specialOffer.SetActive(false);
            }
            else
            {
                noAd.SetActive(false);
            }
            success.SetActive(true);
        }else
        {
            // Remembered so that WatchAd and the ad callbacks close notEnough instead of the
            // offer.
            failedPurchase = true;
            if (!failedAds)
            {
                specialOffer.SetActive(false);
                notEnough.SetActive(true);
            }
            else
            {
                noAd.SetActive(false);
                failure.SetActive(true);
            }
        }
    }
    public void WatchAd()
    {
        if (!failedPurchase)
        {
            specialOffer.SetActive(false);
        }
        else
        {
            notEnough.SetActive(false);
        }
        // Only a Finished result grants the offer; any other result goes to WatchAdFailed.
        Advertisement.Show(new ShowOptions { resultCallback = result => { if (result == ShowResult.Finished) WatchAdSucces(); else WatchAdFailed(); } });
    }
    public void WatchAdSucces()
    {
        if (!failedPurchase)
        {
            specialOffer.SetActive(false);
        }
        else
        {
            notEnough.SetActive(false);
        }
        success.SetActive(true);
    }
    public void WatchAdFailed()
    {
        failedAds = true;
        if (!failedPurchase)
        {
            noAd.SetActive(true);
        }
        else
        {
            failure.SetActive(true);
        }
    }
    public void GoodToGo()
    {
        // Saves a flag only for the first booster set, in this order, then closes the popups and
        // loads the level.
        if (doubleAmmo)
        {
            SaveLoadManager.SaveBool(true, "doubleAmmoOneTimer");
        }
        else if (magnet)
        {
            SaveLoadManager.SaveBool(true, "magnetOneTimer");
        }
        else if (doubleTeeth)
        {
            SaveLoadManager.SaveBool(true, "doubleTeethOneTimer");
        }
        else if (ironFists)
        {
            SaveLoadManager.SaveBool(true, "ironFistsOneTimer");
        }
        LoadLevel();
    }
    public void LoadLevel()
    {
        specialOffer.SetActive(false);
        success.SetActive(false);
        notEnough.SetActive(false);
        noAd.SetActive(false);
        failure.SetActive(false);

        loadLevel.LoadSceneSelected();
    }
}
