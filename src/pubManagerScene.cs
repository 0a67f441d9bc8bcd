/*
 * When the scene starts, creates the admob prefab at the world origin with roughly a 35% chance.
 */
using UnityEngine;

[System.Serializable] public class pubManagerScene : MonoBehaviour
{
    public GameObject admob;

    public virtual void Start()
    {
        if (Random.value <= 0.35f){

        Instantiate(admob, new Vector3(0, 0, 0), Quaternion.identity);//pub
        }
    }
}
