/*
 * Applies colors chosen on a tagged HSV picker to a car material and saves them in PlayerPrefs.
 * Start finds the picker and clears the custom flag, and Update copies the picker's state into
 * active every frame. SetCoustom and SetCoustomSpiculr each replace the picker's listeners, so
 * only the one called last reacts to color changes.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;


public class ColorPickerTester : MonoBehaviour
{
	public HSVPicker picker;

	public Material CarMat;
	int active;
	
	// Use this for initialization
	void Start ()
	{
		picker = GameObject.FindGameObjectWithTag("Ccolor").GetComponent<HSVPicker>();
		PlayerPrefs.SetInt ("IsCoustom", 0);
	}


	void Update()
	{
	active = picker.IsColorePacer;
			}

	public void SetCoustom ()
	{
		// Clearing first keeps repeated calls from stacking duplicate listeners.
		picker.onValueChanged.RemoveAllListeners();
		picker.onValueChanged.AddListener(
            color =>
		{
			// Colors are applied only while the state copied in Update equals 1.
			if(active==1)
			{
			CarMat.mainTexture=null;
				// Mode 0 sets the main color and 1 the specular color; other values still set the
				// custom flag.
				if(picker.ColorORSpecular==0)
				{
			
					CarMat.color=color;
					CarMat.SetFloat("_Shininess",picker.sliderSoicular.value);

			PlayerPrefs.SetFloat("RedC", color.r);
			PlayerPrefs.SetFloat("GreenC", color.g);	
			PlayerPrefs.SetFloat("BlueC", color.b);
			PlayerPrefs.SetFloat("Reflction", picker.sliderSoicular.value);
					 
				}	
					
				else if(picker.ColorORSpecular==1)
			{
			
				CarMat.SetFloat("_Shininess",picker.sliderSoicular.value);
				CarMat.SetColor("_SpecColor",color);
				PlayerPrefs.SetFloat("SRedC", color.r);
			PlayerPrefs.SetFloat("SGreenC", color.g);	
			PlayerPrefs.SetFloat("SBlueC", color.b);
			PlayerPrefs.SetFloat("Reflction", picker.sliderSoicular.value);	
		
				
			}
			
				
			PlayerPrefs.SetInt ("IsCoustom", 1);
			Debug.Log (PlayerPrefs.GetInt ("IsCoustom"));
			
		}
		});
	}

	public void SetCoustomSpiculr ()
	{
		picker = GameObject.FindGameObjectWithTag("Ccolor").GetComponent<HSVPicker>();
		picker.onValueChanged.RemoveAllListeners();
		picker.onValueChanged.AddListener(
			color =>
		{
			CarMat.mainTexture=null;
			CarMat.SetColor("_SpecColor", color);
		});
	}
}
