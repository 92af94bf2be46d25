/*
 * When an object tagged Player stays inside this trigger, the trigger object and the lit exterior
 * light are destroyed, and the unlit light, zap sound and spark are spawned at fixed world
 * positions near (3, 8, 57).
 */
using UnityEngine;

public class CsExteriorLightTrigger : MonoBehaviour
{
    public GameObject ExteriorLightTrigger;
    public GameObject ExteriorLightOn;
    public GameObject ExteriorLightOff;
    public GameObject SoundLightZap;
    public GameObject Spark;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Destroy(ExteriorLightTrigger);
            Destroy(ExteriorLightOn);

            Instantiate(ExteriorLightOff, new Vector3(3f, 8f, 57f), Quaternion.identity);
            Instantiate(SoundLightZap, new Vector3(4f, 6f, 57f), Quaternion.identity);
            Instantiate(Spark, new Vector3(3f, 8f, 57f), Quaternion.identity);
        }
    }
}
