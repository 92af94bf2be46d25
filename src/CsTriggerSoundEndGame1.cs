/*
 * While a Player-tagged collider is inside the trigger, spawns the first end-game sound at a fixed
 * world position, then destroys its trigger object.
 */
using UnityEngine;

public class CsTriggerSoundEndGame1 : MonoBehaviour
{
    public GameObject TriggerSoundEndGame1;
    public GameObject SoundEndGame1;

    void OnTriggerStay(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Instantiate(SoundEndGame1, new Vector3(130, 20, -100), Quaternion.identity);  
                Destroy(TriggerSoundEndGame1);
            }
        }
}
