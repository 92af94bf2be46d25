/*
 * While a Player-tagged collider is inside the trigger, spawns a notification panel under the
 * object tagged Canvas and destroys a UI test object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ShootBullet : MonoBehaviour
{
    public GameObject Canvas;
    public GameObject NotificationPanel;
    public GameObject UIInstantiateTest;
   
    void OnTriggerStay(Collider col)
        {
            if (col.gameObject.CompareTag("Player"))
            {
                // Passing false keeps the panel's own local position, scale and anchors under the
                // canvas.
                Instantiate(NotificationPanel).transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
                Destroy(UIInstantiateTest);
            }
        }
}
