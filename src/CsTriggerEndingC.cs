/*
 * Ending C: on Player contact the ending sequence spawns at (31, 8, -60) and its sound mix and
 * return-to-menu object spawn at the origin, then the trigger, FPSController and Sounds objects
 * are destroyed.
 */
using UnityEngine;

public class CsTriggerEndingC : MonoBehaviour
{
    public GameObject FPSController;
    public GameObject EndingTriggerC;
    public GameObject EndingSequenceC;
    public GameObject Sounds;
    public GameObject EndingSoundMixC;
    public GameObject ReturnToMenuFromC;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Instantiate(EndingSequenceC, new Vector3(31f, 8f, -60f), Quaternion.identity);
            Instantiate(EndingSoundMixC, new Vector3(0f, 0f, 0f), Quaternion.identity);
            Instantiate(ReturnToMenuFromC, new Vector3(0f, 0f, 0f), Quaternion.identity);

            Destroy(EndingTriggerC);
            Destroy(FPSController);
            Destroy(Sounds);
        }
    }
}
