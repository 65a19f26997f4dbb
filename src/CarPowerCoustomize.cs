/*
 * Loads the car's performance settings from PlayerPrefs into UI labels and sliders at start, and
 * lets buttons step or toggle them, writing each change back to the same key. Motor power, drive
 * layout, tyre popping and gearbox live in int fields that mirror their prefs, while the slider
 * values are read one second after Start by WaitCarSliders. Three preset methods overwrite several
 * values at once and keep the fields, labels and prefs in step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CarPowerCoustomize : MonoBehaviour {
	/// <summary>
	/// Motor power, kept between 5 and 76 by PowerUps and saved under "MotorPwoer", with 8 read
	/// back when the key is unset.
	/// </summary>
	private int pwoer = 5; 
	/// <summary>
	/// Drive layout index 0, 1 or 2, each shown with its own fixed label and saved under
	/// "MotorWheels".
	/// </summary>
	private int Wheels4X4Num;
	
	public Text MotorPowerText;
	public Text Wheels4X4Text;
	public Text WheelsPOPstate;
	public Text GearTypeText;
	public Slider DriftPower;
	
	public Slider FrontWheelSuspentions;
	public Slider RearWheelSuspentions;
	public Slider wheelsHafartal;
	
	public GameObject LoadTestMap;

	void Start () 
	{	
		pwoer = PlayerPrefs.GetInt("MotorPwoer",8);
		MotorPowerText.text = pwoer.ToString();
		// wheels sliders
		StartCoroutine(WaitCarSliders());
		// wheels sliders
		// 4X4 wheels
		Wheels4X4Num = PlayerPrefs.GetInt("MotorWheels",2);
		if (Wheels4X4Num == 0)
		{
		Wheels4X4Text.text = "ﻲﻣﺎﻣﺍ";
		}
		if (Wheels4X4Num == 1)
		{
		Wheels4X4Text.text = "ﻲﻔﻠﺧ";
		}
		if (Wheels4X4Num == 2)
		{
		Wheels4X4Text.text = "ﻲﻋﺎﺑﺭ";
		}
		// 4X4 wheels
		// tirespop
		TirePOP = PlayerPrefs.GetInt ("tirepop",0);
		if(TirePOP == 0)
		{
			WheelsPOPstate.text = "ﻞﻌﻔﻣ ﺕﻼﺠﻌﻟﺍ ﺮﻴﺠﻔﺗ";
		}
		else
		{
			WheelsPOPstate.text = "ﻞﻄﻌﻣ ﺕﻼﺠﻌﻟﺍ ﺮﻴﺠﻔﺗ";
		}
		GearType = PlayerPrefs.GetInt ("gearBox",0);
		if(GearType == 0)
		{
			GearTypeText.text = "ﻚﻴﺗﺎﻣﻮﺗﻭﺍ ﺮﻴﻗ";
		}
		else
		{
			GearTypeText.text = "ﻱﺩﺎﻋ ﺮﻴﻗ";
		}
		// tirespop
	}
	
	IEnumerator WaitCarSliders() {
		// Reads the slider prefs that Animation_Garage writes, with defaults when a key is unset;
		// setting a slider's value also invokes its onValueChanged listeners.
		yield return new WaitForSeconds(1f);
		FrontWheelSuspentions.value = PlayerPrefs.GetFloat ("frontsuss",0.5f);
		RearWheelSuspentions.value = PlayerPrefs.GetFloat ("Rearsuss",0.5f);
		wheelsHafartal.value = PlayerPrefs.GetFloat ("wheelsHafartal",0f);
		DriftPower.value = PlayerPrefs.GetFloat ("frontSidewaysGrip",0.85f);
	}
	private int TirePOP;
	private int GearType;
	public void WheelsPoP()
	{
		// Any value other than 1 counts as off, so the first toggle from an unset pref saves 1.
		if(TirePOP == 1)
		{
			PlayerPrefs.SetInt ("tirepop", 0);
			WheelsPOPstate.text = "ﻞﻌﻔﻣ ﺕﻼﺠﻌﻟﺍ ﺮﻴﺠﻔﺗ";
			TirePOP = 0;
		}
		else
		{
			PlayerPrefs.SetInt ("tirepop", 1);
			WheelsPOPstate.text = "ﻞﻄﻌﻣ ﺕﻼﺠﻌﻟﺍ ﺮﻴﺠﻔﺗ";
			TirePOP = 1;
		}
	}
	public void CarGear()
	{
		if(GearType == 1)
		{
			PlayerPrefs.SetInt ("gearBox", 0);
			GearTypeText.text = "ﻚﻴﺗﺎﻣﻮﺗﻭﺍ ﺮﻴﻗ";
			GearType = 0;
		}
		else
		{
			PlayerPrefs.SetInt ("gearBox", 1);
			GearTypeText.text = "ﻱﺩﺎﻋ ﺮﻴﻗ";
			GearType = 1;
		}
	}
	public void PowerUps (int button)
	{
		if (button == 0)
		{
			// Button 0 increments only from 5 to 75, so power tops out at 76, and button 1
			// decrements only from 6 to 76, so the floor is 5; at 76, button 0 does nothing, and
			// other button codes are ignored.
			if(pwoer >= 5 && pwoer <= 75)
			{
				pwoer++;
				MotorPowerText.text = pwoer.ToString();
				PlayerPrefs.SetInt ("MotorPwoer",pwoer);
			}
		} 
		else if(button == 1)
		{
			if(pwoer >= 6 && pwoer <= 76)
			{
				pwoer--;
				MotorPowerText.text = pwoer.ToString();
				PlayerPrefs.SetInt ("MotorPwoer",pwoer);
			}
		}
	}
	public void Wheels4X4 (int button)
	{
		if (button == 0)
		{
			// Incrementing is allowed from 0 or 1, giving at most 2, and decrementing from 1 to 3,
			// giving at least 0; the label is then chosen from the new index.
			if(Wheels4X4Num >= 0 && Wheels4X4Num <= 1)
			{
				Wheels4X4Num++;
				if (Wheels4X4Num == 0)
				{
				Wheels4X4Text.text = "ﻲﻣﺎﻣﺍ";
				}
				if (Wheels4X4Num == 1)
				{
				Wheels4X4Text.text = "ﻲﻔﻠﺧ";
				}
				if (Wheels4X4Num == 2)
				{
				Wheels4X4Text.text = "ﻲﻋﺎﺑﺭ";
				}
				PlayerPrefs.SetInt ("MotorWheels",Wheels4X4Num);
			}
		} 
		else if(button == 1)
		{
			if(Wheels4X4Num >= 1 && Wheels4X4Num <= 3)
			{
				Wheels4X4Num--;
				if (Wheels4X4Num == 0)
				{
				Wheels4X4Text.text = "ﻲﻣﺎﻣﺍ";
				}
				if (Wheels4X4Num == 1)
				{
				Wheels4X4Text.text = "ﻲﻔﻠﺧ";
				}
				if (Wheels4X4Num == 2)
				{
				Wheels4X4Text.text = "ﻲﻋﺎﺑﺭ";
				}
				PlayerPrefs.SetInt ("MotorWheels",Wheels4X4Num);
			}
		}
	}
	/// <summary>
	/// This preset skips camber and the tyre and gearbox flags. Motor power and drive layout set
	/// the fields, text and prefs, so the step buttons go on from the preset values.
	/// </summary>
	public void Normal_Mode()
	{
	PlayerPrefs.SetInt ("MotorWheels",2);
	Wheels4X4Num = 2;
	Wheels4X4Text.text = "ﻲﻋﺎﺑﺭ";
	MotorPowerText.text = "8";
	PlayerPrefs.SetInt ("MotorPwoer",8);
	pwoer = 8;
	FrontWheelSuspentions.value =0.5f;
	PlayerPrefs.SetFloat ("frontsuss",0.5f);
	RearWheelSuspentions.value = 0.5f;
	PlayerPrefs.SetFloat ("Rearsuss",0.5f);
	
	DriftPower.value = 0.85f;
	PlayerPrefs.SetFloat ("frontSidewaysGrip",0.85f);
	}
	/// <summary>
	/// Like Normal_Mode but with power 15, suspension 0.4 and grip 0.3; SuperSpeed_Mode below uses
	/// power 18, suspension 0.5 and grip 0.3.
	/// </summary>
	public void Speed_Mode()
	{
	PlayerPrefs.SetInt ("MotorWheels",2);
	Wheels4X4Num = 2;
	Wheels4X4Text.text = "ﻲﻋﺎﺑﺭ";
	MotorPowerText.text = "15";
	PlayerPrefs.SetInt ("MotorPwoer",15);
	pwoer = 15;
	FrontWheelSuspentions.value =0.4f;
	PlayerPrefs.SetFloat ("frontsuss",0.4f);
	RearWheelSuspentions.value = 0.4f;
	PlayerPrefs.SetFloat ("Rearsuss",0.4f);
	
	DriftPower.value = 0.3f;
	PlayerPrefs.SetFloat ("frontSidewaysGrip",0.3f);
	}
	public void SuperSpeed_Mode()
	{
	PlayerPrefs.SetInt ("MotorWheels",2);
	Wheels4X4Num = 2;
	Wheels4X4Text.text = "ﻲﻋﺎﺑﺭ";
	MotorPowerText.text = "18";
	PlayerPrefs.SetInt ("MotorPwoer",18);
	pwoer = 18;
	FrontWheelSuspentions.value =0.5f;
	PlayerPrefs.SetFloat ("frontsuss",0.5f);
	RearWheelSuspentions.value = 0.5f;
	PlayerPrefs.SetFloat ("Rearsuss",0.5f);
	
	DriftPower.value = 0.3f;
	PlayerPrefs.SetFloat ("frontSidewaysGrip",0.3f);
	}
	public void LoadTestMapActive()
	{
	LoadTestMap.SetActive(true);
	}
}
