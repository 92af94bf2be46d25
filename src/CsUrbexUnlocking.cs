/*
 * When an object tagged UrbexGKey collides with this one, the false wall, the first light and the
 * key object are destroyed. A second light and a teleport sound are then spawned at fixed
 * positions.
 */
using UnityEngine;

public class CsUrbexUnlocking : MonoBehaviour
{
    public GameObject UrbexGKey;
    public GameObject UrbexUnlockBox;
    public GameObject UrbexLightA;
    public GameObject UrbexLightB;
    public GameObject UrbexFalseWall;
    public GameObject SoundTeleport;

    void OnCollisionEnter (Collision col)
     {
         if (col.gameObject.CompareTag("UrbexGKey"))
         {
             Destroy(UrbexFalseWall);
             Destroy(UrbexLightA);
             Destroy(UrbexGKey);
             Instantiate(UrbexLightB, new Vector3(64, 9f, -52), Quaternion.identity);
             Instantiate(SoundTeleport, new Vector3(44, 7f, -54), Quaternion.identity);
         }
     }
}
