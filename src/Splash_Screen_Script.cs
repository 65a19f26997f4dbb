/*
 * Plays a full-screen splash movie half a second after start. It then activates Loading if the
 * referenced FPS_Script's goo equals 1, and the Not object otherwise.
 */
using UnityEngine;
using System.Collections;
public class Splash_Screen_Script : MonoBehaviour {

	public GameObject Loading;
    public GameObject Not;
	public FPS_Script ISgood;
	// Use this for initialization
	void Start () {
		StartCoroutine(WaitMovie());

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator WaitMovie(){
	
		yield return new WaitForSeconds(0.5f);
		Handheld.PlayFullScreenMovie ("splash 1.mp4", Color.black, FullScreenMovieControlMode.Hidden);

        // Any goo value other than 1, including 0, takes the Not branch.
        if (ISgood.goo == 1)
        {
            Loading.SetActive(true);
        }
        else
        {
            Not.SetActive(true);

        }


	}
}
