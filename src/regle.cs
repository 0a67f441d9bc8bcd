/*
 * Moves the checkpoint object to random ground points around the player's car. Start sets the
 * search ranges from the saved levels, then checks every 0.1 s until a Player-tagged object exists
 * and finds the checkpoint 0.5 s later. CreationCheck and CreationCheckLongRoad use voiture and
 * checkpointFind, so they should run only after that. Each one keeps trying random spots until a
 * downward raycast lands inside the rectangle between the two terrain limits and hits an allowed
 * collider.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] public class regle : MonoBehaviour
{
    /// <summary>
    /// Bit masks that the raycasts OR together, so that terrain, obstacle and obstacle-zone
    /// colliders can all be hit; unwanted hits are then rejected by tag.
    /// </summary>
    int layerTerrain = 256;
    int layerObstacle = 2048;
    int layerZoneObstacle = 4096;
    /// <summary>
    /// Counts successful car lookups in Start; the polling loop ends once it reaches 1.
    /// </summary>
    int num = 0;

    public GameObject checkpoints;
    public int interval;
    public GameObject checkpointFind;
    public Transform limiteTerrain1;
    public Transform limiteTerrain2;

    public GameObject voiture;

    public int posiCheck;
    public int posiCheck2;
    public int posiCheckDistMin=500;

	public int portail=3;

    public virtual void Awake()
    {
    }

    public virtual IEnumerator Start()
    {
        // Example: PORTALLEVEL 3 gives interval 260, so checkpoints land within ±260 on x and z;
        // LONGROADLEVEL 2 gives posiCheck 1100.
        interval = 200 + 20*PlayerPrefs.GetInt("PORTALLEVEL");
        posiCheck = 800 + PlayerPrefs.GetInt("LONGROADLEVEL")*150;

        while (num < 1){
            yield return new WaitForSeconds(0.1f);
            voiture = GameObject.FindWithTag("Player");

            if (voiture)
                num++;
        }

        yield return new WaitForSeconds(0.5f);
        checkpointFind = GameObject.FindWithTag("checkpoint");



    }

    public virtual void Update()
    {
    }

    public virtual void CreationCheck()
    {
        RaycastHit hit = new RaycastHit();
        int num2=0;
        Vector3 posiCheckpointGet;
 
        while (true)
        {
                // The ray starts 500 above the car and is 600 long, so it reaches 100 below the
                // car. The x and z offsets are drawn separately, and the int overload of
                // Random.Range leaves out the upper bound.
                posiCheckpointGet = new Vector3( voiture.transform.position.x + Random.Range(-interval, interval), voiture.transform.position.y+500, voiture.transform.position.z + Random.Range(-interval, interval));
                // The return value is ignored; on a miss, hit keeps its default values and is
                // rejected below by its null collider.
                Physics.Raycast(posiCheckpointGet, Vector3.down, out hit, 600, layerTerrain | layerObstacle| layerZoneObstacle);
                num2++;

                // Rejects spots outside the axis-aligned box between the two limit transforms; Min
                // and Max make the order of the two corners irrelevant.
                if (posiCheckpointGet.x < Mathf.Min(limiteTerrain1.position.x, limiteTerrain2.position.x)){
                continue;
                }

                if (posiCheckpointGet.x > Mathf.Max(limiteTerrain1.position.x, limiteTerrain2.position.x)){
                    continue;
                }
                if (posiCheckpointGet.z < Mathf.Min(limiteTerrain1.position.z, limiteTerrain2.position.z)){
                continue;
                }

                if (posiCheckpointGet.z > Mathf.Max(limiteTerrain1.position.z, limiteTerrain2.position.z)){
                    continue;
                }
        
            // Misses and hits on obstacle or ZoneObstacle colliders are rejected too; the loop
            // only exits on an accepted hit.
            if (hit.collider == null)
                continue;
            if (hit.collider.tag == "obstacle"){
                    continue;
            }
            if (hit.collider.tag == "ZoneObstacle"){
                    continue;
            }
            break;

        }
        checkpointFind.transform.position = hit.point;
    }

    public virtual void CreationCheckLongRoad()
    {
        RaycastHit hit = new RaycastHit();
        float posiV;
        Vector3 posiCheckpointGet;

        while (true)
        {
            // The same offset is added to x and z, so candidates lie on the diagonal through the
            // car. Example: posiCheck2 -300 places the ray at car.x-300, car.z-300.
            posiCheck2 = Random.Range(-posiCheck, posiCheck);
            posiCheckpointGet = new Vector3(voiture.transform.position.x + posiCheck2, voiture.transform.position.y + 500, voiture.transform.position.z + posiCheck2);

            Physics.Raycast(posiCheckpointGet, Vector3.down, out hit, 600, layerTerrain | layerObstacle | layerZoneObstacle);
            posiV = Vector3.Distance(hit.point, voiture.transform.position);

            if (posiCheckpointGet.x < Mathf.Min(limiteTerrain1.position.x, limiteTerrain2.position.x)){
                continue;
            }
            if (posiCheckpointGet.x > Mathf.Max(limiteTerrain1.position.x, limiteTerrain2.position.x)){
                continue;
            }
            if (posiCheckpointGet.z < Mathf.Min(limiteTerrain1.position.z, limiteTerrain2.position.z)){
                continue;
            }
            if (posiCheckpointGet.z > Mathf.Max(limiteTerrain1.position.z, limiteTerrain2.position.z)){
                continue;
            }
            if (hit.collider == null){
                continue;
            }
            // Unlike CreationCheck, this accepts hits on obstacle-tagged colliders; only misses
            // and ZoneObstacle hits are retried.
            if (hit.collider.tag== "ZoneObstacle"){
                continue;
            }
            break;
        }
        checkpointFind.transform.position = hit.point;
    }
	/// <summary>
	/// Counts down from the default of 3 and prints the result; nothing here stops it at zero.
	/// </summary>
	public virtual void Portail()
	{
		portail--;

		print(portail);
	}

    /// <summary>
    /// Refreshes both references without Start's delays; each is null if no object has the tag.
    /// </summary>
    public virtual void Main()
    {
        checkpointFind = GameObject.FindWithTag("checkpoint");
        voiture = GameObject.FindWithTag("Player");
    }
}
