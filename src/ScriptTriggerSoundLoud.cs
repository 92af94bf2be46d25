/*
 * When a Player-tagged collider enters the trigger, the trigger object is destroyed. A mannequin
 * set and a box-breaking sound are spawned at the world origin, and a falling-crate animation at a
 * fixed point.
 */
using UnityEngine;

public class ScriptTriggerSoundLoud : MonoBehaviour
{
    public GameObject TriggerLoudSound;
    public GameObject MannequinSet3;
    public GameObject ScareAnimCrateFall;
    public GameObject SoundBoxBreaks;

    void OnTriggerEnter(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Destroy(TriggerLoudSound);
                Instantiate(MannequinSet3, new Vector3(0, 0, 0), Quaternion.identity);  
                Instantiate(ScareAnimCrateFall, new Vector3(-9, 10, -22), Quaternion.identity);  
                Instantiate(SoundBoxBreaks, new Vector3(0, 0, 0), Quaternion.identity);  
            }
        }
}
