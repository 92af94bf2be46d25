/*
 * Picks up key A: while a Hitbox-tagged collider is in this trigger and Interact is pressed, the
 * key and locked door A are destroyed and door B spawns at (6, 3, -4), the point the first
 * progression door scripts also use.
 */
using UnityEngine;

public class CsProgression1KeyA : MonoBehaviour
{
    public GameObject Progression1KeyAHitbox;
    public GameObject Progression1KeyA;
    public GameObject Progression1DoorA;
    public GameObject Progression1DoorB;
    public GameObject SoundKeyRumble;
    public GameObject SoundPickupItem;

    public GameObject MannequinSet1;
    public GameObject TriggerGlassBreak;

    void OnTriggerStay(Collider col)
    {
        if (Input.GetButtonDown("Interact"))
        {
            if (col.gameObject.CompareTag("Hitbox"))
            {
                Destroy(Progression1KeyA);
                Destroy(Progression1DoorA);
                
                Instantiate(Progression1DoorB, new Vector3(6f, 3f, -4f), Quaternion.identity);

                Instantiate(SoundKeyRumble, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(SoundPickupItem, new Vector3(0f, 0f, 0f), Quaternion.identity);

                // Taking the key also spawns the first mannequin set at the origin and the
                // glass-break trigger at (2, 3, 21).
                Instantiate(MannequinSet1, new Vector3(0f, 0f, 0f), Quaternion.identity);
                Instantiate(TriggerGlassBreak, new Vector3(2f, 3f, 21f), Quaternion.identity);
            }    
        }
    }
}
