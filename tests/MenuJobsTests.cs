/*
 * Drives the menu scenes through Program.Run text commands, by way of the fixture's Play. It then
 * checks what the scene objects, the purse and the save store hold. Small static helpers find
 * objects by name and read their text, bars, reels and sounds, and they fail with the object's
 * name when it is missing. Each test starts from a fresh save folder, where the purse opens at 10
 * fangs and 100 teeth, so the prices below are traced from those amounts. Rolls are fixed by
 * reseeding UnityEngine.Random right before the command that draws them, and Restart proves a
 * value was saved by reading it in a new host.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 1 to 9 and 19 (shared/JOBS.md), played from the start through the menu scenes: one test
/// a job, then the rules those jobs rest on.
/// </summary>
public class MenuJobsTests : HostFixture
{
    static GameObject Obj(string name)
    {
        // Looks the object up through Host.FindAny rather than GameObject.Find. The assert turns a
        // missing object into a failure that names it, instead of a null reference further on.
        GameObject found = Host.FindAny(name);
        Assert.True(found != null, name + " not found");
        return found;
    }

    static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }

    /// <summary>
    /// activeInHierarchy is false when any parent is inactive, so an object whose own flag is on
    /// still counts as hidden under a hidden parent. Job8 uses activeSelf where only the object's
    /// own flag matters.
    /// </summary>
    static bool Shown(string name) { return Obj(name).activeInHierarchy; }

    static string TextOf(string name) { return Get<Text>(name).text; }

    static Money Purse() { return Get<Money>("Money"); }

    /// <summary>
    /// The squares of a stat bar: the first `value` lit, the rest dark.
    /// </summary>
    static void AssertBar(string bar, int value)
    {
        // The STATSSQUARE on the bar holds the two colours. The ten squares are separate objects,
        // named after the bar with 1 to 10 appended.
        STATSSQUARE square = Get<STATSSQUARE>(bar);
        for (int i = 1; i <= 10; i++)
        {
            // For value 4 on AccuracyBar, squares AccuracyBar1 to AccuracyBar4 must have the
            // virsus colour and AccuracyBar5 to AccuracyBar10 the apacia colour. Any value of 10
            // or more lights all ten.
            Assert.Equal(i <= value ? square.virsus : square.apacia, Get<Image>(bar + i).color);
        }
    }

    /// <summary>
    /// The name of the symbol each reel has stopped on ("" while it still spins).
    /// </summary>
    static string[] Reels()
    {
        // Always returns three entries in the order Reel1, Reel2, Reel3, so tests can compare the
        // result with a literal array.
        return new[] { "Reel1", "Reel2", "Reel3" }.Select(reel =>
        {
            // Only instantiated copies count, since Unity appends "(Clone)" to the name of an
            // instantiated object. Of those, the first with Stop set is taken.
            SpinMano stopped = Obj(reel).GetComponentsInChildren<SpinMano>().FirstOrDefault(s => s.Stop && s.name.EndsWith("(Clone)"));
            // A stopped "Tooth(Clone)" yields "Tooth".
            return stopped == null ? "" : stopped.name.Replace("(Clone)", "");
        }).ToArray();
    }

    static AudioClip LastUISound()
    {
        // Last throws if no one-shot was played, so this is only called after a tap that plays a
        // sound. In these tests "UI 13" follows a refused slot and "UI 4" an emptied one.
        return Get<AudioSource>("UISFX").playingOneShots.Last();
    }

    /// <summary>
    /// Spins the slot machine with the rolls fixed by seed, and lets all three reels stop.
    /// </summary>
    void Spin(int seed)
    {
        // Seeding here, after earlier commands may have drawn numbers, makes the roll depend only
        // on this seed.
        UnityEngine.Random.InitState(seed);
        // Eight seconds outlasts the reel stops seen in Job6, at about 3.3, 5.5 and 7.7 seconds
        // after the tap.
        Play("tap SlotMachine StartSpin", "wait 8");
    }

    [Fact]
    public void Job1_BrowsingShowsNameLevelBarsAndBadges()
    {
        // Opens scene 0, then scene 1. WeaponAppear takes a weapon number: 1 shows the pistol, 12
        // the shotgun, 26 the bat and 20 the grenade, as the names checked below show.
        Play("load 0", "load 1", "tap MENIUWEAPON WeaponAppear 1");
        Assert.Equal("Pistol", TextOf("WeaponName"));
        Assert.Equal("Level 1", TextOf("WeaponLevel"));
        Assert.True(Shown("GunBars"));
        // The pistol's four bars read damage 8, accuracy 4, clip size 10 and fire rate 5.
        AssertBar("DamageBar", 8);
        AssertBar("AccuracyBar", 4);
        AssertBar("ClipSizeBar", 10);
        AssertBar("FireRateBar", 5);
        Assert.False(Shown("x2damage"));

        Play("tap MENIUWEAPON WeaponAppear 12");
        Assert.Equal("Shotgun", TextOf("WeaponName"));
        AssertBar("DamageBar", 4);
        Assert.True(Shown("x5damage"));

        Play("tap MENIUWEAPON WeaponAppear 26");
        Assert.Equal("Bat", TextOf("WeaponName"));
        // A melee weapon swaps the gun bars for the melee bars, and its badge is the melee one
        // rather than x5damage.
        Assert.False(Shown("GunBars"));
        Assert.True(Shown("MeleeBars"));
        AssertBar("MeleeDamageBar", 6);
        AssertBar("SpeedBar", 4);
        Assert.True(Shown("x5meleeDamage"));
        Assert.False(Shown("x5damage"));

        // An explosive's radius is its own, not the accuracy of the gun shown before it.
        Play("tap MENIUWEAPON WeaponAppear 1", "tap MENIUWEAPON WeaponAppear 20");
        Assert.Equal("Grenade", TextOf("WeaponName"));
        Assert.True(Shown("ExplosiveBars"));
        AssertBar("ExplosiveDamageBar", 6);
        // Radius 3 differs from the pistol's accuracy 4 shown just before, so a bar left over from
        // the pistol would fail here.
        AssertBar("RadiusBar", 3);
        AssertBar("AmountBar", 2);
        Assert.True(Shown("x10expl"));
        // The pistol's model is hidden once the grenade shows.
        Assert.False(Shown("Pistol"));
    }

    [Fact]
    public void Job2_BuyingAndUpgradingTakesThePriceAndIsSaved()
    {
        // With no WeaponAppear tap, the shown weapon is the rifle, number 5, as RifleEntryLock and
        // Job4's Slot2 check show. Unowned, it offers Buy at 60 teeth.
        Play("load 0", "load 1");
        Assert.Equal("Buy", TextOf("BuyButtonText"));
        Assert.Equal("60", TextOf("PriceTeeth"));
        Assert.True(Shown("WeaponLock"));

        Play("press BuyButton");
        Assert.Equal("Purchase", TextOf("BuyPopUpTitle"));
        Play("press BuyYes");
        // 100 teeth less the 60 price leaves 40, shown in both the purse and its label.
        Assert.Equal(40, Purse().Teeths);
        Assert.Equal("40", TextOf("TeethText"));
        Assert.False(Shown("WeaponLock"));
        Assert.False(Shown("RifleEntryLock"));
        Assert.Equal("Upgrade", TextOf("BuyButtonText"));
        // Once the rifle is bought, the button turns to Upgrade and the price becomes the level 1
        // to 2 upgrade, 40.
        Assert.Equal("40", TextOf("PriceTeeth"));
        Assert.Equal("Level 1", TextOf("WeaponLevel"));

        Play("press BuyButton", "press BuyYes");
        // 40 - 40 = 0 teeth. The next upgrade asks 60, which the empty purse can't pay.
        Assert.Equal(0, Purse().Teeths);
        Assert.Equal("0", TextOf("TeethText"));
        Assert.Equal("Level 2", TextOf("WeaponLevel"));
        Assert.Equal("60", TextOf("PriceTeeth"));

        // The PopUp and PopUpYes taps reach the same purchase as the two buttons. With 0 teeth
        // against a price of 60, the popup titles Not Enough and neither purse nor level changes.
        Play("tap BuyAndUpgrade PopUp", "tap BuyAndUpgrade PopUpYes");
        Assert.Equal("Not Enough", TextOf("BuyPopUpTitle"));
        Assert.Equal(0, Purse().Teeths);
        Assert.Equal("Level 2", TextOf("WeaponLevel"));

        // The chainsaw is on sale too, for fangs.
        Play("tap MENIUWEAPON WeaponAppear 48", "press BuyButton", "press BuyYes");
        Assert.False(Shown("WeaponLock"));
        // Fangs went from 10 to 2, so the chainsaw, number 48, cost 8 fangs.
        Assert.Equal("2", TextOf("FangsText"));

        // A price in teeth and fangs shows both, not the chainsaw's fangs alone.
        Get<WeaponINFO>("Shotgun").weaponObject[0].Fangs = 1;
        // The shotgun's data is changed in memory before it is shown, so its price is mixed: 150
        // teeth and 1 fang.
        Play("tap MENIUWEAPON WeaponAppear 12");
        Assert.True(Shown("PriceTeeth") && Shown("PriceFangs"));
        Assert.Equal("150", TextOf("PriceTeeth"));
        Assert.Equal("1", TextOf("PriceFangs"));

        // After restart, level 2 and the empty purse can only come from the save folder.
        Restart();
        Play("load 0", "load 1");
        Assert.Equal("Level 2", TextOf("WeaponLevel"));
        Assert.Equal("Upgrade", TextOf("BuyButtonText"));
        Assert.Equal(0, Purse().Teeths);
    }

    [Fact]
    public void Job3_AttachmentsShowAddTheirStatsAndAreSaved()
    {
        // On the pistol, only attachments A and D have toggles shown.
        Play("load 0", "load 1", "tap MENIUWEAPON WeaponAppear 1");
        Assert.True(Shown("ToggleA"));
        Assert.False(Shown("ToggleB"));
        Assert.False(Shown("ToggleC"));
        Assert.True(Shown("ToggleD"));

        // Turning on A and D shows the red dot and long magazine models and raises the master
        // stats.
        Play("toggle ToggleA", "toggle ToggleD");
        MasterInWeapons master = Get<MasterInWeapons>("MasterInWeapons");
        Assert.True(Shown("PistolRedDot"));
        Assert.True(Shown("PistolLongMag"));
        // Accuracy rises from 4 to 5 and clip size from 10 to 12.
        Assert.Equal(5, master.Accuracy);
        Assert.Equal(12, master.ClipSize);
        AssertBar("AccuracyBar", 5);
        // The clip bar reads 6 while ClipSize is 12, so this bar is not the raw clip size. The
        // x2ammo badge appears with the magazine.
        AssertBar("ClipSizeBar", 6);
        Assert.True(Shown("x2ammo"));

        // Toggling D again removes the magazine and returns clip size to 10.
        Play("toggle ToggleD");
        Assert.False(Shown("PistolLongMag"));
        Assert.Equal(10, master.ClipSize);

        // The next weapon shows only its own attachments; the pistol's stay the pistol's.
        Play("toggle ToggleD", "tap MENIUWEAPON WeaponAppear 5");
        // D was switched back on for the pistol before the rifle was shown. The rifle's toggle,
        // its drum model and its DCheck flag must all still be off.
        Assert.False(Get<Toggle>("ToggleD").isOn);
        Assert.False(Shown("RifleDrum"));
        Assert.False(Get<WeaponINFO>("Rifle").DCheck);

        Restart();
        // The 0.1 second wait lets the scene run before the pistol is shown. After restart, A and
        // D come back on from the save.
        Play("load 0", "load 1", "wait 0.1", "tap MENIUWEAPON WeaponAppear 1");
        Assert.True(Get<Toggle>("ToggleA").isOn);
        Assert.True(Get<Toggle>("ToggleD").isOn);
        Assert.True(Shown("PistolRedDot"));
        Assert.Equal(5, Get<MasterInWeapons>("MasterInWeapons").Accuracy);

        // The day's pistol (slot 1) reads them under its number and shows them.
        Play("tap Next LoadSceneSelected", "load 3", "wait 0.1");
        // In scene 3, the pistol's ManoWeaponScript reads A as set, and both attachment models are
        // active.
        Assert.True(Get<ManoWeaponScript>("Pistol").A);
        Assert.True(Obj("PistolRedDot").activeSelf);
        Assert.True(Obj("PistolLongMag").activeSelf);
        // DCheck5 reads false, so the D toggled while the pistol was shown was not saved under the
        // rifle's number.
        Assert.False(SaveLoadManager.LoadBool("DCheck5"));
    }

    [Fact]
    public void Job4_LoadoutSlotsFillRefuseEmptyAndReachTheDay()
    {
        // The shown rifle isn't bought, so slot 2 stays 0 and the refusal sound plays.
        Play("load 0", "load 1", "tap Slot2 AddWeapontoSlot");
        Assert.Equal(0, Get<WeaponSlotMain>("Slot2").current);
        Assert.Equal("UI 13", LastUISound().name);

        // Buying the rifle through the popup and then adding it puts number 5 in slot 2, with its
        // name and model.
        Play("tap BuyAndUpgrade PopUp", "tap BuyAndUpgrade PopUpYes", "tap Slot2 AddWeapontoSlot");
        Assert.Equal(5, Get<WeaponSlotMain>("Slot2").current);
        Assert.Equal("Rifle", TextOf("Slot2Name"));
        Assert.True(Shown("Slot2Rifle"));

        // Slot 2 refuses the pistol and keeps the rifle, with the refusal sound again. The pistol
        // is held by slot 1, as the SlotOrder test shows after its wait.
        Play("tap MENIUWEAPON WeaponAppear 1", "tap Slot2 AddWeapontoSlot");
        Assert.Equal(5, Get<WeaponSlotMain>("Slot2").current);
        Assert.Equal("UI 13", LastUISound().name);

        // Tapping slot 1 while the pistol is shown empties it: current returns to 0, the model
        // hides and the label falls back to "Slot 1".
        Play("tap Slot1 AddWeapontoSlot");
        Assert.Equal(0, Get<WeaponSlotMain>("Slot1").current);
        Assert.False(Shown("Slot1Pistol"));
        Assert.Equal("Slot 1", TextOf("Slot1Name"));

        Play("tap Slot3 AddWeapontoSlot");
        // Slot 3 is locked, so the tap opens its purchase popup at 30 teeth.
        Assert.Equal("Purchase Slot 3", TextOf("SlotPopUpTitle"));
        Assert.Equal("30", TextOf("SlotPopUpTeeth"));
        Play("tap SlotPurchaseManager PopUpYes");
        Assert.False(Get<WeaponSlotMain>("Slot3").locked);
        // The purse held 40 teeth after the rifle, and 40 - 30 = 10.
        Assert.Equal(10, Purse().Teeths);
        Play("tap MENIUWEAPON WeaponAppear 1", "tap Slot3 AddWeapontoSlot");

        // Leaving for the day select copies the slots into WeaponBox.WeaponBoxe: slot 1 empty, the
        // rifle (5) in slot 2 and the pistol (1) in slot 3.
        Play("tap Next LoadSceneSelected");
        Assert.Equal(0, WeaponBox.WeaponBoxe.Slot1);
        Assert.Equal(5, WeaponBox.WeaponBoxe.Slot2);
        Assert.Equal(1, WeaponBox.WeaponBoxe.Slot3);

        Restart();
        Play("load 0", "load 1", "wait 0.1");
        Assert.Equal(5, Get<WeaponSlotMain>("Slot2").current);
        Assert.Equal("Rifle", TextOf("Slot2Name"));
        Assert.False(Get<WeaponSlotMain>("Slot3").locked);
        Assert.False(Shown("Slot3Lock"));
        // Slot 2's rifle, slot 3's unlock and its hidden lock are all read back. Slot 4 was never
        // bought and stays locked.
        Assert.True(Get<WeaponSlotMain>("Slot4").locked);
    }

    [Fact]
    public void Job5_UpgradesArePaidSavedAndUsedInTheDay()
    {
        // Opens the upgrades tab and picks health. At level 0 it offers Buy at 20 teeth.
        Play("load 0", "load 1", "tap WeaponMeniu Upgrades", "tap UpgradeHealth Button");
        Assert.Equal("Health", TextOf("UpgradeName"));
        Assert.Equal("Health level 1", TextOf("UpgradeDescription"));
        Assert.Equal("Buy", TextOf("UpgradeButtonText"));
        Assert.Equal("20", TextOf("UpgradeTeeth"));

        Play("tap UpgradesTabMano PurchasePopUp", "tap UpgradesTabMano Purchase");
        // 100 - 20 = 80 teeth. The level slider follows the level, and the next level costs 40.
        Assert.Equal(80, Purse().Teeths);
        Assert.Equal(1, Get<UpgradesTabUpgrades>("UpgradeHealth").level);
        Assert.Equal(1f, Get<Slider>("UpgradeLevel").value);
        Assert.Equal("Upgrade", TextOf("UpgradeButtonText"));
        Assert.Equal("40", TextOf("UpgradeTeeth"));

        Restart();
        Play("load 0", "load 1", "tap WeaponMeniu Upgrades");
        Assert.Equal(1, Get<UpgradesTabUpgrades>("UpgradeHealth").level);
        Play("tap Next LoadSceneSelected", "load 3");
        // In the day, the saved health level 1 sets playerHealth to 110.
        Assert.Equal(110f, UpgradesManager.playerHealth);
    }

    [Fact]
    public void Job6_SlotMachineSpendsADuckAndGrantsTheRolledPrize()
    {
        Play("load 0", "load 1", "tap WeaponMeniu Slots777Machine");
        // A fresh save starts with 3 ducks.
        Assert.Equal("3", TextOf("DucksCount"));

        // Seed 3 rolls an attachment; the pistol is the one owned weapon with attachments left.
        UnityEngine.Random.InitState(3);
        Play("tap SlotMachine StartSpin", "wait 3.3");
        // The duck is taken at the tap: after 3.3 seconds the count is 2 and only the first reel
        // has stopped.
        Assert.Equal("2", TextOf("DucksCount"));
        Assert.Equal(new[] { "Attachment", "", "" }, Reels());
        // Each further reel stops about 2.2 seconds after the one before it.
        Play("wait 2.2");
        Assert.Equal(new[] { "Attachment", "Attachment", "" }, Reels());
        Play("wait 2.2");
        Assert.Equal(new[] { "Attachment", "Attachment", "Attachment" }, Reels());
        Assert.True(Shown("AttachmentWinPopUp"));
        WeaponINFO pistol = Get<WeaponINFO>("Pistol");
        // The prize unlocks one of the pistol's B and C attachments. The text names Pistol Grip
        // when B was unlocked, and Pistol Laser otherwise.
        Assert.True(!pistol.BModLocked || !pistol.CModLocked);
        Assert.Equal(!pistol.BModLocked ? "Pistol Grip" : "Pistol Laser", TextOf("AttachmentWinText"));

        // The day select's machine: seed 1 rolls teeth.
        Play("tap Next LoadSceneSelected");
        // The day select has its own machine, which pays into the same purse.
        Spin(1);
        Assert.Equal(new[] { "Tooth", "Tooth", "Tooth" }, Reels());
        Assert.True(Shown("ToothWinPopUp"));
        // Three teeth add 50, taking the purse from 100 to 150.
        Assert.Equal(150, Purse().Teeths);

        Spin(2);
        // The duck count has gone 3, then 2 after the menu spin, 1 after the teeth spin and 0 now.
        Assert.Equal("0", TextOf("DucksCount"));
        Spin(2);
        // A spin with no ducks shows the popup and takes nothing.
        Assert.True(Shown("NotEnoughDucksPopUp"));
        Assert.Equal("0", TextOf("DucksCount"));

        // Seed 140 rolls no prize: the reels never line up three of a kind, and nothing is granted.
        Restart();
        // Written before the scenes load, so the machine starts with one duck.
        SaveLoadManager.SaveInt(1, "Ducks");
        Play("load 0", "load 1", "tap WeaponMeniu Slots777Machine");
        int teeth = Purse().Teeths;
        Spin(140);
        // Two distinct names among three reels means two reels match and one differs. The purse is
        // unchanged.
        Assert.Equal(2, Reels().Distinct().Count());
        Assert.Equal(teeth, Purse().Teeths);
    }

    [Fact]
    public void Job7_StatisticsShowTheSavedTotals()
    {
        // The totals are written straight to the save before scene 1 reads them.
        SaveLoadManager.SaveInt(12, "TotalKills");
        SaveLoadManager.SaveInt(2, "TotalDeaths");
        SaveLoadManager.SaveInt(1, "TotalRevivals");
        SaveLoadManager.SaveInt(12345, "TotalBullets");
        Play("load 0", "load 1", "tap WeaponMeniu Slots777Machine");
        Spin(1);
        Play("tap WeaponMeniu Stats");
        // The spin already counts as played when the stats tab opens.
        Assert.Equal("1", TextOf("SlotsPlayed"));

        Play("tap Next LoadSceneSelected", "load 1", "tap WeaponMeniu Stats");
        Assert.True(Shown("StatisticsPanel"));
        Assert.Equal("12", TextOf("Kills"));
        Assert.Equal("2", TextOf("Deaths"));
        Assert.Equal("1", TextOf("Revivals"));
        // Thousands are grouped with a space, so 12345 shows as "12 345".
        Assert.Equal("12 345", TextOf("Bullets"));
        Assert.Equal("1", TextOf("SlotsPlayed"));
        // Total fangs and teeth match the purse after the seed 1 spin: 10 fangs and 100 + 50
        // teeth. Slots played stays 1 after leaving and coming back.
        Assert.Equal("10", TextOf("TotalFangs"));
        Assert.Equal("150", TextOf("TotalTeeth"));
    }

    [Fact]
    public void Job8_MenuTabsShowTheirPanelAndLightTheirButton()
    {
        Play("load 0", "load 1", "tap WeaponMeniu Meleetab");
        WeaponMeniu menu = Get<WeaponMeniu>("WeaponMeniu");
        // activeSelf checks each list's own flag, whatever its parent shows.
        Assert.True(Obj("MeleeList").activeSelf);
        Assert.False(Obj("GunsList").activeSelf);
        Assert.False(Obj("OtherList").activeSelf);
        // The button of the shown tab has the sviesi colour, and the other buttons have tamsi.
        Assert.Equal(menu.sviesi, menu.meleeb.colors.normalColor);
        Assert.Equal(menu.tamsi, menu.gunsb.colors.normalColor);

        Play("tap WeaponMeniu Upgrades");
        // The Upgrades tab switches the panels and the shadows as well as the button colours.
        Assert.True(Shown("UpgradesPanel"));
        Assert.False(Shown("WeaponsPanel"));
        Assert.True(Shown("UpgradesShadow"));
        Assert.False(Shown("WeaponsShadow"));
        Assert.Equal(menu.sviesi, menu.upgradesb.colors.normalColor);
        Assert.Equal(menu.tamsi, menu.weaponsb.colors.normalColor);

        Play("tap WeaponMeniu Slots777Machine");
        // Opening the slot machine hides the upgrades panel and darkens its button.
        Assert.True(Shown("SlotMachine"));
        Assert.False(Shown("UpgradesPanel"));
        Assert.Equal(menu.tamsi, menu.upgradesb.colors.normalColor);

        Play("tap WeaponMeniu Weapons");
        Assert.True(Shown("WeaponsPanel"));
        Assert.False(Shown("SlotMachine"));
        Assert.Equal(menu.sviesi, menu.weaponsb.colors.normalColor);

        // CoinShop takes 1 to show the shop and 0 to hide it.
        Play("tap WeaponMeniu CoinShop 1");
        Assert.True(Shown("CoinShop"));
        Play("tap WeaponMeniu CoinShop 0");
        Assert.False(Shown("CoinShop"));
    }

    [Fact]
    public void Job9_OneTimeOfferIsBoughtCarriedIntoTheDayThenCleared()
    {
        Play("load 0", "load 1", "tap Next LoadSceneSelected");
        // Seed 5 makes an offer of the magnet.
        UnityEngine.Random.InitState(5);
        // OneTimer shows the offer instead of loading the day.
        Play("tap OneTimerManager OneTimer");
        Assert.True(Shown("SpecialOffer"));

        Play("tap OneTimerManager WatchAd", "wait 0.1");
        // With no ad result set in this test, WatchAd shows OfferNoAd.
        Assert.True(Shown("OfferNoAd"));
        Play("tap OneTimerManager PayFangs");
        // 10 - 3 = 7 fangs, so the magnet offer costs 3 fangs.
        Assert.Equal(7, Purse().Fangs);
        Assert.True(Shown("OfferSuccess"));

        Play("tap OneTimerManager GoodToGo");
        // GoodToGo opens scene 3 with magnetAttraction at 9.
        Assert.Equal(3, SceneManagerIndex());
        Assert.Equal(9f, UpgradesManager.magnetAttraction);

        Restart();
        // The bought offer's key reads false after restart, so it lasts a single day.
        Assert.False(SaveLoadManager.LoadBool("magnetOneTimer"));
    }

    static int SceneManagerIndex()
    {
        // This is the build index of the active scene. It matches the number given to the load
        // command that opened that scene.
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
    }

    [Fact]
    public void Job19_EachMenuSceneHasItsTrackAndADayStopsIt()
    {
        Play("load 0", "wait 2.5");
        AudioSource music = Get<AudioSource>("TrackFader");
        Assert.Equal("Menu", music.clip.name);
        Assert.True(music.isPlaying);
        // The track fades in: 2.5 seconds after scene 0 loads, Menu plays at volume 0.5, to three
        // decimals.
        Assert.Equal(0.5f, music.volume, 3);

        Play("tap Play LoadSceneSelected", "wait 2.5");
        // The same AudioSource is read after each scene change, and its clip switches to that
        // scene's track.
        Assert.Equal("WeaponSelect", music.clip.name);
        Assert.True(music.isPlaying);

        Play("tap Next LoadSceneSelected", "wait 2.5");
        Assert.Equal("SelectDay", music.clip.name);

        Play("load 3", "wait 1.5");
        // Within 1.5 seconds of loading the day, the track has stopped.
        Assert.False(music.isPlaying);
    }

    // ---- the rules under the jobs ----

    [Fact]
    public void BuyAndUpgrade_PricesFollowTheLevelAndStopAtFive()
    {
        // Enough teeth and fangs to buy the pistol up to the top level.
        SaveLoadManager.SaveInt(1000, "Teeths");
        SaveLoadManager.SaveInt(20, "Fangs");
        Play("load 0", "load 1", "tap MENIUWEAPON WeaponAppear 1");
        // The upgrade prices for levels 1 to 5 are 20, 30, 40 and 50, 140 in all, which leaves 860
        // teeth.
        int[] upgradePrices = { 20, 30, 40, 50 };
        for (int level = 1; level < 5; level++)
        {
            Assert.Equal(upgradePrices[level - 1].ToString(), TextOf("PriceTeeth"));
            int teeth = Purse().Teeths;
            Play("tap BuyAndUpgrade PopUp", "tap BuyAndUpgrade PopUpYes");
            Assert.Equal(teeth - upgradePrices[level - 1], Purse().Teeths);
            Assert.Equal("Level " + (level + 1), TextOf("WeaponLevel"));
        }
        // At level 5 the buy button and price hide, and the pistol drops out of
        // UnlockedWeaponNotMaxLvl.
        Assert.False(Shown("BuyButton"));
        Assert.False(Shown("PriceTeeth"));
        Assert.DoesNotContain(Get<WeaponINFO>("Pistol"), Get<MasterInWeapons>("MasterInWeapons").UnlockedWeaponNotMaxLvl);

        // A weapon priced in fangs shows the fang price only; buying it keeps it at level 1.
        Play("tap MENIUWEAPON WeaponAppear 26");
        Assert.True(Shown("PriceFangs"));
        Assert.False(Shown("PriceTeeth"));
        Assert.Equal("5", TextOf("PriceFangs"));
        Play("tap BuyAndUpgrade PopUp", "tap BuyAndUpgrade PopUpYes");
        // 20 - 5 = 15 fangs. The bat stays at level 1 when bought, and its first upgrade asks 2
        // fangs.
        Assert.Equal(15, Purse().Fangs);
        Assert.Equal("Level 1", TextOf("WeaponLevel"));
        Assert.Equal("2", TextOf("PriceFangs"));
    }

    [Fact]
    public void UpgradesTab_PricesPopupsAndTopLevel()
    {
        SaveLoadManager.SaveInt(1000, "Teeths");
        SaveLoadManager.SaveInt(1, "Fangs");
        Play("load 0", "load 1", "tap WeaponMeniu Upgrades", "tap UpgradePocket Button");
        Assert.Equal("Pocket", TextOf("UpgradeName"));
        Play("tap UpgradesTabMano PurchasePopUp", "tap UpgradesTabMano Purchase",
            "tap UpgradesTabMano PurchasePopUp", "tap UpgradesTabMano Purchase");
        Assert.Equal(2, Get<UpgradesTabUpgrades>("UpgradePocket").level);
        // Two pocket levels cost 60 teeth together, taking 1000 to 940. At its top level of 2 the
        // button hides, and the popup tap opens neither popup.
        Assert.Equal(940, Purse().Teeths);
        Assert.False(Shown("UpgradeButton"));
        Play("tap UpgradesTabMano PurchasePopUp");
        Assert.False(Shown("UpgradePopUp"));
        Assert.False(Shown("UpgradePopUpDouble"));

        // Levels 1 and 2 cost teeth (single popup); from 3 also fangs (double popup).
        Play("tap UpgradeHealth Button", "tap UpgradesTabMano PurchasePopUp");
        // Health from level 0 to 1 uses the single popup.
        Assert.True(Shown("UpgradePopUp"));
        Assert.Equal("Purchase", TextOf("UpgradePopUpTitle"));
        Play("tap UpgradesTabMano Purchase", "tap UpgradesTabMano PurchasePopUp", "tap UpgradesTabMano Purchase",
            "tap UpgradesTabMano PurchasePopUp");
        // After levels 1 and 2, at 20 and 40 teeth, level 3 costs 60 teeth and 1 fang and uses the
        // double popup.
        Assert.True(Shown("UpgradePopUpDouble"));
        Assert.Equal("60", TextOf("UpgradePopUpDoubleTeeth"));
        Assert.Equal("1", TextOf("UpgradePopUpDoubleFangs"));
        Play("tap UpgradesTabMano Purchase", "tap UpgradesTabMano PurchasePopUp");
        Assert.Equal(3, Get<UpgradesTabUpgrades>("UpgradeHealth").level);
        // 940 - 20 - 40 - 60 leaves 820 teeth, and 1 - 1 leaves 0 fangs, at level 3. The last
        // PurchasePopUp opens the double popup for level 4.
        Assert.Equal(0, Purse().Fangs);

        // Short of fangs: nothing is taken and the level stays.
        Play("tap UpgradesTabMano Purchase");
        Assert.Equal("Not Enough", TextOf("UpgradePopUpDoubleTitle"));
        Assert.Equal(3, Get<UpgradesTabUpgrades>("UpgradeHealth").level);
        // The purchase fails, and the teeth stay at 820.
        Assert.Equal(820, Purse().Teeths);
    }

    [Fact]
    public void SlotOrder_RefusesAWeaponInAnotherSlotUntilThatSlotIsEmptied()
    {
        // After the 0.1 second wait the pistol sits in slot 1, so adding it to slot 2 is refused
        // and order.OK is false.
        Play("load 0", "load 1", "wait 0.1", "tap MENIUWEAPON WeaponAppear 1", "tap Slot2 AddWeapontoSlot");
        SlotOrderManager order = Get<SlotOrderManager>("SlotOrderManager");
        Assert.Equal(0, Get<WeaponSlotMain>("Slot2").current);
        Assert.False(order.OK);
        Assert.Equal(0, order.Slot2);

        // Tapping the slot that holds the shown weapon empties it, with sound "UI 4".
        Play("tap Slot1 AddWeapontoSlot");
        Assert.Equal(0, order.Slot1);
        Assert.Equal("UI 4", LastUISound().name);

        Play("tap Slot2 AddWeapontoSlot");
        // With slot 1 empty, slot 2 now takes the pistol.
        Assert.Equal(1, Get<WeaponSlotMain>("Slot2").current);
        Assert.True(order.OK);

        Play("tap Slot1 AddWeapontoSlot");
        Assert.Equal(0, Get<WeaponSlotMain>("Slot1").current);
        // The pistol in slot 2 is recorded in lastSlot2, and slot 1 refuses it.
        Assert.Equal(1, order.lastSlot2);
        Assert.Equal("UI 13", LastUISound().name);
    }

    [Fact]
    public void SaveLoad_RoundTripsAndMissingKeys()
    {
        // Missing keys read as 0, 0f and false, and only Exists tells them apart from saved
        // values.
        Assert.False(SaveLoadManager.Exists("Melee MasterUpgrade"));
        Assert.Equal(0, SaveLoadManager.LoadInt("Melee MasterUpgrade"));
        Assert.Equal(0f, SaveLoadManager.LoadFloat("AudioVolume"));
        Assert.False(SaveLoadManager.LoadBool("SlotLock3"));

        SaveLoadManager.SaveInt(-7, "Melee MasterUpgrade");
        SaveLoadManager.SaveFloat(0.25f, "AudioVolume");
        // A saved false exists, yet it loads the same as a missing key.
        SaveLoadManager.SaveBool(false, "SlotLock3");
        SaveLoadManager.SaveBool(true, "ACheck1");
        Restart();
        // A negative int and a fraction both survive the restart.
        Assert.Equal(-7, SaveLoadManager.LoadInt("Melee MasterUpgrade"));
        Assert.Equal(0.25f, SaveLoadManager.LoadFloat("AudioVolume"));
        Assert.True(SaveLoadManager.Exists("SlotLock3"));
        Assert.False(SaveLoadManager.LoadBool("SlotLock3"));
        Assert.True(SaveLoadManager.LoadBool("ACheck1"));

        // With no purse saved, a new one starts at 10 fangs and 100 teeth.
        Play("load 0", "load 1");
        // With no purse saved, a new purse starts at 10 fangs and 100 teeth.
        Assert.Equal(10, Purse().Fangs);
        Assert.Equal(100, Purse().Teeths);
    }

    [Theory]
    [InlineData(14, "Fang", "FangsWinPopUp")]
    [InlineData(55, "Present", "PresentWinPopUp")]
    [InlineData(3, "Attachment", "AttachmentWinPopUp")]
    [InlineData(7, "Duck", "DucksWinPopUp")]
    [InlineData(1, "Tooth", "ToothWinPopUp")]
    public void SlotMachine_TheRolledPrizeLandsOnAllReels(int seed, string symbol, string popup)
    {
        Play("load 0", "load 1", "tap WeaponMeniu Slots777Machine");
        Spin(seed);
        Assert.Equal(new[] { symbol, symbol, symbol }, Reels());
        Assert.True(Shown(popup));
        Money money = Purse();
        // Only the rolled prize changes the purse: Fang adds one fang and Tooth adds 50 teeth.
        // Duck takes the count from 3 to 4 after the spin's cost, and every other prize leaves 2
        // ducks.
        Assert.Equal(symbol == "Fang" ? 11 : 10, money.Fangs);
        Assert.Equal(symbol == "Tooth" ? 150 : 100, money.Teeths);
        Assert.Equal(symbol == "Duck" ? "4" : "2", TextOf("DucksCount"));
        if (symbol == "Present")
        {
            // The present raised the pistol to level 2.
            Assert.Equal("Pistol level 2", TextOf("PresentWinText"));
        }
    }

    [Fact]
    public void OneTimer_TooFewFangsNoAdAWatchedAdAndTheClockRunningOut()
    {
        // 2 fangs is short of the seed 1 offer's price.
        SaveLoadManager.SaveInt(2, "Fangs");
        Play("load 0", "load 1", "tap Next LoadSceneSelected");
        UnityEngine.Random.InitState(1);
        Play("tap OneTimerManager OneTimer", "tap OneTimerManager PayFangs");
        Assert.True(Shown("OfferNotEnough"));
        // PayFangs is refused, and the purse keeps its 2 fangs.
        Assert.Equal(2, Purse().Fangs);
        Play("tap OneTimerManager WatchAd", "wait 0.1");
        // Here WatchAd shows OfferFailure.
        Assert.True(Shown("OfferFailure"));

        Play("load 2");
        UnityEngine.Random.InitState(1);
        Play("tap OneTimerManager OneTimer", "wait 5");
        // Five seconds in, the day select is still the active scene.
        Assert.Equal(2, SceneManagerIndex());
        Play("wait 3");
        // By eight seconds the day has loaded on its own, and the offer was not bought.
        Assert.Equal(3, SceneManagerIndex());
        Assert.False(SaveLoadManager.LoadBool("doubleAmmoOneTimer"));

        // An ad watched to its end (only this test's call makes the stand-in say so) buys it.
        Play("load 2");
        UnityEngine.Random.InitState(1);
        // Setting TestResult to Finished makes the ad count as watched.
        UnityEngine.Advertisements.Advertisement.TestResult = UnityEngine.Advertisements.ShowResult.Finished;
        Play("tap OneTimerManager OneTimer", "tap OneTimerManager WatchAd");
        Assert.True(Shown("OfferSuccess"));
        // The offer succeeds without touching the fangs.
        Assert.Equal(2, Purse().Fangs);

        // No offer (seed 2): the day loads at once.
        Play("load 2");
        UnityEngine.Random.InitState(2);
        Play("tap OneTimerManager OneTimer");
        // With seed 2 no offer appears, and the day loads at once.
        Assert.Equal(3, SceneManagerIndex());
    }
}
