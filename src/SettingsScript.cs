/*
 * Sets its GUI texture to English or Arabic art from the saved Lang preference, choosing Info or
 * settings art by the object's name. A click plays its animation and sound, then after half a
 * second shows SettingMenu and hides colores.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SettingsScript : MonoBehaviour
{
 
    #region properties
 
    //---UI panels---//
    public GameObject SettingMenu;
    public GameObject colores;
    public Texture2D InfoAR;
    public Texture2D InfoEN;
    public Texture2D SettingAR;
    public Texture2D SettingEN;
    //---end UI panels---//
 
    public int Lang;
    #endregion
   
 
    // Use this for initialization
    void Start()
    {
		Lang =PlayerPrefs.GetInt("Lang");
		// WaitForSeconds counts scaled time, so if timeScale were left at 0 the delayed menu
		// switch in wait would never run.
		Time.timeScale =1; 
		if (gameObject.name == "Info")
		{
		    // Lang 0, which is also the value when the preference is unset, picks the EN texture
		    // and 1 picks AR; any other value keeps the current texture.
		    if (Lang == 0)
		    {
		        gameObject.guiTexture.texture = InfoEN;
		    }
		    else if(Lang == 1)
		    {
		        gameObject.guiTexture.texture = InfoAR;
		    }
		    
		}
		else if (gameObject.name == "Sttings")
		{
		    if (Lang == 0)
		    {
		        gameObject.guiTexture.texture = SettingEN;
		    }
		    else if(Lang == 1)
		    {
		        gameObject.guiTexture.texture = SettingAR;
		    }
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
        
        yield return new WaitForSeconds(0.5f);
        
        SettingMenu.SetActive(true);
        colores.SetActive(false);
    }
}
