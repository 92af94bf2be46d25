/*
 * Picks up secret key D: while a Hitbox-tagged collider is in this trigger and Interact is
 * pressed, the key and secret ending block D are destroyed, and the rumble and pickup sounds spawn
 * at the origin.
 */
using UnityEngine;

public class CsProgressionSecretKeyD : MonoBehaviour
{
    public GameObject SecretKeyD;
    public GameObject SecretEndingBlockD;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(SecretKeyD);
                Destroy(SecretEndingBlockD);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);
            }    
        }
    }
}
