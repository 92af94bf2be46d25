/*
 * While a Hitbox-tagged collider is in this trigger and Interact is pressed that frame, the open
 * door C spawns at (6, 3, -4), two door sounds spawn, and the closed door B is destroyed.
 */
using UnityEngine;

public class CsProgression1Door : MonoBehaviour
{
    public GameObject Progression1DoorB;
    public GameObject Progression1DoorC;
    public GameObject SoundDoorOpen;
    public GameObject SoundDoorSqueakOpen;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            // Both checks must pass in the same physics step for the door to open.
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Instantiate(Progression1DoorC, new Vector3(6f, 3f, -4f), Quaternion.identity);
                
                Instantiate(SoundDoorOpen, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundDoorSqueakOpen, new Vector3(8f, 3f, -6f), Quaternion.identity);

                Destroy(Progression1DoorB);
            }    
        }
    }
}
