// Stand-in for the colour-grading package's base effect (CC_Base): the effect's material and whether
// the project renders in linear colour space.
using UnityEngine;

public class CC_Base : MonoBehaviour
{
    protected Material material = new Material();
    protected bool IsLinear;
}
