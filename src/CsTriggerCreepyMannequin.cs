/*
 * On Player contact, the trigger object is destroyed and the moving mannequin spawns at (-4, 3,
 * -13).
 */
using UnityEngine;

public class CsTriggerCreepyMannequin : MonoBehaviour
{
    public GameObject TriggerCreepyMannequinMove;
    public GameObject CreepyMannequinMove;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Destroy(TriggerCreepyMannequinMove);
            Instantiate(CreepyMannequinMove, new Vector3(-4f, 3f, -13f), Quaternion.identity);
        }
    }
}
