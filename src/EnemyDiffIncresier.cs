/*
 * Scales the linked EnemyData's instance values by the current level in Awake. At level 4, for
 * example, grunt health becomes 100 + 4 = 104, exploder health 25 + 1 = 26, each damage-to-player
 * value gains 0.4, exploder gas damage gains 4 and each sick percent gains 4.
 */
using UnityEngine;

public class EnemyDiffIncresier : MonoBehaviour {

    public EnemyData enemyData;
    public GameManager gameManager;

    void Awake () {

        // At level 0 every increase would be zero anyway, so the values stay at their inspector
        // settings.
        if(gameManager.whichLevel != 0)
        {
            enemyData.GruntHealth += gameManager.whichLevel * 1f;
            enemyData.TankHealth += gameManager.whichLevel * 1f;
            enemyData.ExploderHealth += gameManager.whichLevel * 0.25f;

            enemyData.GruntDamageToPlayer += gameManager.whichLevel * 0.1f;
            enemyData.TankDamageToPlayer += gameManager.whichLevel * 0.1f;
            enemyData.ExploderDamageToPlayer += gameManager.whichLevel * 0.1f;

            enemyData.ExploderGasDamage += gameManager.whichLevel;

            enemyData.GruntSickPercent += gameManager.whichLevel;
            enemyData.ExploderSickPercent += gameManager.whichLevel;
            enemyData.TankSickPercent += gameManager.whichLevel;
        }
	}
}
