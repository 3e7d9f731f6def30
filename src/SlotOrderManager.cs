/*
 * Keeps eight integer slots free of duplicates, handling one change at a time.
 * InTheBeginningFromItself records the current slot values as the accepted baseline in the
 * lastSlot fields. After that, a caller edits one SlotN and calls CheckSlots, which either accepts
 * the new value into its lastSlot field or writes the old value back. OK reports the outcome of
 * the latest check that found a change, and audioFX plays the click or error sound to match.
 */
using UnityEngine;

public class SlotOrderManager : MonoBehaviour
{
    public UISFX audioFX;
    /// <summary>
    /// Set by CheckSlots: true when the changed slot was accepted, false when it was reverted; left
    /// untouched when no slot differs from its last value.
    /// </summary>
    public bool OK;
    public int Slot1;
    public int Slot2;
    public int Slot3;
    public int Slot4;
    public int Slot5;
    public int Slot6;
    public int Slot7;
    public int Slot8;

    /// <summary>
    /// Accepted values, one per slot; a new value is compared against the other seven of these, not
    /// against the live Slot fields.
    /// </summary>
    [Header(" - Last Numbers - ")]
    public int lastSlot1;
    public int lastSlot2;
    public int lastSlot3;
    public int lastSlot4;
    public int lastSlot5;
    public int lastSlot6;
    public int lastSlot7;
    public int lastSlot8;



    /// <summary>
    /// Finds the first slot, in order 1 to 8, whose value differs from its last accepted value, and
    /// handles only that one per call; later changed slots wait for another call. The new value is
    /// rejected if it equals the last accepted value of any other slot. Example: with last values 1
    /// to 8, Slot3 set to 5 matches lastSlot5, so Slot3 goes back to 3 and OK is false; Slot3 set
    /// to 9 matches nothing, so lastSlot3 becomes 9 and OK is true.
    /// </summary>
    public void CheckSlots()
    {
        if (Slot1 != lastSlot1)
        {
            if (Slot1 != lastSlot2 && Slot1 != lastSlot3 && Slot1 != lastSlot4 && Slot1 != lastSlot5 &&
                Slot1 != lastSlot6 && Slot1 != lastSlot7 && Slot1 != lastSlot8)
            {
                OK = true;
                lastSlot1 = Slot1;
                audioFX.PlayFx(4);
            }
            else
            {

                OK = false;
                // Writing the old value back restores the no-duplicate state, so the next call
                // sees this slot as unchanged.
                Slot1 = lastSlot1;
                audioFX.PlayFx(13);
            }
        }
        else if (Slot2 != lastSlot2)
        {
            if (Slot2 != lastSlot1 && Slot2 != lastSlot3 && Slot2 != lastSlot4 && Slot2 != lastSlot5 &&
                Slot2 != lastSlot6 && Slot2 != lastSlot7 && Slot2 != lastSlot8)
            {
                OK = true;
                lastSlot2 = Slot2;
                audioFX.PlayFx(4);
            }
            else
            {
                OK = false;
                Slot2 = lastSlot2;
                audioFX.PlayFx(13);
            }
        }
        else if (Slot3 != lastSlot3)
        {
            if (Slot3 != lastSlot1 && Slot3 != lastSlot2 && Slot3 != lastSlot4 && Slot3 != lastSlot5 &&
                Slot3 != lastSlot6 && Slot3 != lastSlot7 && Slot3 != lastSlot8)
            {
                OK = true;
                lastSlot3 = Slot3;
                audioFX.PlayFx(4);
            }
            else
            {
                OK = false;
                Slot3 = lastSlot3;
                audioFX.PlayFx(13);
            }
        }
        else if (Slot4 != lastSlot4)
        {
            if (Slot4 != lastSlot1 && Slot4 != lastSlot2 && Slot4 != lastSlot3 && Slot4 != lastSlot5 &&
                Slot4 != lastSlot6 && Slot4 != lastSlot7 && Slot4 != lastSlot8)
            {
                OK = true;
                lastSlot4 = Slot4;
                audioFX.PlayFx(4);
            }
            else
            {
                OK = false;
                Slot4 = lastSlot4;
                audioFX.PlayFx(13);
            }
        }
        else if (Slot5 != lastSlot5)
        {
            if (Slot5 != lastSlot1 && Slot5 != lastSlot2 && Slot5 != lastSlot3 && Slot5 != lastSlot4 &&
                Slot5 != lastSlot6 && Slot5 != lastSlot7 && Slot5 != lastSlot8)
            {
                OK = true;
                lastSlot5 = Slot5;
                audioFX.PlayFx(4);
            }
            else
            {
                OK = false;
                Slot5 = lastSlot5;
                audioFX.PlayFx(13);
            }
        }
        else if (Slot6 != lastSlot6)
        {
            if (Slot6 != lastSlot1 && Slot6 != lastSlot2 && Slot6 != lastSlot3 && Slot6 != lastSlot4 &&
                Slot6 != lastSlot5 && Slot6 != lastSlot7 && Slot6 != lastSlot8)
            {
                OK = true;
                lastSlot6 = Slot6;
                audioFX.PlayFx(4);
            }
            else
            {
                OK = false;
                Slot6 = lastSlot6;
                audioFX.PlayFx(13);
            }
        }
        else if (Slot7 != lastSlot7)
        {
            if (Slot7 != lastSlot1 && Slot7 != lastSlot2 && Slot7 != lastSlot3 && Slot7 != lastSlot4 &&
                Slot7 != lastSlot5 && Slot7 != lastSlot6 && Slot7 != lastSlot8)
            {
                OK = true;
                lastSlot7 = Slot7;
                audioFX.PlayFx(4);
            }
            else
            {
                OK = false;
                Slot7 = lastSlot7;
                audioFX.PlayFx(13);
            }
        }
        else if (Slot8 != lastSlot8)
        {
            if (Slot8 != lastSlot1 && Slot8 != lastSlot2 && Slot8 != lastSlot3 && Slot8 != lastSlot4 &&
                Slot8 != lastSlot5 && Slot8 != lastSlot6 && Slot8 != lastSlot7)
            {
                OK = true;
                lastSlot8 = Slot8;
                audioFX.PlayFx(4);
            }
            else
            {
                OK = false;
                Slot8 = lastSlot8;
                audioFX.PlayFx(13);
            }
        }
    }

    /// <summary>
    /// Must run before the first CheckSlots, since without a baseline every slot that differs from
    /// its last field counts as a change.
    /// </summary>
    public void InTheBeginningFromItself()
    {
        lastSlot1 = Slot1;
        lastSlot2 = Slot2;
        lastSlot3 = Slot3;
        lastSlot4 = Slot4;
        lastSlot5 = Slot5;
        lastSlot6 = Slot6;
        lastSlot7 = Slot7;
        lastSlot8 = Slot8;
    }

    public void ClickSound()
    {
        audioFX.PlayFx(4);
    }

    public void ErrorSound()
    {
        audioFX.PlayFx(13);
    }
}
