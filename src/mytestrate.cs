/*
 * Forces fullscreen 1082x678 at Awake and caps frames at 30 with vsync off.
 */
using UnityEngine;


public class mytestrate : MonoBehaviour {

void  Awake (){
    Screen.SetResolution(1082, 678, true);
    Application.targetFrameRate = 30;
    QualitySettings.vSyncCount = 0;
	
	
}   
}
