/*
 * Restores a saved draggable position and lets the user drag the object along it. Two seconds
 * after start, the object's local position is restored from three saved floats, or fixed defaults
 * when none are saved. When the object is clicked and xx is 1 in the "Garage camera" scene, it
 * follows the mouse and saves its local position every frame. If it ends up out of range, it is
 * reset and saved.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Scripts/DragTransform")]
public class DragDrop : MonoBehaviour
{
	public int xx;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(whaitTrans());
	}

	IEnumerator whaitTrans()
	{
		yield return new WaitForSeconds(2);
		transform.localPosition =new Vector3(
			PlayerPrefs.GetFloat("deacalPosx",1.543001f),
			PlayerPrefs.GetFloat("deacalPosy",0.7000f),
			PlayerPrefs.GetFloat("deacalPosz",0.5999997f)
			);
	}

	/// <summary>
	/// Unity runs OnMouseDown as a coroutine here, so the drag loop can span frames. With any xx
	/// other than 1, a click does nothing.
	/// </summary>
	protected IEnumerator OnMouseDown()
	{
		if(xx ==1)
		{
			if(Application.loadedLevelName == "Garage camera")
			{
				// Move object
				Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position);
				// The offset keeps the grabbed point under the cursor instead of snapping the
				// object's origin to it.
				Vector3 offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
				// The range is checked before each move, so a move that crosses the bounds is
				// still applied and saved, and the loop then ends.
				while (Input.GetMouseButton(0) && gameObject.transform.localPosition.y >= 0.5f && gameObject.transform.localPosition.y <= 1.3f && gameObject.transform.localPosition.z  >= -2 && gameObject.transform.localPosition.z <= 2)
				{
					Vector3 curScreenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
					Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offset;
					transform.position = curPosition;
					
					
					PlayerPrefs.SetFloat("deacalPosz",transform.localPosition.z);
					PlayerPrefs.SetFloat("deacalPosx",transform.localPosition.x);
					PlayerPrefs.SetFloat("deacalPosy",transform.localPosition.y);
					
					// Yielding a plain value waits one frame before the mouse is read again.
					yield return 1;
				}
			}

			// A decal left outside the range snaps back to a fixed spot, which is saved.
			if	(gameObject.transform.localPosition.y <= 0.5f || gameObject.transform.localPosition.y >= 1.3f || gameObject.transform.localPosition.z  <= -2 || gameObject.transform.localPosition.z >= 2)
			{
				gameObject.transform.localPosition =new Vector3(1.362619f ,0.60000000f ,  0.0f);
				PlayerPrefs.SetFloat("deacalPosz",transform.localPosition.z);
				PlayerPrefs.SetFloat("deacalPosx",transform.localPosition.x);
				PlayerPrefs.SetFloat("deacalPosy",transform.localPosition.y);
			}
		}
	}
}
