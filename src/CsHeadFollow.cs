/*
 * Turns this object every frame so it faces the main camera.
 */
using UnityEngine;

public class CsHeadFollow : MonoBehaviour
{
    void Update()
    {
        transform.LookAt(Camera.main.transform.position, Vector3.up);
    }
}
