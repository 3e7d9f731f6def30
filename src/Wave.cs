/*
 * Serializable data for one enemy wave: the second at which it deploys, the day it belongs to, how
 * many of each of three enemy types it holds, and twelve point flags. GetWave returns this same
 * instance, not a copy.
 */
using UnityEngine;

[System.Serializable]
public class Wave
{
    public int timeInSecondsWhenToDeployWave;
    public int dayThatThisWaveBelongs;
    public int GruntsAmountWave;
    public int ExplodersAmountWave;
    public int TanksAmountWave;

    public bool showPlaces = false;

    public bool PointA = false;
    public bool PointB = false;
    public bool PointC = false;
    public bool PointD = false;
    public bool PointE = false;
    public bool PointF = false;
    public bool PointG = false;
    public bool PointH = false;
    public bool PointI = false;
    public bool PointJ = false;
    public bool PointK = false;
    public bool PointL = false;

    public Wave GetWave()
    {
        return this;
    }
}
