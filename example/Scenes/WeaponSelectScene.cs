using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Make = Build;

/// <summary>
/// Scene 1, the weapon select: the weapon shop (scroll lists, the shown weapon with its stats,
/// attachments and buy/upgrade button), the eight loadout slots, the upgrades shop, the
/// statistics, the slot machine and the coin shop behind WeaponMeniu's tabs, and Next, which
/// loads the day select.
/// </summary>
public static class WeaponSelectScene
{
    // The weapons on sale: all of Arsenal's but the fists. Weapon 5 is the one shown when the
    // scene opens (MENIUWEAPON starts on it).
    static readonly Arsenal.Weapon[] Weapons = System.Array.FindAll(Arsenal.Weapons, weapon => weapon.levels != null);

    const int ShownWeapon = 5;
    const int StartWeapon = 1;

    // The menu reads its weapon arrays at id - 1 (MENIUWEAPON.Weapons, the slots' models,
    // MasterInWeapons.WINFO), so they run to the highest id.
    const int IdCount = 48;

    // Loadout slots 1 to 8: locked or not, and a locked slot's price in teeth and fangs. Slot 1
    // starts with the pistol (StartWeapon).
    static readonly int[,] Slots = { { 0, 0, 0 }, { 0, 0, 0 }, { 1, 30, 0 }, { 1, 60, 0 }, { 1, 0, 2 }, { 1, 100, 3 }, { 1, 200, 5 }, { 1, 300, 8 } };

    // The upgrades UpgradesManager reads (the name is the save key's start) and their top levels.
    static readonly string[] Upgrades = { "Health", "Shield", "Resistance", "Growth", "Sunset", "Melee Master", "Gun Master",
        "Bomb Master", "Tough Guy", "Craftsman", "Ammo Box", "Ammo Drop", "Drop Length", "Health Pack", "Pocket" };
    static readonly Dictionary<string, int> UpgradeTop = new Dictionary<string, int> { { "Ammo Box", 3 }, { "Pocket", 2 } };

    static readonly Color Light = new Color(1f, 0.85f, 0.2f);
    static readonly Color Dark = new Color(0.35f, 0.35f, 0.35f);

    // The purse on screen: the buttons that spend money also show the balance (UpdateText).
    static MoneyPurchaseText moneyText;

    public static void Build()
    {
        UISFX sounds = MenuParts.Sounds();
        Money money = Make.Add<Money>("Money");
        moneyText = Make.Add<MoneyPurchaseText>("MoneyText");
        moneyText.money = money;
        moneyText.Tooth = Make.Text("TeethText", moneyText.transform);
        moneyText.Fangs = Make.Text("FangsText", moneyText.transform);

        MasterInWeapons master = Make.Add<MasterInWeapons>("MasterInWeapons");
        master.nr = ShownWeapon;
        master.UnlockedWeaponsWithAttachments = new List<WeaponINFO>();
        master.LockedWeaponsWithAttachments = new List<WeaponINFO>();
        master.UnlockedWeaponNotMaxLvl = new List<WeaponINFO>();
        master.LockedWeapon = new List<WeaponINFO>();

        WeaponMeniu menu = Make.Add<WeaponMeniu>("WeaponMeniu");
        menu.sviesi = Light;
        menu.tamsi = Dark;
        Transform weaponsPanel = Make.Obj("WeaponsPanel").transform;
        menu.weapons = weaponsPanel.gameObject;

        master.weaponStats = StatsPanel(weaponsPanel, master);
        MODSMAIN mods = ModToggles(weaponsPanel);
        BuyAndUpgrade buy = BuyPanel(weaponsPanel, master, money, sounds);

        // The scroll lists start open, so every entry wakes and loads its lock and level before
        // any weapon reads them; the disabler, made after them, then hides melee and other.
        MENIUWEAPON shown = Make.Add<MENIUWEAPON>("MENIUWEAPON");
        shown.weaponNr = ShownWeapon;
        shown.masterinweapons = master;
        shown.uiSFX = sounds;
        menu.guns = Make.Obj("GunsList", weaponsPanel);
        menu.melee = Make.Obj("MeleeList", weaponsPanel);
        menu.other = Make.Obj("OtherList", weaponsPanel);
        WeaponInScrool[] entries = new WeaponInScrool[IdCount];
        foreach (Arsenal.Weapon weapon in Weapons)
        {
            GameObject list = weapon.Gun ? menu.guns : weapon.Melee ? menu.melee : menu.other;
            entries[weapon.id - 1] = ScrollEntry(weapon, list.transform, master, shown.gameObject);
        }
        WeaponScrollAwakeDisabler disabler = Make.Add<WeaponScrollAwakeDisabler>("ScrollAwakeDisabler", weaponsPanel);
        disabler.meleeScroll = menu.melee;
        disabler.otherScroll = menu.other;

        Transform models = Make.Obj("WeaponModels").transform;
        master.WINFO = new WeaponINFO[IdCount];
        shown.Weapons = new GameObject[IdCount];
        foreach (Arsenal.Weapon weapon in Weapons)
        {
            WeaponINFO info = WeaponModel(weapon, models, entries[weapon.id - 1], master, mods, buy);
            master.WINFO[weapon.id - 1] = info;
            shown.Weapons[weapon.id - 1] = info.gameObject;
        }
        NotOnSale(master, models);

        SlotRow(weaponsPanel, master, money, sounds);

        menu.upgrades = UpgradesPanel(money);
        menu.statistics = StatisticsPanel();
        menu.Slots777 = MenuParts.SlotMachine(null, false, false, sounds, money, master, moneyText).gameObject;
        menu.Shop = Make.Obj("CoinShop", null, null, false);
        Tabs(menu);

        MenuParts.Loader("Next", 2);
    }

    /// <summary>
    /// WeaponStats with its badges, and the three bar panels of StatsMainM (guns, melee,
    /// explosives), each bar ten squares.
    /// </summary>
    static WeaponStats StatsPanel(Transform parent, MasterInWeapons master)
    {
        WeaponStats stats = Make.Add<WeaponStats>("WeaponStats", parent);
        Transform root = stats.transform;
        stats.MasterInWeapons = master;
        stats.Name = Make.Text("WeaponName", root);
        stats.Level = Make.Text("WeaponLevel", root);
        stats.x2damage = Make.Obj("x2damage", root, null, false);
        stats.x5damage = Make.Obj("x5damage", root, null, false);
        stats.x10damage = Make.Obj("x10damage", root, null, false);
        stats.x2accuracy = Make.Obj("x2accuracy", root, null, false);
        stats.x2ammo = Make.Obj("x2ammo", root, null, false);
        stats.x2meleeDamage = Make.Obj("x2meleeDamage", root, null, false);
        stats.x5meleeDamage = Make.Obj("x5meleeDamage", root, null, false);
        stats.x10meleeDamage = Make.Obj("x10meleeDamage", root, null, false);
        stats.x5expl = Make.Obj("x5expl", root, null, false);
        stats.x10expl = Make.Obj("x10expl", root, null, false);

        StatsMainM bars = Make.Add<StatsMainM>("StatBars", root);
        stats.stats = bars;
        bars.Guns = Make.Obj("GunBars", bars.transform);
        bars.Damage = Bar("DamageBar", bars.Guns.transform);
        bars.Accuracy = Bar("AccuracyBar", bars.Guns.transform);
        bars.ClipSize = Bar("ClipSizeBar", bars.Guns.transform);
        bars.FireRate = Bar("FireRateBar", bars.Guns.transform);
        bars.Melee = Make.Obj("MeleeBars", bars.transform, null, false);
        bars.DamageMelee = Bar("MeleeDamageBar", bars.Melee.transform);
        bars.Speed = Bar("SpeedBar", bars.Melee.transform);
        bars.Explsion = Make.Obj("ExplosiveBars", bars.transform, null, false);
        bars.DamageExpl = Bar("ExplosiveDamageBar", bars.Explsion.transform);
        bars.RadiusExpl = Bar("RadiusBar", bars.Explsion.transform);
        bars.AmountExpl = Bar("AmountBar", bars.Explsion.transform);
        return stats;
    }

    static STATSSQUARE Bar(string name, Transform parent)
    {
        STATSSQUARE bar = Make.Add<STATSSQUARE>(name, parent);
        bar.virsus = Light;
        bar.apacia = Dark;
        Image[] squares = new Image[10];
        for (int i = 0; i < squares.Length; i++)
        {
            squares[i] = Make.Add<Image>(name + (i + 1), bar.transform);
            squares[i].color = Dark;
        }
        bar.one = squares[0];
        bar.two = squares[1];
        bar.three = squares[2];
        bar.four = squares[3];
        bar.five = squares[4];
        bar.six = squares[5];
        bar.seven = squares[6];
        bar.eight = squares[7];
        bar.nine = squares[8];
        bar.ten = squares[9];
        return bar;
    }

    /// <summary>
    /// MODSMAIN and its toggles A to D (ToggleA to ToggleD), each toggle's change calling Modes.
    /// </summary>
    static MODSMAIN ModToggles(Transform parent)
    {
        MODSMAIN mods = Make.Add<MODSMAIN>("MODSMAIN", parent);
        Toggle[] toggles = new Toggle[4];
        for (int i = 0; i < toggles.Length; i++)
        {
            toggles[i] = Make.Add<Toggle>("Toggle" + "ABCD"[i], mods.transform);
            toggles[i].isOn = false;
            toggles[i].onValueChanged.AddListener(on => mods.Modes());
        }
        mods.A = toggles[0];
        mods.B = toggles[1];
        mods.C = toggles[2];
        mods.D = toggles[3];
        return mods;
    }

    /// <summary>
    /// BuyAndUpgrade: the buy/upgrade button with its prices, the lock sign and the confirm
    /// popup (BuyPopUp).
    /// </summary>
    static BuyAndUpgrade BuyPanel(Transform parent, MasterInWeapons master, Money money, UISFX sounds)
    {
        BuyAndUpgrade buy = Make.Add<BuyAndUpgrade>("BuyAndUpgrade", parent);
        Transform root = buy.transform;
        buy.MasterInWeapons = master;
        buy.money = money;
        buy.uiSFX = sounds;
        buy.Button = Make.Obj("BuyButton", root);
        MenuParts.OnClick(buy.Button, buy.gameObject, "PopUp");
        buy.buttonname = Make.Text("BuyButtonText", buy.Button.transform);
        buy.PriceTeeth = Make.Text("PriceTeeth", root);
        buy.PriceFangs = Make.Text("PriceFangs", root);
        buy.LockMain = Make.Obj("WeaponLock", root);
        buy.popupSingle = MenuParts.PopUp("BuyPopUp", root);
        buy.popupNameSingle = Make.Text("BuyPopUpTitle", buy.popupSingle.transform);
        buy.popupPriceToothSingle = Make.Text("BuyPopUpTeeth", buy.popupSingle.transform);
        buy.popupPriceFangsSingle = Make.Text("BuyPopUpFangs", buy.popupSingle.transform);
        MenuParts.OnClick(Make.Obj("BuyYes", buy.popupSingle.transform), buy.gameObject, "PopUpYes").onClick.AddListener(moneyText.UpdateText);
        MenuParts.OnClick(Make.Obj("BuyNo", buy.popupSingle.transform), buy.gameObject, "PopUpNo");
        return buy;
    }

    /// <summary>
    /// A weapon's entry in its scroll list (RifleEntry, ...): its lock sign and level, and a tap
    /// that shows the weapon.
    /// </summary>
    static WeaponInScrool ScrollEntry(Arsenal.Weapon weapon, Transform list, MasterInWeapons master, GameObject shown)
    {
        WeaponInScrool entry = Make.Add<WeaponInScrool>(weapon.name + "Entry", list);
        entry.numeris = weapon.id;
        entry.wname = weapon.name;
        entry.locked = weapon.locked;
        entry.MasterinWeapons = master;
        entry.locker = Make.Obj(weapon.name + "EntryLock", entry.transform);
        entry.level = Make.Text(weapon.name + "EntryLevel", entry.transform, "Level 1");
        MenuParts.OnClick(entry.gameObject, shown, "WeaponAppear", weapon.id);
        return entry;
    }

    /// <summary>
    /// The weapon shown in the shop (WeaponINFO on an object named after it, hidden but for the
    /// first one shown), its five levels from Arsenal and its attachment models
    /// (PistolRedDot, ...), hidden until toggled on.
    /// </summary>
    static WeaponINFO WeaponModel(Arsenal.Weapon weapon, Transform parent, WeaponInScrool entry, MasterInWeapons master, MODSMAIN mods, BuyAndUpgrade buy)
    {
        WeaponINFO info = Make.Add<WeaponINFO>(weapon.name, parent, null, weapon.id == ShownWeapon);
        info.Name = weapon.name;
        info.Id = weapon.id;
        info.Melee = weapon.Melee;
        info.Explosion = weapon.Explosive;
        info.locked = weapon.locked;
        info.weaponinscrool = entry;
        info.MasterInWeapons = master;
        info.modscript = mods;
        info.buyandupgrade = buy;

        info.weaponObject = Arsenal.Levels(weapon);

        if (weapon.mods != null)
        {
            info.TuriAttachmentus = true;
            info.ModAYra = info.ModBYra = info.ModCYra = info.ModDYra = true;
            info.AModLocked = weapon.ownedMods.IndexOf('A') < 0;
            info.BModLocked = weapon.ownedMods.IndexOf('B') < 0;
            info.CModLocked = weapon.ownedMods.IndexOf('C') < 0;
            info.DModLocked = weapon.ownedMods.IndexOf('D') < 0;
            info.modA = weapon.mods[0];
            info.modB = weapon.mods[1];
            info.modC = weapon.mods[2];
            info.modD = weapon.mods[3];
            info.mod1 = Make.Obj(weapon.name + weapon.mods[0], info.transform, null, false);
            info.mod2 = Make.Obj(weapon.name + weapon.mods[1], info.transform, null, false);
            info.mod3 = Make.Obj(weapon.name + weapon.mods[2], info.transform, null, false);
            info.mod4 = Make.Obj(weapon.name + weapon.mods[3], info.transform, null, false);
        }
        return info;
    }

    /// <summary>
    /// The ids this shop does not sell: MasterInWeapons walks all of WINFO, so their entries point
    /// at one inert weapon (off, no attachments, unlocked at level 5) that none of its lists take.
    /// </summary>
    static void NotOnSale(MasterInWeapons master, Transform parent)
    {
        WeaponINFO none = Make.Add<WeaponINFO>("NotOnSale", parent, null, false);
        none.weaponinscrool = none.gameObject.AddComponent<WeaponInScrool>();
        none.weaponinscrool.wlevel = 5;
        for (int i = 0; i < IdCount; i++)
        {
            if (master.WINFO[i] == null)
            {
                master.WINFO[i] = none;
            }
        }
    }

    /// <summary>
    /// The eight loadout slots (Slot1 to Slot8, a tap puts the shown weapon in), SlotOrderManager
    /// and SlotPurchaseManager with its popups (SlotPopUp, SlotPopUpDouble).
    /// </summary>
    static void SlotRow(Transform parent, MasterInWeapons master, Money money, UISFX sounds)
    {
        SlotOrderManager order = Make.Add<SlotOrderManager>("SlotOrderManager", parent);
        order.audioFX = sounds;

        SlotPurchaseManager purchase = Make.Add<SlotPurchaseManager>("SlotPurchaseManager", parent);
        purchase.money = money;
        purchase.uiSFX = sounds;
        purchase.PopUpSingle = MenuParts.PopUp("SlotPopUp", purchase.transform);
        purchase.PurchasetextSingle = Make.Text("SlotPopUpTitle", purchase.PopUpSingle.transform);
        purchase.priceOfToothSingle = Make.Text("SlotPopUpTeeth", purchase.PopUpSingle.transform);
        purchase.priceOfFangsSingle = Make.Text("SlotPopUpFangs", purchase.PopUpSingle.transform);
        MenuParts.OnClick(Make.Obj("SlotYes", purchase.PopUpSingle.transform), purchase.gameObject, "PopUpYes").onClick.AddListener(moneyText.UpdateText);
        MenuParts.OnClick(Make.Obj("SlotNo", purchase.PopUpSingle.transform), purchase.gameObject, "PopUpNo");
        purchase.PopUpDouble = MenuParts.PopUp("SlotPopUpDouble", purchase.transform);
        purchase.PurchasetextDouble = Make.Text("SlotPopUpDoubleTitle", purchase.PopUpDouble.transform);
        purchase.priceOfToothDouble = Make.Text("SlotPopUpDoubleTeeth", purchase.PopUpDouble.transform);
        purchase.priceOfFangsDouble = Make.Text("SlotPopUpDoubleFangs", purchase.PopUpDouble.transform);
        MenuParts.OnClick(Make.Obj("SlotDoubleYes", purchase.PopUpDouble.transform), purchase.gameObject, "PopUpYes").onClick.AddListener(moneyText.UpdateText);
        MenuParts.OnClick(Make.Obj("SlotDoubleNo", purchase.PopUpDouble.transform), purchase.gameObject, "PopUpNo");

        Transform row = Make.Obj("Slots", parent).transform;
        for (int i = 0; i < 8; i++)
        {
            string name = "Slot" + (i + 1);
            WeaponSlotMain slot = Make.Add<WeaponSlotMain>(name, row);
            slot.SlotId = i + 1;
            slot.locked = Slots[i, 0] == 1;
            slot.PriceToPayTeeth = Slots[i, 1];
            slot.PriceToPayFangs = Slots[i, 2];
            slot.MasterInWeapons = master;
            slot.SlotOrder = order;
            slot.slotpurchasemanager = purchase;
            slot.Emptytxt = Make.Obj(name + "Empty", slot.transform);
            slot.Lockobj = Make.Obj(name + "Lock", slot.transform, null, slot.locked);
            slot.name = Make.Text(name + "Name", slot.transform, name);
            slot.level = Make.Text(name + "Level", slot.transform);
            slot.Weapons = new GameObject[IdCount];
            foreach (Arsenal.Weapon weapon in Weapons)
            {
                slot.Weapons[weapon.id - 1] = Make.Obj(name + weapon.name, slot.transform, null, false);
            }
            if (i == 0)
            {
                slot.current = StartWeapon;
                slot.placedweapon = master.WINFO[StartWeapon - 1];
            }
            MenuParts.OnClick(slot.gameObject, slot.gameObject, "AddWeapontoSlot");
        }
    }

    /// <summary>
    /// The upgrades tab (hidden until chosen): UpgradesTabMano with its labels, price, level bar
    /// and popups (UpgradePopUp teeth only, UpgradePopUpDouble teeth and fangs), and one entry an
    /// upgrade (UpgradeHealth, UpgradeMeleeMaster, ...). Level n costs 20 n teeth, and from level
    /// 3 also n - 2 fangs.
    /// </summary>
    static GameObject UpgradesPanel(Money money)
    {
        GameObject panel = Make.Obj("UpgradesPanel", null, null, false);
        UpgradesTabMano tab = Make.Add<UpgradesTabMano>("UpgradesTabMano", panel.transform);
        Transform root = tab.transform;
        tab.money = money;
        tab.sviesi = Light;
        tab.tamsi = Dark;
        tab.name = Make.Text("UpgradeName", root);
        tab.description = Make.Text("UpgradeDescription", root);
        tab.levelSlider = Make.Add<Slider>("UpgradeLevel", root);
        tab.button = Make.Obj("UpgradeButton", root);
        MenuParts.OnClick(tab.button, tab.gameObject, "PurchasePopUp");
        tab.buttonText = Make.Text("UpgradeButtonText", tab.button.transform);
        tab.ToothBig = Make.Text("UpgradeTeeth", root);
        tab.FangsBig = Make.Text("UpgradeFangs", root);
        tab.popupSingle = MenuParts.PopUp("UpgradePopUp", root);
        tab.popupNameSingle = Make.Text("UpgradePopUpTitle", tab.popupSingle.transform);
        tab.popupPriceToothSingle = Make.Text("UpgradePopUpTeeth", tab.popupSingle.transform);
        MenuParts.OnClick(Make.Obj("UpgradeYes", tab.popupSingle.transform), tab.gameObject, "Purchase").onClick.AddListener(moneyText.UpdateText);
        MenuParts.OnClick(Make.Obj("UpgradeNo", tab.popupSingle.transform), tab.gameObject, "PopUpExit");
        tab.popupDouble = MenuParts.PopUp("UpgradePopUpDouble", root);
        tab.popupNameDouble = Make.Text("UpgradePopUpDoubleTitle", tab.popupDouble.transform);
        tab.popupPriceToothDouble = Make.Text("UpgradePopUpDoubleTeeth", tab.popupDouble.transform);
        tab.popupPriceFangsDouble = Make.Text("UpgradePopUpDoubleFangs", tab.popupDouble.transform);
        MenuParts.OnClick(Make.Obj("UpgradeDoubleYes", tab.popupDouble.transform), tab.gameObject, "Purchase").onClick.AddListener(moneyText.UpdateText);
        MenuParts.OnClick(Make.Obj("UpgradeDoubleNo", tab.popupDouble.transform), tab.gameObject, "PopUpExit");

        tab.Upgrades = new UpgradesTabUpgrades[Upgrades.Length];
        for (int i = 0; i < Upgrades.Length; i++)
        {
            string name = Upgrades[i];
            UpgradesTabUpgrades upgrade = Make.Add<UpgradesTabUpgrades>("Upgrade" + name.Replace(" ", ""), panel.transform);
            upgrade.upgradestab = tab;
            upgrade.ID = i;
            upgrade.name = name;
            upgrade.maxLevel = UpgradeTop.ContainsKey(name) ? UpgradeTop[name] : 5;
            upgrade.nameText = upgrade.gameObject.AddComponent<Text>();
            upgrade.nameText.text = name;
            upgrade.nameText.color = Dark;
            upgrade.level1string = name + " level 1";
            upgrade.level2string = name + " level 2";
            upgrade.level3string = name + " level 3";
            upgrade.level4string = name + " level 4";
            upgrade.level5string = name + " level 5";
            upgrade.priceOfTooth1 = 20;
            upgrade.priceOfTooth2 = 40;
            upgrade.priceOfTooth3 = 60;
            upgrade.priceOfFangas3 = 1;
            upgrade.priceOfTooth4 = 80;
            upgrade.priceOfFangas4 = 2;
            upgrade.priceOfTooth5 = 100;
            upgrade.priceOfFangas5 = 3;
            MenuParts.OnClick(upgrade.gameObject, upgrade.gameObject, "Button");
            tab.Upgrades[i] = upgrade;
        }
        return panel;
    }

    /// <summary>
    /// The statistics tab (hidden until chosen): Statistics and the texts it fills.
    /// </summary>
    static GameObject StatisticsPanel()
    {
        Statistics statistics = Make.Add<Statistics>("StatisticsPanel", null, null, false);
        Transform root = statistics.transform;
        statistics.dances = Make.Text("Dances", root, "1");
        statistics.kills = Make.Text("Kills", root, "0");
        statistics.deaths = Make.Text("Deaths", root, "0");
        statistics.revivals = Make.Text("Revivals", root, "0");
        statistics.totalFangs = Make.Text("TotalFangs", root, "0");
        statistics.totalTeeth = Make.Text("TotalTeeth", root, "0");
        statistics.slotsPlayed = Make.Text("SlotsPlayed", root, "0");
        statistics.ads = Make.Text("Ads", root, "0");
        statistics.bullets = Make.Text("Bullets", root, "0");
        return statistics.gameObject;
    }

    /// <summary>
    /// WeaponMeniu's two rows of tab buttons (GunsTab, MeleeTab, OtherTab; WeaponsTab,
    /// UpgradesTab, StatisticsTab, SlotMachineTab), the section shadows and the coin shop's
    /// open and close buttons; the guns and weapons tabs start lit.
    /// </summary>
    static void Tabs(WeaponMeniu menu)
    {
        Transform root = menu.transform;
        menu.gunsb = Tab("GunsTab", root, menu, "Gunstab", Light);
        menu.meleeb = Tab("MeleeTab", root, menu, "Meleetab", Dark);
        menu.otherb = Tab("OtherTab", root, menu, "Othertab", Dark);
        menu.weaponsb = Tab("WeaponsTab", root, menu, "Weapons", Light);
        menu.upgradesb = Tab("UpgradesTab", root, menu, "Upgrades", Dark);
        menu.statisticsb = Tab("StatisticsTab", root, menu, "Stats", Dark);
        Tab("SlotMachineTab", root, menu, "Slots777Machine", Dark);
        menu.weaponsShadow = Make.Obj("WeaponsShadow", root);
        menu.upgradesShadow = Make.Obj("UpgradesShadow", root, null, false);
        menu.statisticsShadow = Make.Obj("StatisticsShadow", root, null, false);
        Make.Button("CoinShopOpen", root, menu.gameObject, "CoinShop", 1);
        Make.Button("CoinShopClose", menu.Shop.transform, menu.gameObject, "CoinShop", 0);
    }

    static Button Tab(string name, Transform parent, WeaponMeniu menu, string method, Color color)
    {
        Button tab = Make.Button(name, parent, menu.gameObject, method);
        ColorBlock colors = tab.colors;
        colors.normalColor = color;
        tab.colors = colors;
        return tab;
    }
}
