/*
 * While a Player-tagged collider is inside the trigger, the trigger object is destroyed and the
 * tip sound is spawned at the world origin.
 */
using UnityEngine;

public class CsTriggerShelfTip : MonoBehaviour
{
    public GameObject TriggerSoundShelfTip;
    public GameObject SoundShelfTip;

    void OnTriggerStay(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Destroy(TriggerSoundShelfTip);
                Instantiate(SoundShelfTip, new Vector3(0, 0, 0), Quaternion.identity);  
            }
        }
}
