using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Deploys the day's waves from EnemyPool. Each wave goes out once its deploy time has passed
/// since BeginWaveSpawnTimer; after the last one the victory check starts.
/// </summary>
public class MySpawnTimer : MonoBehaviour
{
    // Filled by GameManager.Awake with the waves of the day.
    public List<Wave> ThisDayWaves = new List<Wave>();

    [Header("- Pool -")]
    public EnemyPool enemyPool;

    [Header("- Spawn Points A to L, in that order -")]
    public Transform[] spawnPoints = new Transform[12];
    public float spawnSpread = 1f;

    [Header("- Progress -")]
    public bool spawning;
    public float timePassed;
    public int wavesDeployed;

    List<Wave> deployed = new List<Wave>();
    GameManager gameManager;

    void Awake()
    {
        gameManager = GameObject.FindWithTag("GameManager").GetComponent<GameManager>();
    }

    /// <summary>
    /// Starts the clock the wave times count from. Only the first call counts.
    /// </summary>
    public void BeginWaveSpawnTimer()
    {
        if (spawning || wavesDeployed > 0)
        {
            return;
        }

        spawning = true;
        timePassed = 0f;
    }

    void Update()
    {
        if (!spawning)
        {
            return;
        }

        timePassed += Time.deltaTime;
        gameManager.waveTimer.value = timePassed;

        // Waves may be listed in any order; each one is sent once.
        for (int i = 0; i < ThisDayWaves.Count; i++)
        {
            if (!deployed.Contains(ThisDayWaves[i]) && timePassed >= ThisDayWaves[i].timeInSecondsWhenToDeployWave)
            {
                deployed.Add(ThisDayWaves[i]);
                DeployWave(ThisDayWaves[i]);
                wavesDeployed++;
            }
        }

        if (deployed.Count >= ThisDayWaves.Count)
        {
            spawning = false;
            gameManager.StartEnemyCheckCoroutine();
        }
    }

    void DeployWave(Wave wave)
    {
        List<Transform> points = WavePoints(wave);

        for (int i = 0; i < wave.GruntsAmountWave; i++)
        {
            Deploy(enemyPool.GetPooledGrunt(), points);
        }
        for (int i = 0; i < wave.ExplodersAmountWave; i++)
        {
            Deploy(enemyPool.GetPooledExploder(), points);
        }
        for (int i = 0; i < wave.TanksAmountWave; i++)
        {
            Deploy(enemyPool.GetPooledTank(), points);
        }
    }

    /// <summary>
    /// The spawn points whose flag is set on the wave.
    /// </summary>
    List<Transform> WavePoints(Wave wave)
    {
        bool[] flags = { wave.PointA, wave.PointB, wave.PointC, wave.PointD, wave.PointE, wave.PointF,
                         wave.PointG, wave.PointH, wave.PointI, wave.PointJ, wave.PointK, wave.PointL };

        List<Transform> points = new List<Transform>();
        for (int i = 0; i < flags.Length && i < spawnPoints.Length; i++)
        {
            if (flags[i] && spawnPoints[i] != null)
            {
                points.Add(spawnPoints[i]);
            }
        }

        return points;
    }

    void Deploy(GameObject enemy, List<Transform> points)
    {
        // The pool gives null when it is full and not allowed to grow.
        if (enemy == null || points.Count == 0)
        {
            return;
        }

        Transform point = points[Random.Range(0, points.Count)];

        // A small random spread keeps enemies of one point from standing inside each other.
        Vector3 offset = new Vector3(Random.Range(-spawnSpread, spawnSpread), 0f, Random.Range(-spawnSpread, spawnSpread));
        enemy.transform.position = point.position + offset;
        enemy.transform.rotation = point.rotation;
        enemy.SetActive(true);
    }
}
