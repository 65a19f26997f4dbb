/*
 * Sets the two window materials from a numbered preset and saves that preset, so the choice
 * carries over to later scenes.
 */
using UnityEngine;

public class carWindowsColores : MonoBehaviour 
{
	public Material windows1;
	public Material windows2;
	
	
	
	// Use this for initialization
	void Start () 
	{
		// Uses preset 2 when no window colour has been saved.
		changeWindoWColore(PlayerPrefs.GetInt("WindowColor",2));
		
	}
	
	public void changeWindoWColore(int colorx)
	{
			// Only values 1 to 6 do anything: each sets windows1's "_DiffuseColor" and windows2's
			// colour with zero alpha, then saves the index. Any other value changes nothing and
			// saves nothing.
			if(colorx == 1)
			{
				windows1.SetColor("_DiffuseColor",new Color(0,0,0,.9f));
				windows2.color = new Color(0,0,0,0);
				PlayerPrefs.SetInt("WindowColor", colorx);
				
			}
			if(colorx == 2)
			{
				windows1.SetColor("_DiffuseColor",new Color(0.2f,0.2f,0.2f,.7f));
				windows2.color = new Color(.4f,.4f,.4f,0);
				PlayerPrefs.SetInt("WindowColor", colorx);
				
			}
			if(colorx == 3)
			{
				windows1.SetColor("_DiffuseColor",new Color(0.5f,0.5f,0.5f,.9f));
				windows2.color = new Color(.2f,.2f,.2f,0);
				PlayerPrefs.SetInt("WindowColor", colorx);
			}
			if(colorx == 4)
			{
				windows1.SetColor("_DiffuseColor",new Color(.5f,0,0,.9f));
				windows2.color = new Color(.2f,0,0,0);
				PlayerPrefs.SetInt("WindowColor", colorx);
			}
			if(colorx == 5)
			{
				windows1.SetColor("_DiffuseColor",new Color(0,0,.5f,.9f));
				windows2.color = new Color(0,0,.2f,0);
				PlayerPrefs.SetInt("WindowColor", colorx);
			}
			if(colorx == 6)
			{
				windows1.SetColor("_DiffuseColor",new Color(0,.5f,0,.9f));
				windows2.color = new Color(0,.2f,0,0);
				PlayerPrefs.SetInt("WindowColor", colorx);
			}

	}
	
	
	
	
	}
