/*
 * On Player contact, destroys the trigger object and spawns the object-drop sound at the world
 * origin.
 */
using UnityEngine;

public class CsTriggerObjectDrop : MonoBehaviour
{
    public GameObject TriggerSoundObjectDrop;
    public GameObject SoundObjectDrop;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Destroy(TriggerSoundObjectDrop);
            Instantiate(SoundObjectDrop, new Vector3(0f, 0f, 0f), Quaternion.identity);
        }
    }
}
