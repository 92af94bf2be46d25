/*
 * While a Player-tagged collider is inside the trigger, the trigger object and the static shelf
 * are destroyed, and a moving shelf and its sound are spawned at fixed world positions.
 */
using UnityEngine;

public class CsTriggerShelfScare : MonoBehaviour
{
    public GameObject ScareShelfStatic;
    public GameObject ScareShelfMovement;
    public GameObject TriggerScareShelf;
    public GameObject SoundShelfMovement;

    void OnTriggerStay(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Destroy(TriggerScareShelf);
                Destroy(ScareShelfStatic);
                Instantiate(ScareShelfMovement, new Vector3(0, 6, -41), Quaternion.identity); 
                Instantiate(SoundShelfMovement, new Vector3(-2, 6, -40), Quaternion.identity);   
            }
        }
}
