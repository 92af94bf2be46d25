/*
 * When an object tagged SecretGKey hits this object's collider, the garage door, the metal door
 * bang trigger and the key are destroyed, and the unlock sound spawns at the world origin.
 */
using UnityEngine;

public class CsGarageUnlocking : MonoBehaviour
{
    public GameObject SecretGKey;
    public GameObject SecretUnlockBox;
    public GameObject SecretGarageDoor;
    public GameObject TriggerMetalDoorBang;
    public GameObject SoundSecretEndingUnlock;

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.CompareTag("SecretGKey"))
        {
            Destroy(SecretGarageDoor);
            Destroy(TriggerMetalDoorBang);
            Destroy(SecretGKey);

            Instantiate(SoundSecretEndingUnlock, new Vector3(0f, 0f, 0f), Quaternion.identity);
        }
    }
}
