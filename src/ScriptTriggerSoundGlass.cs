/*
 * When a Player-tagged collider enters the trigger, destroys the trigger object and spawns the
 * glass-break sound at a fixed world position.
 */
using UnityEngine;

public class ScriptTriggerSoundGlass : MonoBehaviour
{
    public GameObject TriggerSoundGlass;
    public GameObject SoundGlassBreak;

    void OnTriggerEnter(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Destroy(TriggerSoundGlass);
                Instantiate(SoundGlassBreak, new Vector3(8, 4, 25), Quaternion.identity);  
            }
        }
}
