/*
 * Player contact destroys both this trigger object and the rain sound object.
 */
using UnityEngine;

public class CsTriggerDestroyRain : MonoBehaviour
{
    public GameObject TriggerDestroyRain;
    public GameObject SoundRain;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Destroy(TriggerDestroyRain);
            Destroy(SoundRain);
        }
    }
}
