/*
 * While a Hitbox-tagged collider is in this trigger and Interact is pressed, the open door C
 * spawns at (-19, 6, -16) and the door sounds spawn, the squeak at (-20, 7, -17); then door B is
 * destroyed.
 */
using UnityEngine;

public class CsProgression2Door : MonoBehaviour
{
    public GameObject Progression2DoorB;
    public GameObject Progression2DoorC;
    public GameObject SoundDoorOpen;
    public GameObject SoundDoorSqueakOpen;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Instantiate(Progression2DoorC, new Vector3(-19f, 6f, -16f), Quaternion.identity);
                
                Instantiate(SoundDoorOpen, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundDoorSqueakOpen, new Vector3(-20f, 7f, -17f), Quaternion.identity);

                Destroy(Progression2DoorB);
            }    
        }
    }
}
