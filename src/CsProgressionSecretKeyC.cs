/*
 * Picks up secret key C: while a Hitbox-tagged collider is in this trigger and Interact is
 * pressed, the key and secret ending block C are destroyed, and the rumble and pickup sounds spawn
 * at the origin.
 */
using UnityEngine;

public class CsProgressionSecretKeyC : MonoBehaviour
{
    public GameObject SecretKeyC;
    public GameObject SecretEndingBlockC;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(SecretKeyC);
                Destroy(SecretEndingBlockC);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);
            }    
        }
    }
}
