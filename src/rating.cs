/*
 * Picks its GUI texture from the saved Lang preference and, on click, plays its animation and
 * sound, then opens a store page after one second.
 */
using UnityEngine;
using System.Collections;

public class rating : MonoBehaviour
{
 
	public Texture2D RateAR;
    public Texture2D RateEN;
	public int Lang;
 

    
    void Start()
    {
		
		Lang =PlayerPrefs.GetInt("Lang");
		 
	    // RateEN for 0, which is also the unset value, and RateAR for 1; other values keep the
	    // current texture.
	    if (Lang == 0)
		{
		    gameObject.guiTexture.texture = RateEN;
		}
		else if(Lang == 1)
		{
		    gameObject.guiTexture.texture = RateAR;
		}
		
    }
    
    void OnMouseDown()
    {
        animation.Play();
        audio.Play();
        StartCoroutine(wait());
    }
    
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        Application.OpenURL("market://details?id=com.example.DriftPark3D");
    }
}
