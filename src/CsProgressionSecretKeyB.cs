/*
 * Picks up secret key B: while a Hitbox-tagged collider is in this trigger and Interact is
 * pressed, the key and secret ending block B are destroyed, and the rumble and pickup sounds spawn
 * at the origin.
 */
using UnityEngine;

public class CsProgressionSecretKeyB : MonoBehaviour
{
    public GameObject SecretKeyB;
    public GameObject SecretEndingBlockB;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(SecretKeyB);
                Destroy(SecretEndingBlockB);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);
            }    
        }
    }
}
