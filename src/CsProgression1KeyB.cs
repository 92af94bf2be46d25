/*
 * Picks up key B: the same Interact and Hitbox check destroys the key, door A and the static
 * mannequin, then spawns door B at (6, 3, -4) along with the key sounds.
 */
using UnityEngine;

public class CsProgression1KeyB : MonoBehaviour
{
    public GameObject Progression1KeyBHitbox;
    public GameObject Progression1KeyB;
    public GameObject Progression1DoorA;
    public GameObject Progression1DoorBNew;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;
    public GameObject MannequinDropStatic;
    public GameObject MannequinDropRigid;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(Progression1KeyB);
                Destroy(Progression1DoorA);
                // The static mannequin is removed here, and the MannequinDropRigid object spawns
                // at the origin further down in the same step.
                Destroy(MannequinDropStatic);
                
                Instantiate(Progression1DoorBNew, new Vector3(6f, 3f, -4f), Quaternion.identity);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(MannequinDropRigid, new Vector3(0f, 0f, 0f), Quaternion.identity);
            }    
        }
    }
}
