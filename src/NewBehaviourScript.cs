using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class NewBehaviourScript : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		// Forces 1280x800 fullscreen and caps the frame rate at 30.
		Screen.SetResolution (1280, 800, true);
		
		
		Application.targetFrameRate = 30;
	}


	// Update is called once per frame
	void Update () {
	
	}
}
