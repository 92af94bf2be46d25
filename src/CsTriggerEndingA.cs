/*
 * Ending A: when a Player-tagged object is in the trigger, the ending camera, canvas, sound mix,
 * building light box and return-to-menu object are spawned, then the trigger, the FPSController
 * object and the LightsDelete object are destroyed.
 */
using UnityEngine;

public class CsTriggerEndingA : MonoBehaviour
{
    public GameObject FPSController;
    public GameObject EndingTriggerA;
    public GameObject EndingCameraA;
    public GameObject EndingCanvasA;
    public GameObject EndingSoundMixA;
    public GameObject LightsDelete;
    public GameObject BuildingLightBoxEnd;
    public GameObject ReturnToMenuFromA;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Instantiate(EndingCameraA, new Vector3(-40f, 6f, -34f), Quaternion.identity);
            Instantiate(EndingCanvasA, new Vector3(0f, 0f, 0f), Quaternion.identity);
            Instantiate(EndingSoundMixA, new Vector3(0f, 0f, 0f), Quaternion.identity);
            Instantiate(BuildingLightBoxEnd, new Vector3(-37f, 8f, -41f), Quaternion.identity);
            Instantiate(ReturnToMenuFromA, new Vector3(0f, 0f, 0f), Quaternion.identity);

            // The ending objects are spawned first, so they already exist when the FPSController
            // object is removed.
            Destroy(EndingTriggerA);
            Destroy(FPSController);
            Destroy(LightsDelete);
        }
    }
}
