using UnityEngine;

/// <summary>
/// The one weapon table that the weapon select (scene 1) and the day (scene 3) both read, as both
/// of Unity's scenes use the same weapon level assets: each scene makes a weapon's WeaponObject
/// levels from its row with Levels.
/// </summary>
static class Arsenal
{
    public class Weapon
    {
        public int id;
        public string name;
        public char kind;
        public string fire, reload, idle, grip;
        public int magazines, bulletsAShot;
        public bool locked;
        public string[] mods;
        public string ownedMods;
        public int[,] levels;

        public Weapon(string day, bool locked, string mods, string ownedMods, int[,] levels)
        {
            string[] word = day.Split(' ');
            id = int.Parse(word[0]);
            name = word[1];
            kind = word[2][0];
            fire = word[3];
            reload = word[4];
            idle = word[5];
            grip = word[6];
            magazines = int.Parse(word[7]);
            bulletsAShot = int.Parse(word[8]);
            this.locked = locked;
            this.mods = mods == null ? null : mods.Split(',');
            this.ownedMods = ownedMods;
            this.levels = levels;
        }

        public bool Gun { get { return kind == 'G' || kind == 'R'; } }
        public bool Melee { get { return kind == 'F' || kind == 'M' || kind == 'S'; } }
        public bool Explosive { get { return kind == 'B'; } }
    }

    // The weapons, the fists first (always in hand, never on sale) and the others all on sale.
    // The id is the weapon's number everywhere: scroll entry, slots, saves and the day's
    // ManoWeaponScript.weaponId, so it falls in its kind's range as the day's code reads it (1-4
    // pistols, 5-11 rifles, 12-15 shotguns, 19 the rocket launcher, 20-23 bombs, 24-48 melee,
    // with 26 a hit weapon and 48 the chainsaw). The first words are the day's: id, name, kind
    // (F fists, G gun, R rocket launcher, B bombs, M melee, S chainsaw), the clips
    // WeaponAnimations plays for that id (fire, reload, idle; - for none), the ArmPosition grip,
    // magazines and bullets a shot. Then whether the shop starts it locked, its attachments A to
    // D (the owned ones come with it), and one row a level: its price in teeth and fangs (level
    // 1: buying it; level n: the upgrade to n), then damage (bullet: x5, melee: x2), accuracy
    // (explosives: radius), clip size (explosives: amount) and fire rate (melee: attack speed).
    public static readonly Weapon[] Weapons =
    {
        new Weapon("0 Fists F FistsHit - FistsIdle fists 0 0", false, null, "", null),
        new Weapon("1 Pistol G XL9mm2 XL9mm3 XL9mm1 XL9mm 3 1", false, "RedDot,Grip,Laser,LongMag", "AD", new int[,] {
            { 0, 0, 8, 4, 10, 5 }, { 20, 0, 10, 4, 10, 5 }, { 30, 0, 12, 5, 12, 5 }, { 40, 0, 14, 5, 12, 6 }, { 50, 0, 16, 6, 14, 6 } }),
        new Weapon("5 Rifle G P902 P903 P901 P90 3 1", true, "Scope,Grip,Laser,Drum", "", new int[,] {
            { 60, 0, 9, 5, 10, 6 }, { 40, 0, 14, 5, 12, 6 }, { 60, 0, 20, 6, 14, 7 }, { 80, 0, 30, 6, 16, 7 }, { 100, 0, 60, 7, 20, 8 } }),
        new Weapon("12 Shotgun G ShortBarrel2 ShortBarrel3 ShortBarrel1 ShortBarrel 3 5", true, null, "", new int[,] {
            { 150, 0, 24, 3, 6, 2 }, { 60, 0, 28, 3, 6, 2 }, { 80, 0, 32, 4, 8, 3 }, { 100, 0, 40, 4, 8, 3 }, { 120, 0, 50, 5, 10, 3 } }),
        new Weapon("20 Grenade B BombPlant - BombHold Bomb 1 0", true, null, "", new int[,] {
            { 80, 0, 60, 3, 2, 0 }, { 50, 0, 70, 3, 2, 0 }, { 70, 0, 80, 4, 3, 0 }, { 90, 0, 90, 4, 3, 0 }, { 120, 0, 100, 5, 4, 0 } }),
        new Weapon("26 Bat M Hit2 - Hit1 Hit 0 0", true, null, "", new int[,] {
            { 0, 5, 30, 0, 0, 4 }, { 0, 2, 40, 0, 0, 4 }, { 0, 3, 50, 0, 0, 5 }, { 0, 4, 70, 0, 0, 5 }, { 0, 5, 100, 0, 0, 6 } }),
        new Weapon("19 BigDaddy R BigDaddy2 BigDaddy3 BigDaddy1 BigDaddy 3 1", true, null, "", new int[,] {
            { 200, 0, 25, 10, 1, 1 }, { 100, 0, 30, 10, 1, 1 }, { 150, 0, 35, 10, 1, 2 }, { 200, 0, 40, 10, 2, 2 }, { 250, 0, 50, 10, 2, 2 } }),
        new Weapon("48 Chainsaw S Chainsaw2 - Chainsaw1 Chainsaw 0 0", true, null, "", new int[,] {
            { 0, 8, 20, 0, 0, 3 }, { 0, 3, 25, 0, 0, 3 }, { 0, 4, 30, 0, 0, 4 }, { 0, 5, 40, 0, 0, 4 }, { 0, 6, 50, 0, 0, 5 } }),
    };

    /// <summary>
    /// A weapon's WeaponObject levels, with what both scenes read of them (none for the fists).
    /// </summary>
    public static WeaponObject[] Levels(Weapon weapon)
    {
        WeaponObject[] levels = new WeaponObject[weapon.levels == null ? 0 : weapon.levels.GetLength(0)];
        for (int level = 0; level < levels.Length; level++)
        {
            WeaponObject data = ScriptableObject.CreateInstance<WeaponObject>();
            data.name = weapon.name + " level " + (level + 1);
            data.Teeth = weapon.levels[level, 0];
            data.Fangs = weapon.levels[level, 1];
            if (weapon.Gun)
            {
                data.Damage = weapon.levels[level, 2];
                data.Accuracy = weapon.levels[level, 3];
                data.ClipSize = data.BulletCount = weapon.levels[level, 4];
                data.FireRate = weapon.levels[level, 5];
                data.MagazineSize = weapon.magazines;
                data.BulletCountToShoot = weapon.bulletsAShot;
            }
            else if (weapon.Melee)
            {
                data.MeleeDamage = weapon.levels[level, 2];
                data.AttSpeed = weapon.levels[level, 5];
            }
            else
            {
                data.explDamage = weapon.levels[level, 2];
                data.explRadius = weapon.levels[level, 3];
                data.explAmount = weapon.levels[level, 4];
            }
            levels[level] = data;
        }
        return levels;
    }
}
