/*
 * Acts as a clickable 2D button: a left click over this object's collider broadcasts the named
 * method to calledObject.
 */
using UnityEngine;

public class Button_Game : MonoBehaviour {
	
	public string functionToCall;
	public GameObject calledObject; 
	
	void Update ()
	{
		RaycastHit2D ray = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		
		if(ray.collider == collider2D)
		if(Input.GetMouseButtonDown(0))
		{
				
			calledObject.BroadcastMessage(functionToCall);
		}
	}
}
