/*
 * Finds the main-menu buttons and label by scene object name in Start; playAnim then plays each
 * one's default Animation together.
 */
using UnityEngine;

public class Buttons_maen_minu : MonoBehaviour {
	
			
	
	public GameObject multiplayer;
	public GameObject settingsButton;	
	
	private GameObject quitgamebutton;
	private GameObject aboutbutton;
	
	
	private GameObject lablemainmenuu;
	
	
	// Use this for initialization
	void Start () {
	
		// Overwrites the inspector values; playAnim needs Start to have run and every name to be
		// found, or it reaches a null object.
		multiplayer = GameObject.Find("multi-player-button");
		settingsButton = GameObject.Find("single-player-button");
		quitgamebutton = GameObject.Find("settings-button");
		aboutbutton = GameObject.Find("about-button");
		
		
		lablemainmenuu = GameObject.Find("lable-main-menuu");

	 }
	
		
		
	public void playAnim()
	{
		multiplayer.animation.Play();
		settingsButton.animation.Play();
		quitgamebutton.animation.Play();
		aboutbutton.animation.Play();
				
		lablemainmenuu.animation.Play();
		
		
	}
		
}
