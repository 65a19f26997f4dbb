using UnityEngine;

/// <summary>
/// No behaviour yet; Start is empty.
/// </summary>
public class Helth_Car : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
}
