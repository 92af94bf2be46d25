using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{
    // A script that adds torque to a wheel when the up / down arrows are pressed, 
    // making it roll along the ground.

    public float acceleration;

    private static class Uniforms
    {
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }

    public Renderer motionVectorRenderer;

    Rigidbody m_Rigidbody;

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();

        // Raised so the wheel can spin past the 25 rad/s where the motion value clamps.
        m_Rigidbody.maxAngularVelocity = 100f;
    }

    void Update()
    {
        // The axis of rotation is local x.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(-acceleration, 0, 0), ForceMode.Acceleration);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(acceleration, 0, 0), ForceMode.Acceleration);
        }

        // Sign is flipped so the up-arrow spin gives a positive value; -30 rad/s gives 0.3,
        // clamped to 0.25 below.
        float mx = -m_Rigidbody.angularVelocity.x / 100f;

        if (motionVectorRenderer)
        {
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(mx, -0.25f, 0.25f));
        }
    }
}
