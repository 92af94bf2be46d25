/*
 * When a Player-tagged object stays in this trigger, the flashing phone spawns at (-28, 8, -42)
 * and the trigger object is destroyed.
 */
using UnityEngine;

public class CsTriggerCallAlert : MonoBehaviour
{
    public GameObject TriggerCallAlert;
    public GameObject PhoneCallFlashing;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Instantiate(PhoneCallFlashing, new Vector3(-28f, 8f, -42f), Quaternion.identity);
            Destroy(TriggerCallAlert);
        }
    }
}
