using UnityEngine;

/// <summary>
/// Inspector values replace these field defaults once the component is serialized.
/// </summary>
public class TSTrafficLightGroupManager : MonoBehaviour
{
		
	
	public float greenLightTime = 25.0f;		// The time the traffic light is green
	
	public float yellowLightTime = 5.0f;		// The time the traffic light is yellow	
}
