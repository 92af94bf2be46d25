/*
 * On Player entry, spawns the ending A trigger at (-26, 6, -16) and destroys this object, so it
 * fires once.
 */
using UnityEngine;

public class CsTriggerEndingInstantiateA : MonoBehaviour
{
    public GameObject EndingTriggerA;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Instantiate(EndingTriggerA, new Vector3(-26f, 6f, -16f), Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
