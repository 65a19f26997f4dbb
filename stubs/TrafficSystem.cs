// Stand-in for the traffic-system package (TSTrafficAI, TSSimpleCar_Wheel, TSSimpleCarControllerVars)
// and for the animation sample's Locomotion helper. The traffic AI does not drive by itself: whoever
// plays the AI calls the callbacks that its vehicle set.
using UnityEngine;

public class TSTrafficAI : MonoBehaviour
{
    public delegate void OnUpdateAIDelegate(float steering, float brake, float throttle, bool isUpSideDown);
    public delegate void UpdateCarSpeedDelegate(out float carSpeed);

    public OnUpdateAIDelegate OnUpdateAI;
    public UpdateCarSpeedDelegate UpdateCarSpeed;
}

public class TSSimpleCar_Wheel : MonoBehaviour
{
    public float compression;
    public float AntiRollBarForce;
}

namespace TSSimpleCarControllerVars
{
    /// <summary>Feeds a walker's speed and direction to its animator.</summary>
    public class Locomotion
    {
        readonly Animator animator;

        public Locomotion(Animator animator) { this.animator = animator; }

        public void Do(float speed, float direction)
        {
            animator.SetFloat("Speed", speed);
            animator.SetFloat("Direction", direction);
        }
    }
}
