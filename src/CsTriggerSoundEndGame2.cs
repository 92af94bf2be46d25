/*
 * While a Player-tagged collider is inside the trigger, spawns the second end-game sound at a
 * fixed world position, then destroys its trigger object.
 */
using UnityEngine;

public class CsTriggerSoundEndGame2 : MonoBehaviour
{
    public GameObject TriggerSoundEndGame2;
    public GameObject SoundEndGame2;

    void OnTriggerStay(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Instantiate(SoundEndGame2, new Vector3(170, 13, -50), Quaternion.identity);  
                Destroy(TriggerSoundEndGame2);
            }
        }
}
