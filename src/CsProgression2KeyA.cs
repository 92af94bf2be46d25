/*
 * Picks up key A of the second progression: on Interact with a Hitbox-tagged collider in the
 * trigger, the key and door A are destroyed and door B spawns at (-19, 6, -16).
 */
using UnityEngine;

public class CsProgression2KeyA : MonoBehaviour
{
    public GameObject Progression2KeyAHitbox;
    public GameObject Progression2KeyA;
    public GameObject Progression2DoorA;
    public GameObject Progression2DoorB;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;

    public GameObject MannequinSet2;
    public GameObject SoundHorrorAmbienceB;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(Progression2KeyA);
                Destroy(Progression2DoorA);
                
                Instantiate(Progression2DoorB, new Vector3(-19f, 6f, -16f), Quaternion.identity);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);

                // Taking this key also spawns the second mannequin set and a horror ambience
                // sound, both at the world origin.
                Instantiate(MannequinSet2, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundHorrorAmbienceB, new Vector3(0f, 0f, 0f), Quaternion.identity);
            }    
        }
    }
}
