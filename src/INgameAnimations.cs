/*
 * Drives an in-game pause menu and sets up the scene on load. Start applies the saved day or night
 * lighting, spawns the saved map in the Airport scene and may show the gear box object. The button
 * handlers start coroutines. Animations_start plays the five buttons' PauseMenu clips in a
 * staggered cascade, forward and backward in turn, tracked by reverceAnim. The settings coroutines
 * open a panel after one second, and the Desable methods close it and run the cascade again.
 */
using UnityEngine;
using System.Collections;

public class INgameAnimations : MonoBehaviour {
	
	public GameObject RESUME_GAME;
	public GameObject RESTART;

	public GameObject SETTINGS;
	public GameObject SETTINGS_garaphucs;
	public GameObject MAIN_MENU;

	public GameObject Settings_Minu_graphics;

	public GameObject Settings_Minu;
	
	/// <summary>
	/// 0 means the next cascade plays forward and 1 means it plays in reverse; Animations_start
	/// flips it only after its last step, so each completed call alternates the direction.
	/// </summary>
	private int reverceAnim;
	
	public void Start_anim(){
		StartCoroutine (Animations_start ());
	}
	
	public void Settengs_anim(){
		StartCoroutine (Animations_Settengs ());
	}
	public void  Start_graphics_anim()
	{
		// Runs the same coroutine as Start_anim, so the graphics button drives the same
		// five-button cascade and the same direction flag.
		StartCoroutine (Animations_start());
	}
	public void  Settengs_graphics_anim()
	{
		StartCoroutine (Animations_garaphics_Settengs ());
		
	}
	private string Map;

	public GameObject Map7;

	public mset.Sky targetSky1;
	public mset.Sky targetSky2;
	public mset.SkyManager manager;
	private int isDayOrNight;
	
	public GameObject GearBox;

	void Start () {
		// A missing key reads as 1, so day lighting is the default; any value other than 1 or 2
		// leaves the ambient light and sky untouched.
		isDayOrNight = PlayerPrefs.GetInt ("daynight", 1);
		manager = mset.SkyManager.Get();
		if (isDayOrNight == 1) {
			RenderSettings.ambientLight = new Color(1f, 1f, 0.847f, 1f);
			// The sky blend is skipped when no target sky is assigned, but the ambient colour has
			// already been set.
			if(targetSky1){
				manager.BlendToGlobalSky(targetSky1);
			}
		} else if (isDayOrNight == 2) {
			RenderSettings.ambientLight = new Color(0.215f, 0.215f, 0.215f, 1f);
			if(targetSky2){
				manager.BlendToGlobalSky(targetSky2);
			}
		}
	
	
		// Map spawning happens only in the Airport scene; elsewhere Map stays null and Map7 is
		// left as placed.
		if (Application.loadedLevelName == "Airport") {
			Map = PlayerPrefs.GetString ("LevelNum");
			ActiveMapLevel ();
		}
		
		// GearBox keeps whatever active state the scene gives it unless the saved flag is exactly
		// 1.
		if (PlayerPrefs.GetInt ("gearBox", 0) == 1) 
		{
			GearBox.SetActive(true);
		}
		
	}
	public void ActiveMapLevel ()
	{
		// Each known key except map7 loads a prefab from the 1maps resource path and destroys
		// Map7, so only one map exists; map7 instead activates that scene object. An unknown or
		// empty key spawns nothing and leaves Map7 as it was.
		if (Map == "map1") {
			Instantiate (Resources.Load ("1maps/Jabal", typeof(GameObject)));
			Destroy (Map7);
		} else if (Map == "map2") {
			Instantiate (Resources.Load ("1maps/GTA_Desert2", typeof(GameObject)));
			Destroy (Map7);
		}else if (Map == "map3") {
			Instantiate (Resources.Load ("1maps/Desert", typeof(GameObject)));
			Destroy (Map7);
		}else if(Map == "map4") {
			Instantiate (Resources.Load ("1maps/RoadArchitectSystem1", typeof(GameObject)));
			Destroy (Map7);
		}
		else if(Map == "map5") {
			Instantiate (Resources.Load ("1maps/tafjeer", typeof(GameObject)));
			Destroy (Map7);
		}else if(Map == "map6") {
			Instantiate (Resources.Load ("1maps/tagreez", typeof(GameObject)));
			Destroy (Map7);
		}else if(Map == "map7") {
			Map7.SetActive(true);

		}else if(Map == "map8") {
			Instantiate (Resources.Load ("1maps/mapOld", typeof(GameObject)));
			Destroy (Map7);		
			
		}else if(Map == "map9") {
			Instantiate (Resources.Load ("1maps/Pixelactive_City_FBX", typeof(GameObject)));
			Destroy (Map7);		
			
		}else if(Map == "map10") {
			Instantiate (Resources.Load ("1maps/Track 01", typeof(GameObject)));
			Destroy (Map7);		
		}
		else if(Map == "map11") {
			Instantiate (Resources.Load ("1maps/Highway", typeof(GameObject)));
			Destroy (Map7);		
		}
		
		
		// Runs for every key, releasing assets that are no longer referenced after the swap.
		Resources.UnloadUnusedAssets ();
	}
	public GameObject LoadingS; 
	public GameObject LoadingGarage;
	public void MainMenu(){
		// Shows a loading object only for the matching scene; in any other scene the call does
		// nothing.
		if (Application.loadedLevelName == "Airport") {
			LoadingS.SetActive(true);
		}
		
		if(Application.loadedLevelName == "TestMap")
		{
			LoadingGarage.SetActive(true);
		}
	}
	
	public void Restart()
	{
		// GetInt returns 0 for a missing key, so the reload also happens when the mode was never
		// saved; any other value makes the call do nothing.
		if (PlayerPrefs.GetInt ("MultiOrSingle") == 0) {
			Application.LoadLevel (Application.loadedLevel);
		}
	}
	
	/// <summary>
	/// The one-second wait runs before the panel is shown, and nothing cancels it, so a
	/// Desable_settings call within that second is followed by the panel appearing.
	/// </summary>
	IEnumerator Animations_Settengs() {
	    yield return new WaitForSeconds (1f);
		Settings_Minu.SetActive(true);
	}
	
	public void Desable_settings(){
		// Hiding the panel then runs the cascade again, in whichever direction reverceAnim
		// currently points.
		Settings_Minu.SetActive (false);
		StartCoroutine (Animations_start ());
	}
	
	IEnumerator Animations_garaphics_Settengs() {
		yield return new WaitForSeconds (1f);
		Settings_Minu_graphics.SetActive(true);
	}
	
	
	public void Desable_garaphics_settings(){
		Settings_Minu_graphics.SetActive (false);
		StartCoroutine (Animations_start ());
	}
	
	IEnumerator Animations_start() {
		if (reverceAnim == 0) {
			// Forward cascade: waits of 0.05, 0.1, 0.12, 0.13 and 0.15 seconds start the buttons
			// in turn, so the last one starts about 0.55 seconds after the call.
			yield return new WaitForSeconds (0.05f);
			// Speed is set back to 1 because the reverse pass leaves it at -1.
			RESUME_GAME.animation ["PauseMenu"].speed = 1;
			RESUME_GAME.animation.Play ();
			
			yield return new WaitForSeconds (0.1f);
			RESTART.animation ["PauseMenu"].speed = 1;
			RESTART.animation.Play ();
			
			yield return new WaitForSeconds (0.12f);
			SETTINGS.animation ["PauseMenu"].speed = 1;
			SETTINGS.animation.Play ();
			
			
			yield return new WaitForSeconds (0.13f);
			SETTINGS_garaphucs.animation ["PauseMenu"].speed = 1;
			SETTINGS_garaphucs.animation.Play ();
			
			
			yield return new WaitForSeconds (0.15f);
			MAIN_MENU.animation ["PauseMenu"].speed = 1;
			MAIN_MENU.animation.Play ();
			
			reverceAnim = 1;
		} else if (reverceAnim == 1) {
			
			// A speed of -1 with time set to the clip length plays each clip from its end back to
			// its start. The first button starts at once and the rest follow after 0.05, 0.1, 0.11
			// and 0.12 seconds, about 0.38 seconds in total.
			RESUME_GAME.animation ["PauseMenu"].speed = -1;
			RESUME_GAME.animation ["PauseMenu"].time = RESUME_GAME.animation ["PauseMenu"].length;
			RESUME_GAME.animation.Play ();
			
			
			yield return new WaitForSeconds (0.05f);
			RESTART.animation ["PauseMenu"].speed = -1;
			RESTART.animation ["PauseMenu"].time = RESTART.animation ["PauseMenu"].length;
			RESTART.animation.Play ();
			
			yield return new WaitForSeconds (0.1f);
			SETTINGS.animation ["PauseMenu"].speed = -1;
			SETTINGS.animation ["PauseMenu"].time = SETTINGS.animation ["PauseMenu"].length;
			SETTINGS.animation.Play ();
			
			
			yield return new WaitForSeconds (0.11f);
			SETTINGS_garaphucs.animation ["PauseMenu"].speed = -1;
			SETTINGS_garaphucs.animation ["PauseMenu"].time = SETTINGS_garaphucs.animation ["PauseMenu"].length;
			SETTINGS_garaphucs.animation.Play ();
			
			
			yield return new WaitForSeconds (0.12f);
			MAIN_MENU.animation ["PauseMenu"].speed = -1;
			MAIN_MENU.animation ["PauseMenu"].time = MAIN_MENU.animation ["PauseMenu"].length;
			MAIN_MENU.animation.Play ();
			
			reverceAnim = 0;
		}
	}
	
}
