/*
 * On Interact with a Hitbox-tagged collider in this trigger, the open door spawns at (6, 3, -4)
 * and a slam sound spawns at the origin; then the assigned closed door is destroyed.
 */
using UnityEngine;

public class CsProgression1DoorB : MonoBehaviour
{
    public GameObject Progression1DoorBNew;
    public GameObject Progression1DoorCNew;
    public GameObject SoundDoorOpenSlam;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Instantiate(Progression1DoorCNew, new Vector3(6f, 3f, -4f), Quaternion.identity);
                
                Instantiate(SoundDoorOpenSlam, new Vector3(0f, 0f, 0f), Quaternion.identity);

                Destroy(Progression1DoorBNew);
            }    
        }
    }
}
