/*
 * Picks a screen resolution and a saved "scall" value from system memory at start, and offers quit
 * and show-loading actions for buttons.
 */
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using System;
using UnityEngine;


using UnityEngine.UI;

public class FPS_Script : MonoBehaviour {
	public GameObject lowDiveces;
	public GameObject Loading;
	public int goo;
	public int Memory;
	public int Cpus ;
	public string device ;
	string deviceName;
	// Use this for initialization
	void Start () {
		

		goo = 1 ;
		setq();
	
	

	}
	
	void setq()
    {
		Memory = SystemInfo.systemMemorySize  ;
		Cpus = SystemInfo.processorCount ;
		device= SystemInfo.deviceModel ;
		deviceName =SystemInfo.deviceName  ;
		Debug.Log(device);

		// Memory is in megabytes: under 750 gives 480x320 with scall 1, 750 to 1549 gives 800x480
		// with scall 3, 1550 to 2023 gives 1280x720 with scall 2, and anything larger gives
		// 1920x1080 with scall 2; for example 1024 lands in the second band.
		if (Memory< 750 )
        {
			Screen.SetResolution(480,320,false);
            PlayerPrefs.SetInt("scall",1);
            goo = 1 ;
			
        }else if (Memory>749&&Memory<1550)
        {PlayerPrefs.SetInt("scall",3);
			Screen.SetResolution(800,480,false);
			goo = 1 ;

		}else if (Memory>1549&&Memory<2024)
        {
            PlayerPrefs.SetInt("scall",2);
			Screen.SetResolution(1280,720,false);
			goo = 1 ;

		}
		else
        {
			Screen.SetResolution(1920,1080,false);
            PlayerPrefs.SetInt("scall",2);
			goo = 1 ;

		}
    }

	public void exit()
    {Application.Quit();}

	public void Continu()
    {Loading.SetActive(true);}

}
