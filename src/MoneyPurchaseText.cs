/*
 * Shows the Money balances in two UI texts, refreshing when the panel is enabled or UpdateText is
 * called, with thousands grouped by a space.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyPurchaseText : MonoBehaviour
{
    public Money money;
    public Text Tooth;
    public Text Fangs;

    void OnEnable()
    {
        UpdateText();
    }

	public void UpdateText()
    {
		// Zero is set explicitly because the "#" format renders 0 as an empty string.
		if (money.Fangs != 0)
        {
            Fangs.text = ConvertNumber(money.Fangs);
        }
        else
        {
            Fangs.text = "0"; 
        }
        if (money.Teeths != 0)
        {
            Tooth.text = ConvertNumber(money.Teeths);
        }
        else
        {
            Tooth.text = "0";
        }
    }

    /// <summary>
    /// Picks a pattern by digit count; for example, 12345 uses "## ###" and gives "12 345", and
    /// values of a million or more return the error text.
    /// </summary>
    public string ConvertNumber(int number)
    {
        if (number < 10)
        {
            return number.ToString("#");
        }
        if (number > 9 && number < 100)
        {
            return number.ToString("##");
        }
        if (number > 99 && number < 1000)
        {
            return number.ToString("###");
        }
        if (number > 999 && number < 10000)
        {
            return number.ToString("# ###");
        }
        if (number > 9999 && number < 100000)
        {
            return number.ToString("## ###");
        }
        if (number > 99999 && number < 1000000)
        {
            return number.ToString("### ###");
        }
        return "Ups - Error";
    }
}
