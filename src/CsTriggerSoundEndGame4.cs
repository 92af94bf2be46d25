/*
 * While a Player-tagged collider is inside the trigger, spawns the fourth end-game sound at the
 * world origin, then destroys its trigger object.
 */
using UnityEngine;

public class CsTriggerSoundEndGame4 : MonoBehaviour
{
    public GameObject TriggerSoundEndGame4;
    public GameObject SoundEndGame4;

    void OnTriggerStay(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Instantiate(SoundEndGame4, new Vector3(0, 0, 0), Quaternion.identity);  
                Destroy(TriggerSoundEndGame4);
            }
        }
}
