/*
 * Picks up Urbex key A: while a Hitbox-tagged collider is in this trigger and Interact is pressed,
 * the key and Urbex block A are destroyed, and the rumble and pickup sounds spawn at the world
 * origin.
 */
using UnityEngine;

public class CsProgressionUrbexKeyA : MonoBehaviour
{
    public GameObject UrbexKeyA;
    public GameObject UrbexBlockA;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(UrbexKeyA);
                Destroy(UrbexBlockA);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);
            }    
        }
    }
}
