/*
 * While a Player-tagged collider is inside the trigger, destroys its trigger object and spawns the
 * voice sound at a fixed world position.
 */
using UnityEngine;

public class CsTriggerTheVoice : MonoBehaviour
{
    public GameObject TriggerTheVoice;
    public GameObject SoundTheVoice;

    void OnTriggerStay(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                Destroy(TriggerTheVoice);
                Instantiate(SoundTheVoice, new Vector3(-5, 10, -18), Quaternion.identity);  
            }
        }
}
