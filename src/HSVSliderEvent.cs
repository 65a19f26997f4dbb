/*
 * UnityEvent subclass whose listeners receive a Color; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;


public class HSVSliderEvent : UnityEngine.Events.UnityEvent<Color> {


	void Start () {
	
	}
	
	void Update () {
	
	}
}
