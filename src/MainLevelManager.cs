/*
 * Holds per-level configuration set in the inspector: a serializable Information entry per day
 * with display, weather, plant and star-task settings, plus a list of waves.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainLevelManager : MonoBehaviour {
    [System.Serializable]
    public class Information
    {
        //General Settings
        public int day;
        public bool showDay;
        public bool showWeather = true;
        public bool Sunny;
        public bool Rainy;
        public bool Rain;
        public bool showPlants = true;
        public bool Carrots;
        public bool Pumpkins;
        public bool Cabbages;
        public bool Watermelons;
        public bool Corns;

        //In Game Star Settings
        public bool Survive;
        public int SavePlants;
        public bool TakeNoDamage;
        public bool OnlyMelee;
        public bool OnlyGuns;
        public bool Revive;
        public int KillWithFists;
        public bool AvoidPoisonousGas;
    }

    /// <summary>
    /// InGameStarManager reads the entry at GameManager.whichLevel for its tasks; a SavePlants or
    /// KillWithFists value of 0 turns that task off.
    /// </summary>
    public List<Information> days;
    public List<Wave> waves;

}
