/*
 * Answers the phone: a Hitbox-tagged collider in this trigger, with no button press needed,
 * destroys the flashing phone and the call trigger and spawns the transmission sound at (-28, 8,
 * -42).
 */
using UnityEngine;

public class CsTriggerPhoneCall : MonoBehaviour
{
    public GameObject TriggerPhoneCallHitbox;
    public GameObject PhoneCallFlashing;
    public GameObject TriggerPhoneCall;
    public GameObject SoundCallTransmission;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Hitbox"))
        {
            Destroy(PhoneCallFlashing);
            Destroy(TriggerPhoneCall);

            Instantiate(SoundCallTransmission, new Vector3(-28f, 8f, -42f), Quaternion.identity);
        }
    }
}
