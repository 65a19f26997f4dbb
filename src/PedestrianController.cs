/*
 * Lets a traffic AI drive a walking character. The AI's throttle, brake and steering become a
 * speed and direction that Update passes to Locomotion each frame, and the rigidbody's velocity is
 * reported back to the AI as its speed.
 */
using TSSimpleCarControllerVars;
using UnityEngine;

public class PedestrianController : MonoBehaviour
{
    protected Animator animator;
    float speed;
    public float direction;
    Locomotion locomotion;
    Rigidbody body;

    void Start()
    {
        body = GetComponent<Rigidbody>();
        animator = GetComponent<Animator>();
        locomotion = new Locomotion(animator);
        TSTrafficAI ai = GetComponent<TSTrafficAI>();
        ai.OnUpdateAI = OnAIUpdate;
        ai.UpdateCarSpeed = UpdateSpeed;
    }

    void UpdateSpeed(out float carSpeed)
    {
        carSpeed = body.velocity.magnitude;
    }

    void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
    {
        // Throttle 0.8 with brake 0.3 gives 0.5; a brake above the throttle gives 0.
        speed = Mathf.Clamp01(throttle - brake);
        direction = steering;
    }

    void Update()
    {
        if (animator)
        {
            if (body.constraints != RigidbodyConstraints.FreezeRotation)
            {
                body.constraints = RigidbodyConstraints.FreezeRotation;
            }
            // Update animator with movement every frame.
            locomotion.Do(speed, direction * 45.0f);
        }
    }
}
