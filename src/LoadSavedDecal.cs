/*
 * Applies a saved color and texture to the material of this object's Projector. At start it reads
 * both saved indexes, which default to 1. It passes them to the two change methods, which set the
 * material and write the index back to PlayerPrefs. Values with no matching branch change nothing
 * and are not saved.
 */
using UnityEngine;

public class LoadSavedDecal : MonoBehaviour {

	private Material DecalProjector;
	// Use this for initialization
	void Start () {
		// Both change methods use this material, so it must be set before they run. It also needs
		// a Projector on the same object.
		DecalProjector=gameObject.GetComponent<Projector>().material;
		
	


		
	// The color is applied first, then the texture.
	changeDecalColres(PlayerPrefs.GetInt("changeDecalColres",1));
	changeDecalTexture(PlayerPrefs.GetInt("changeDecalTexture",1));

			
	}

	public void changeDecalColres(int xcolor)
	{
		if(xcolor==1)
		{
			// Index 1 makes the tint fully transparent, while indexes 2–6 use alpha 0.24.
			DecalProjector.color=new Color(1,1,1,0);
			PlayerPrefs.SetInt("changeDecalColres", xcolor);
		}
		
		if(xcolor==2)
		{
			DecalProjector.color=new Color(1,1,1,0.24f);
			PlayerPrefs.SetInt("changeDecalColres", xcolor);
		}
		
		if(xcolor==3)
		{
			DecalProjector.color=new Color(0.5f,0.5f,0.5f,0.24f);
			PlayerPrefs.SetInt("changeDecalColres", xcolor);
		}
		if(xcolor==4)
		{
			DecalProjector.color=new Color(1,0,0,0.24f);
			PlayerPrefs.SetInt("changeDecalColres", xcolor);
		}
		if(xcolor==5)
		{
			DecalProjector.color=new Color(0,0,1,0.24f);
			PlayerPrefs.SetInt("changeDecalColres", xcolor);
		}
		if(xcolor==6)
		{
			DecalProjector.color=new Color(0,1,0,0.24f);
			PlayerPrefs.SetInt("changeDecalColres", xcolor);
		}
	}

	public  void changeDecalTexture(int xTexture)
	{
		if(xTexture==1)
		{
			// Resources.Load with "as Texture" gives null if the asset is missing or is not a
			// texture.
			DecalProjector.mainTexture=Resources.Load("fresnel") as Texture;
			
			PlayerPrefs.SetInt("changeDecalTexture", xTexture);
		}
		else if(xTexture==2)
		{
			
			DecalProjector.mainTexture=Resources.Load("saoudi") as Texture;							
			PlayerPrefs.SetInt("changeDecalTexture", xTexture);
		}
		else if(xTexture==3)
		{
			DecalProjector.mainTexture=Resources.Load("1shanab") as Texture;							
			PlayerPrefs.SetInt("changeDecalTexture", xTexture);
		}
		else if(xTexture==4)
		{
			DecalProjector.mainTexture=Resources.Load("Car-font") as Texture;							
			PlayerPrefs.SetInt("changeDecalTexture", xTexture);
		}
		else if(xTexture==5)
		{
			DecalProjector.mainTexture=Resources.Load("aigle") as Texture;							
			PlayerPrefs.SetInt("changeDecalTexture", xTexture);
		}
		else if(xTexture==6)
		{
			DecalProjector.mainTexture=Resources.Load("apple") as Texture;							
			PlayerPrefs.SetInt("changeDecalTexture", xTexture);
		}
		else if(xTexture==7)
		{
			DecalProjector.mainTexture=Resources.Load("meranda") as Texture;							
			PlayerPrefs.SetInt("changeDecalTexture", xTexture);
		}

		else if(xTexture==8)
		{

			// Only the Destroy call is conditional. Unity defers destruction, so the texture and
			// saved index below are still set in every scene.
			if((Application.loadedLevelName != "Garage camera"))
			Destroy(this);
			DecalProjector.mainTexture=Resources.Load("meranda1") as Texture;							
			PlayerPrefs.SetInt("changeDecalTexture", xTexture);

		}
	}

}
