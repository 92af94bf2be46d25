/*
 * Ending B: when a Player-tagged object is in the trigger, the ending sequence, its sound mix and
 * the return-to-menu object spawn at the origin, then the trigger, FPSController and Sounds
 * objects are destroyed.
 */
using UnityEngine;

public class CsTriggerEndingB : MonoBehaviour
{
    public GameObject FPSController;
    public GameObject EndingTriggerB;
    public GameObject EndingSequenceB;
    public GameObject Sounds;
    public GameObject EndingSoundMixB;
    public GameObject ReturnToMenuFromB;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Instantiate(EndingSequenceB, new Vector3(0f, 0f, 0f), Quaternion.identity);
            Instantiate(EndingSoundMixB, new Vector3(0f, 0f, 0f), Quaternion.identity);
            Instantiate(ReturnToMenuFromB, new Vector3(0f, 0f, 0f), Quaternion.identity);

            Destroy(EndingTriggerB);
            Destroy(FPSController);
            Destroy(Sounds);
        }
    }
}
