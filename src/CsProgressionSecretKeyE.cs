/*
 * Picks up secret key E: while a Hitbox-tagged collider is in this trigger and Interact is
 * pressed, the key and secret ending block E are destroyed, and the rumble and pickup sounds spawn
 * at the origin.
 */
using UnityEngine;

public class CsProgressionSecretKeyE : MonoBehaviour
{
    public GameObject SecretKeyE;
    public GameObject SecretEndingBlockE;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(SecretKeyE);
                Destroy(SecretEndingBlockE);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);
            }    
        }
    }
}
