/*
 * Keeps three graphics-effect slider values and an effect number in PlayerPrefs so they persist
 * between runs. Start copies the saved values into the sliders and the effect label. Each slider
 * callback writes its new value straight back to its key. ApplaySettings reloads the current scene
 * so that code reading those keys at load time sees the new values.
 */
using UnityEngine;
using UnityEngine.UI;

public class QualityManagers : MonoBehaviour
{



	public float Bblooms;
	public float BcolorEffects;
	public float BSSAO;

	public Slider Sblooms;
	public Slider ScolorEffects;
	public Slider SSSAO;

	public int effectNum = 1;
	private int blooms;
	private int colorEffects;
	private int SSAO;
	public Text effectNumText;





	// Use this for initialization
	void Start ()
	{
		Sblooms.value = PlayerPrefs.GetFloat ("blooms", 1);
		ScolorEffects.value = PlayerPrefs.GetFloat ("colorEffects",  1);
		SSSAO.value = PlayerPrefs.GetFloat ("SSAO",  1);
		// Both reads use the same key and default 1, so the field and the label start equal.
		effectNum = PlayerPrefs.GetInt ("effect", 1);
		effectNumText.text = PlayerPrefs.GetInt ("effect", 1).ToString ();


	}
	
	public void BloomFun (float NewBblooms)
	{
		
		Bblooms = NewBblooms;
		PlayerPrefs.SetFloat ("blooms", Bblooms);
	}

	public void colorEffectsFun (float NewBcolorEffects)
	{
		
		BcolorEffects = NewBcolorEffects;
		PlayerPrefs.SetFloat ("colorEffects", BcolorEffects);
	}

	public void SSAOFun (float NewBSSAO)		
	{
		
		BSSAO = NewBSSAO;
		PlayerPrefs.SetFloat ("SSAO", BSSAO);
	}

	public void ApplaySettings ()
	{
		Application.LoadLevel (Application.loadedLevel);
	}



	public void effect_change (int button)
	{
		// Button 0 steps up and button 1 steps down; any other value does nothing.
		if (button == 0) {
			
			
			// Up only works from 1–6, so the value tops out at 7. For example, 7 with button 0
			// stays 7 and nothing is saved.
			if (effectNum >= 1 && effectNum <= 6) {
				effectNum = effectNum + 1;
				effectNumText.text = effectNum.ToString ();
				PlayerPrefs.SetInt ("effect", effectNum);    
			}
		} else if (button == 1) {
			// Down only works from 2–7, so the value bottoms out at 1. A stored value outside 1–7
			// locks both directions.
			if (effectNum >= 2 && effectNum <= 7) {
				effectNum = effectNum - 1;
				effectNumText.text = effectNum.ToString ();
				PlayerPrefs.SetInt ("effect", effectNum);  
			}
			
		}


	}
}
