/*
 * Deactivates its GameObject on Start, because isPay is always 1.
 */
using UnityEngine;

public class carInfo : MonoBehaviour {
	
	
	public string carName;
	public int carPrice;
	int isPay;
	
	
	void Start()
	{
		
		isPay =1;
		
		if(isPay == 1)
		{gameObject.SetActive(false);}
		}
}
