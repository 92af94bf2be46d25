/*
 * Picks up Urbex key B: on Interact with a Hitbox-tagged collider in this trigger, the key and
 * Urbex block B are destroyed, and the key sounds spawn at the origin.
 */
using UnityEngine;

public class CsProgressionUrbexKeyB : MonoBehaviour
{
    public GameObject UrbexKeyB;
    public GameObject UrbexBlockB;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;
    public GameObject MannequinShadow;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(UrbexKeyB);
                Destroy(UrbexBlockB);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);

                // The mannequin shadow appears at (21, 8, -43) at the moment of pickup.
                Instantiate(MannequinShadow, new Vector3(21f, 8f, -43f), Quaternion.identity);
            }    
        }
    }
}
