/*
 * Cycles through five clips loaded from Resources and plays them on this object's AudioSource,
 * driven by UI next and back buttons. Each button method starts a coroutine that disables both
 * buttons, waits, swaps and plays the clip, then re-enables them. The public index i is the shared
 * position in the list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChangeMusic : MonoBehaviour {

	private string[] musicName;

	public Button NextB;    //next and back buttons
	public Button BackB;
	          
	public Text nameText;       //name text
	public int i;

	void Start ()
	{
		// The paths are filled in here, so the buttons must not be used before Start has run.
		musicName = new string[] {"Music/Music1", "Music/Music2", "Music/Music3", "Music/Music4", "Music/Music5" };
	}

	public void nextcar()                                   
	{
		StartCoroutine(MusicNextButton());
	}
	IEnumerator MusicNextButton()
    {
        // Only advances while below the last entry. At the end i becomes -1 and the clip is not
        // changed: with five names, i=4 then next gives -1, and the following next loads index 0.
        if (i < musicName.Length - 1)
        {
		Debug.Log ("Name: " + musicName [i + 1]);
		NextB.interactable = false;
		BackB.interactable = false;
		yield return new WaitForSeconds (0.5f);
        Resources.UnloadUnusedAssets();                    
		GetComponent<AudioSource> ().clip = Resources.Load (musicName [i + 1]) as AudioClip;         
		GetComponent<AudioSource> ().Play ();              
		i++;
		yield return new WaitForSeconds (0.1f);
		NextB.interactable = true;
		BackB.interactable = true;
        }else
        {
            i = -1;
        }
    }
    public void backcar()
    {
        StartCoroutine(MusicBackButton());
    }
    IEnumerator MusicBackButton()
    {
        if (i > 0)
        {
        NextB.interactable = false;
        BackB.interactable = false;
        yield return new WaitForSeconds (0.5f);
	  
		Resources.UnloadUnusedAssets();
		GetComponent<AudioSource> ().clip = Resources.Load (musicName [i-1]) as AudioClip;      
		GetComponent<AudioSource> ().Play ();              
		i--;
		yield return new WaitForSeconds (0.2f);
		NextB.interactable = true;
		BackB.interactable = true;
        }else
        {
            i = 0;
        }
    } 


	void Update ()
	{
	}
}
