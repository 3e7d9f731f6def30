/*
 * Fills the statistics screen each time it is enabled. For each lifetime counter saved under its
 * key by other scripts, such as TotalBullets from InGameStarManager and TotalDeaths and
 * TotalRevivals from PlayerHealth, it loads the int and writes it to its Text, grouped by
 * ConvertNumber.
 */
using UnityEngine;
using UnityEngine.UI;

public class Statistics : MonoBehaviour {
    [Header("Texts")]
    public Text dances;
    public Text kills;
    public Text deaths;
    public Text revivals;
    public Text totalFangs;
    public Text totalTeeth;
    public Text slotsPlayed;
    public Text ads;
    public Text bullets;


    void OnEnable()
    {
        //Take Stats From Memory Card
        if (SaveLoadManager.Exists("TotalTeeths") && SaveLoadManager.Exists("TotalFangs"))
        {
            // Fangs and teeth are shown only when both totals are saved; a missing key here or
            // below leaves that Text as set in the scene.
            int teeth = 0;
            int fangs = 0;

            fangs = SaveLoadManager.LoadInt("TotalFangs");
            teeth = SaveLoadManager.LoadInt("TotalTeeths");

            totalFangs.text = ConvertNumber(fangs);
            totalTeeth.text = ConvertNumber(teeth);
        }
        if(SaveLoadManager.Exists("TotalKills"))
        {
            int totalKills = 0;
            totalKills = SaveLoadManager.LoadInt("TotalKills");
            if(totalKills != 0)
            {
                kills.text = ConvertNumber(totalKills);
            }else
            {
                kills.text = "0";
            }
        }
        if (SaveLoadManager.Exists("TotalBullets"))
        {
            int totalBullets = 0;
            totalBullets = SaveLoadManager.LoadInt("TotalBullets");
            if (totalBullets != 0)
            {
                bullets.text = ConvertNumber(totalBullets);
            }
            else
            {
                bullets.text = "0";
            }
        }
        if (SaveLoadManager.Exists("TotalAds"))
        {
            int totalAds = 0;
            totalAds = SaveLoadManager.LoadInt("TotalAds");
            if (totalAds != 0)
            {
                ads.text = ConvertNumber(totalAds);
            }
            else
            {
                ads.text = "0";
            }
        }
        if (SaveLoadManager.Exists("TotalDeaths"))
        {
            int totalDeaths = 0;
            totalDeaths = SaveLoadManager.LoadInt("TotalDeaths");
            if (totalDeaths != 0)
            {
                deaths.text = ConvertNumber(totalDeaths);
            }
            else
            {
                deaths.text = "0";
            }
        }
        if (SaveLoadManager.Exists("TotalRevivals"))
        {
            int totalRevivals = 0;
            totalRevivals = SaveLoadManager.LoadInt("TotalRevivals");
            if (totalRevivals != 0)
            {
                revivals.text = ConvertNumber(totalRevivals);
            }
            else
            {
                revivals.text = "0";
            }
        }
        if (SaveLoadManager.Exists("UnlockedDances"))
        {
            int totalDances = 0;
            totalDances = SaveLoadManager.LoadInt("UnlockedDances");
            // Shown as one more than the stored UnlockedDances value.
            totalDances++;
            dances.text = totalDances.ToString();
        }
        if (SaveLoadManager.Exists("TotalSlots"))
        {
            int totalSlots = 0;
            totalSlots = SaveLoadManager.LoadInt("TotalSlots");
            if (totalSlots != 0)
            {
                slotsPlayed.text = ConvertNumber(totalSlots);
            }
            else
            {
                slotsPlayed.text = "0";
            }
        }
    }
    /// <summary>
    /// Puts a space between groups of three digits: spaces in a custom format string are copied
    /// literally and each # takes one digit, so 1234567 with "# ### ###" gives "1 234 567". Values
    /// below 10, negatives included, use "0". Values of 1,000,000,000 and up return the fixed text
    /// "Over 9000".
    /// </summary>
    public string ConvertNumber(int number)
    {
        //Value under 10
        if(number < 10)
        {
            return number.ToString("0");
        }
        else if (number > 9 && number < 100)
        {
            return number.ToString("##");
        }
        else if (number > 99 && number < 1000)
        {
            return number.ToString("###");
        }
        else if (number > 999 && number < 10000)
        {
            return number.ToString("# ###");
        }
        else if (number > 9999 && number < 100000)
        {
            return number.ToString("## ###");
        }
        else if (number > 99999 && number < 1000000)
        {
            return number.ToString("### ###");
        }
        else if (number > 999999 && number < 10000000)
        {
            return number.ToString("# ### ###");
        }
        else if (number > 9999999 && number < 100000000)
        {
            return number.ToString("## ### ###");
        }
        else if (number > 99999999 && number < 1000000000)
        {
            return number.ToString("### ### ###");
        }
        //9000!
        else
        {
            return "Over 9000";
        }
    }
}
