/*
 * On scene start, sets the object named "SoundFX_Slider" to the saved "FXS" volume, default 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slider_Defult_Value : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameObject.Find("SoundFX_Slider").GetComponent<Slider>().value = PlayerPrefs.GetFloat("FXS", 1);
	}
	

}
