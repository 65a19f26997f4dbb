/*
 * Restyles the player's car from saved PlayerPrefs when the scene starts. It sets the rim texture,
 * then either a preset body texture or a custom body colour with specular colour and shininess.
 * One second later it sets the suspension distance of four tagged wheel colliders. Start drives
 * the whole sequence. The Rim_ methods are public and write their index back to "carRimSave",
 * which the next load reads. EndGame returns to the main menu only once end is true.
 */
using UnityEngine;
using System.Collections;

public class ApplaySettings : MonoBehaviour {
	int carnumbers;
	int carColore;
	
	public Material CarMat;
	public	Texture Red;
	public Texture Whait;
	public Texture Blue;
	public Texture Green;
	public Texture Black;
	public Texture Silver;
	public Texture Yalow;
	public Material Wheels_Color;
	public	Material Rim_Color;
	public	Material SmokeColore;
	int Rims;
	int WheelColor;
	

	
	
 	int IsDeathMatch;
	public int NumOfKills;
	

	Color CoustomColor;
	Color CoustomSpicular;
	
	public int carHelth = 100;
	public bool end;
	
	 int IsCcolor;
	
	
	WheelCollider WheelFR;
	WheelCollider WheelFL;
	WheelCollider WheelRR;
	WheelCollider WheelRL;
	
	float susp;
	float suspR;
	
	void Start () {
		
		// Index for carColorSET: 0 to 5 pick a preset texture, 21 is skipped, and any other value
		// leaves the material as it is.
		carColore = PlayerPrefs.GetInt("carColorSave");
		
		
		
			RimColorSet();
		
			// A nonzero value switches to the saved RGB colour; a missing key reads as 0, which
			// takes the preset path.
			IsCcolor = PlayerPrefs.GetInt("IsCoustom",0);
		
		if(IsCcolor==0)
		{
			if(carColore != 21)
			{carColorSET();}
			
		}
		else
		{
			
			Debug.Log("the clore is set");
			
			   	
			// Missing RedC, GreenC or BlueC keys read as 0, so an unsaved custom colour comes out
			// black.
			CarMat.color = new Color(
				
			PlayerPrefs.GetFloat("RedC"),
			PlayerPrefs.GetFloat("GreenC") ,
			PlayerPrefs.GetFloat("BlueC") );
			
			CarMat.SetColor("_SpecColor", new Color(PlayerPrefs.GetFloat("SRedC", .5f),PlayerPrefs.GetFloat("SGreenC", .5f),PlayerPrefs.GetFloat("SBlueC", .5f) ));
			CarMat.SetFloat("_Shininess" ,PlayerPrefs.GetFloat("Reflction",8));
		}
		
		 IsDeathMatch =  PlayerPrefs.GetInt("GameType",1);
	
			// Suspension is applied one second after Start, so the tagged wheels must exist by
			// then.
			StartCoroutine(WheelsScaleWait());
	
		}
		
		
		
		IEnumerator WheelsScaleWait()
	{
		     yield return new WaitForSeconds(1);
			
			Sussbintions_Parameters_Front();
			Sussbintions_Parameters_Rear();
			
			
		
	}
	
	void Update(){
		
		}
	
	public void EndGame(){
		if(end)
		Application.LoadLevel("MainMenu");
		
	}
	
	
	void RimColorSet()
	{
	
	// Values outside 0 to 6 match no branch and leave the rim material unchanged; each branch
	// saves the same index again.
	Rims = PlayerPrefs.GetInt("carRimSave");
	
		if(Rims == 0)
		{
			Rim_White();
			
		 	
		}
		else if(Rims == 1)
		{
			Rim_Silver();
			
			 
		}
		else if(Rims == 2)
		{
			Rim_Red();
			 
		}
		
		else if(Rims == 3)
		{
			Rim_Blue();
			
			 
		}
		
		else if(Rims == 4)
		{
			Rim_Green();
			 
		}
		
		else if(Rims == 5)
		{
			Rim_Black();
			
			 
		}
		else if(Rims ==6)
		{
			Rim_Yalow();
			
			 
		}
	}
	
		
	
	void carColorSET()
	{
		
		carnumbers = PlayerPrefs.GetInt("MyCarSelected");
		
		if(carColore == 0)
		{
			color_White();
			
			
			
		}
		else if(carColore == 1)
		{
			color_Silver();
			
			
			
		}
		else if(carColore == 2)
		{
			color_Red();
			
			
			 
		}
		
		else if(carColore == 3)
		{
			color_Blue();
			
			
			
		}
		
		else if(carColore == 4)
		{
			color_Green();
			
			
			
		}
		
		else if(carColore == 5)
		{
			color_Black();
			
			
			
		}
	}
	
	void color_White()
	{
		
		
			
		 	 CarMat.mainTexture = Whait;
			 
		 	
		
		 
		
	}
	
	void color_Silver()
	{
		
			 CarMat.mainTexture = Silver;
			 
			
	
		 
		
	}
	void color_Red()
	{
		 
			 CarMat.mainTexture = Red;
			 
			
		 
		
	}
	
	void color_Blue()
	{
		 
			 CarMat.mainTexture = Blue;
			
			 
		 
		
	}
	void color_Green()
	{
		 
			 CarMat.mainTexture = Green;
			 
			
		 
		
	}
	void color_Black()
	{
		 
			 CarMat.mainTexture = Black;
			
			 
		 
		
	}
	
	
	public void Rim_White()
	{
			// Each Rim_ method pairs a texture with its index from 0 to 6 and saves that index.
			Rim_Color.mainTexture =  Whait;
			PlayerPrefs.SetInt("carRimSave" ,0);
			
	}
		
		
	public	void Rim_Silver()
	{
			Rim_Color.mainTexture =Silver;
			PlayerPrefs.SetInt("carRimSave" ,1);
	}
	
	
	public void Rim_Red()
	{
			Rim_Color.mainTexture =Red;
			PlayerPrefs.SetInt("carRimSave" ,2);
	}
	
	public void Rim_Blue()
	{
			Rim_Color.mainTexture =Blue;
			PlayerPrefs.SetInt("carRimSave" ,3);
	}
	
	public void Rim_Green()
	{
			Rim_Color.mainTexture =Green;
			PlayerPrefs.SetInt("carRimSave" ,4);
	}
	
	public void Rim_Black()
	{
			Rim_Color.mainTexture =Black;
			PlayerPrefs.SetInt("carRimSave" ,5);
	}
	
	public void Rim_Yalow()
	{
			Rim_Color.mainTexture =Yalow;
			PlayerPrefs.SetInt("carRimSave" ,6);
	}
	
	
	
	public  void Wheel_scale_Rear()
	{
		}
	public void Wheel_scale_Front()
	{
	}
	
	
	public void Sussbintions_Parameters_Front()
	{
		// Uses 0.5 when no front value is saved; both front wheels get the same distance.
		susp = PlayerPrefs.GetFloat("frontsuss",0.5f);
		
		// FindGameObjectWithTag returns null when no object has the tag, so this throws unless
		// objects tagged FL and FR are present.
		WheelFL = GameObject.FindGameObjectWithTag("FL").GetComponent<WheelCollider>();
		
		WheelFR = GameObject.FindGameObjectWithTag("FR").GetComponent<WheelCollider>();
		
		
	
		WheelFR.suspensionDistance = susp;
		
		WheelFL.suspensionDistance = susp;

	}
	
	
	public void Sussbintions_Parameters_Rear()
	{
		// Mirrors the front method, using the "Rearsuss" key and the RL and RR tags.
		suspR = PlayerPrefs.GetFloat("Rearsuss",0.5f);
		 
		
		 WheelRL = GameObject.FindGameObjectWithTag("RL").GetComponent<WheelCollider>();
		WheelRR = GameObject.FindGameObjectWithTag("RR").GetComponent<WheelCollider>();
		
		
		
		WheelRL.suspensionDistance = suspR;
		
		WheelRR.suspensionDistance = suspR;

	}
	
	
}
