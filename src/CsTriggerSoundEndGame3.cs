/*
 * While a Player-tagged collider is inside the trigger, spawns the third end-game sound at the
 * world origin, then destroys its trigger object.
 */
using UnityEngine;

public class CsTriggerSoundEndGame3 : MonoBehaviour
{
    public GameObject TriggerSoundEndGame3;
    public GameObject SoundEndGame3;

    void OnTriggerStay(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Instantiate(SoundEndGame3, new Vector3(0, 0, 0), Quaternion.identity);  
                Destroy(TriggerSoundEndGame3);
            }
        }
}
