/*
 * Picks up key B of the second progression: on Interact with a Hitbox-tagged collider in the
 * trigger, the key and door A are destroyed and the rumble and pickup sounds spawn.
 */
using UnityEngine;

public class CsProgression2KeyB : MonoBehaviour
{
    public GameObject Progression2KeyBHitbox;
    public GameObject Progression2KeyB;
    public GameObject Progression2DoorA;
    public GameObject Progression2DoorBNew;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(Progression2KeyB);
                Destroy(Progression2DoorA);
                
                // Spawned at the same point as door B in CsProgression2KeyA, so whichever key is
                // taken leaves a door in the same place.
                Instantiate(Progression2DoorBNew, new Vector3(-19f, 6f, -16f), Quaternion.identity);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);
            }    
        }
    }
}
