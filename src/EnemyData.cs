/*
 * Holds per-enemy tuning for three enemy kinds (grunt, exploder, tank) as inspector fields, and in
 * Awake copies each one into a matching static field so other code can read the values without a
 * reference to this component. The statics hold whatever the instance fields contained when this
 * Awake ran. EnemyDiffIncresier raises the instance fields in its own Awake, so its increases
 * reach the statics only if its Awake runs before this one.
 */
using UnityEngine;

public class EnemyData : MonoBehaviour {

    /// <summary>
    /// Inspector defaults for health: 100 for grunts, 25 for exploders and 250 for tanks; the
    /// remaining instance fields default to zero unless set in the inspector.
    /// </summary>
    public float GruntHealth = 100;
    public float GruntDamageToPlayer;
    public float GruntDamageToFence;
    public float GruntDamageToPlant;
    public int GruntTeeth;
    public int GruntFangs;
    public int GruntSickPercent;

    public float ExploderHealth = 25;
    public float ExploderDamageToPlayer;
    public float ExploderDamageToFence;
    public float ExploderGasDamage;
    public int ExploderTeeth;
    public int ExploderFangs;
    public int ExploderSickPercent;

    public float TankHealth = 250;
    public float TankDamageToPlayer;
    public float TankDamageToFence;
    public float TankDamageToPlant;
    public int TankTeeth;
    public int TankFangs;
    public int TankSickPercent;

    /// <summary>
    /// Static mirrors, one per instance field, filled only by Awake and reset to zero until an
    /// EnemyData has woken.
    /// </summary>
    public static float gruntHealth;
    public static float gruntDamageToPlayer;
    public static float gruntDamageToFence;
    public static float gruntDamageToPlant;
    public static int gruntTeeth;
    public static int gruntFangs;
    public static int gruntSickPercent;

    public static float exploderHealth;
    public static float exploderDamageToPlayer;
    public static float exploderDamageToFence;
    public static float exploderGasDamage;
    public static int exploderTeeth;
    public static int exploderFangs;
    public static int exploderSickPercent;
    
    public static float tankHealth;
    public static float tankDamageToPlayer;
    public static float tankDamageToFence;
    public static float tankDamageToPlant;
    public static int tankTeeth;
    public static int tankFangs;
    public static int tankSickPercent;

    /// <summary>
    /// The exploder set has ExploderGasDamage in place of a plant-damage value, so its block copies
    /// gas damage where the other two copy plant damage.
    /// </summary>
    void Awake()
    {
        //--grunt
        gruntHealth = GruntHealth;
        gruntDamageToPlayer = GruntDamageToPlayer;
        gruntDamageToFence = GruntDamageToFence;
        gruntDamageToPlant = GruntDamageToPlant;
        gruntTeeth = GruntTeeth;
        gruntFangs = GruntFangs;
        gruntSickPercent = GruntSickPercent;

        //--exploder
        exploderHealth = ExploderHealth;
        exploderDamageToPlayer = ExploderDamageToPlayer;
        exploderDamageToFence = ExploderDamageToFence;
        exploderGasDamage = ExploderGasDamage;
        exploderTeeth = ExploderTeeth;
        exploderFangs = ExploderFangs;
        exploderSickPercent = ExploderSickPercent;

        //--tank
        tankHealth = TankHealth;
        tankDamageToPlayer = TankDamageToPlayer;
        tankDamageToFence = TankDamageToFence;
        tankDamageToPlant = TankDamageToPlant;
        tankTeeth = TankTeeth;
        tankFangs = TankFangs;
        tankSickPercent = TankSickPercent;
    }   
}
