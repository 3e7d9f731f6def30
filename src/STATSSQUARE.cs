/*
 * Draws a ten-segment bar for a stat value. UpdateStatsColors paints the first value images with
 * the virsus color and the rest with apacia, so value acts as a count of filled segments. The
 * images change only when UpdateStatsColors is called, so setting value alone leaves the bar as it
 * was.
 */
using UnityEngine;
using UnityEngine.UI;

public class STATSSQUARE : MonoBehaviour
{

    /// <summary>
    /// Count of filled segments, meaningful from 0 to 10. Any other value, including negatives or
    /// 11, matches no branch and leaves every image's color as it was.
    /// </summary>
    public int value;

    /// <summary>
    /// Fill color for the segments counted by value.
    /// </summary>
    public Color virsus;

    /// <summary>
    /// Color for the segments past value, and for all ten when value is 0.
    /// </summary>
    public Color apacia;

    /// <summary>
    /// Segments run in order from one through ten. Every in-range value writes all ten, so each of
    /// these Image fields must be assigned.
    /// </summary>
    public Image one;

    public Image two;

    public Image three;

    public Image four;

    public Image five;

    public Image six;

    public Image seven;

    public Image eight;

    public Image nine;

    public Image ten;

    /// <summary>
    /// Each branch writes all ten images, so the previous fill never shows through. For example,
    /// value 3 gives one, two and three virsus and four through ten apacia. The values are mutually
    /// exclusive, so at most one branch runs per call.
    /// </summary>
    public void UpdateStatsColors()
    {
        if (value == 0)
        {
            one.color = apacia;
            two.color = apacia;
            three.color = apacia;
            four.color = apacia;
            five.color = apacia;
            six.color = apacia;
            seven.color = apacia;
            eight.color = apacia;
            nine.color = apacia;
            ten.color = apacia;

           
        }
        if (value == 1)
        {
            one.color = virsus;
            two.color = apacia;
            three.color = apacia;
            four.color = apacia;
            five.color = apacia;
            six.color = apacia;
            seven.color = apacia;
            eight.color = apacia;
            nine.color = apacia;
            ten.color = apacia;
        }
        if (value == 2)
        {
            one.color = virsus;
            two.color = virsus;
            three.color = apacia;
            four.color = apacia;
            five.color = apacia;
            six.color = apacia;
            seven.color = apacia;
            eight.color = apacia;
            nine.color = apacia;
            ten.color = apacia;
        }
        if (value == 3)
        {
            one.color = virsus;
            two.color = virsus;
            three.color = virsus;
            four.color = apacia;
            five.color = apacia;
            six.color = apacia;
            seven.color = apacia;
            eight.color = apacia;
            nine.color = apacia;
            ten.color = apacia;
        }
        if (value == 4)
        {
            one.color = virsus;
            two.color = virsus;
            three.color = virsus;
            four.color = virsus;
            five.color = apacia;
            six.color = apacia;
            seven.color = apacia;
            eight.color = apacia;
            nine.color = apacia;
            ten.color = apacia;
        }
        if (value == 5)
        {
            one.color = virsus;
            two.color = virsus;
            three.color = virsus;
            four.color = virsus;
            five.color = virsus;
            six.color = apacia;
            seven.color = apacia;
            eight.color = apacia;
            nine.color = apacia;
            ten.color = apacia;
        }
        if (value == 6)
        {
            one.color = virsus;
            two.color = virsus;
            three.color = virsus;
            four.color = virsus;
            five.color = virsus;
            six.color = virsus;
            seven.color = apacia;
            eight.color = apacia;
            nine.color = apacia;
            ten.color = apacia;
        }
        if (value == 7)
        {
            one.color = virsus;
            two.color = virsus;
            three.color =virsus;
            four.color = virsus;
            five.color = virsus;
            six.color = virsus;
            seven.color = virsus;
            eight.color = apacia;
            nine.color = apacia;
            ten.color = apacia;
        }
        if (value == 8)
        {
            one.color = virsus;
            two.color = virsus;
            three.color = virsus;
            four.color = virsus;
            five.color = virsus;
            six.color = virsus;
            seven.color = virsus;
            eight.color = virsus;
            nine.color = apacia;
            ten.color = apacia;
        }
        if (value == 9)
        {
            one.color = virsus;
            two.color = virsus;
            three.color = virsus;
            four.color = virsus;
            five.color = virsus;
            six.color = virsus;
            seven.color = virsus;
            eight.color = virsus;
            nine.color = virsus;
            ten.color = apacia;
        }
        // Full bar: 10 is the highest value that changes anything.
        if (value == 10)
        {
            one.color = virsus;
            two.color = virsus;
            three.color = virsus;
            four.color = virsus;
            five.color = virsus;
            six.color = virsus;
            seven.color = virsus;
            eight.color = virsus;
            nine.color = virsus;
            ten.color = virsus;
        }

    }

}
