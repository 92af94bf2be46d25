/*
 * On Player contact, the trigger is destroyed, the metal door bang sound spawns at (30, 7, -57),
 * and the MannequinNormalF object is destroyed.
 */
using UnityEngine;

public class CsTriggerMetalDoorBang : MonoBehaviour
{
    public GameObject TriggerMetalDoorBang;
    public GameObject SoundMetalDoorBang;
    public GameObject MannequinNormalF;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Destroy(TriggerMetalDoorBang);
            Instantiate(SoundMetalDoorBang, new Vector3(30f, 7f, -57f), Quaternion.identity);
            Destroy(MannequinNormalF);
        }
    }
}
