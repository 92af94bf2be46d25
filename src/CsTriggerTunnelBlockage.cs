/*
 * While a Player-tagged collider is inside the trigger, spawns the tunnel blockage at a fixed
 * position and an ambience sound at the world origin, then destroys the trigger object.
 */
using UnityEngine;

public class CsTriggerTunnelBlockage : MonoBehaviour
{
    public GameObject TriggerTunnelBlockage;
    public GameObject TunnelBlockageSpawn;
    public GameObject SoundHorrorAmbienceB;

    void OnTriggerStay(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Instantiate(TunnelBlockageSpawn, new Vector3(111, 14, -54), Quaternion.identity); 
                Instantiate(SoundHorrorAmbienceB, new Vector3(0, 0, 0), Quaternion.identity); 
                Destroy(TriggerTunnelBlockage);
            }
        }
}
