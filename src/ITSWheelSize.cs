/*
 * Draws a yellow wire sphere matching the attached WheelCollider radius.
 */
using UnityEngine;

public class ITSWheelSize : MonoBehaviour
{

	void OnDrawGizmos() {
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(transform.position,transform.GetComponent<WheelCollider>().radius);
	}
}
