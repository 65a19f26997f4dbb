// Stand-in for the garage's orbit camera package (UltimateOrbitCamera): a component that the garage
// turns off and on; it does not move the camera.
using UnityEngine;

public class UltimateOrbitCamera : MonoBehaviour { }
