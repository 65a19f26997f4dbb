/*
 * Draws a texture in the immediate-mode GUI, rotated by angle degrees about its center, in edit
 * mode as well as play mode; UpdateSettings recomputes the rectangle and pivot and advances the
 * angle.
 */
using UnityEngine;

[ExecuteInEditMode()]

public class RotatableGuiItem : MonoBehaviour 
{
	public  Texture2D texture;
	public  float angle;
	#region Hide in inspector
	private Vector2 pos = new Vector2(0.0f, 0.0f);
	public Vector2 size = new Vector2(128.0f, 128.0f);
	private Rect rect;
	private Vector2 pivot;	
	#endregion
	
	void  Start ()
	{
		UpdateSettings();
	}
	
	void  UpdateSettings()
	{
		pos = new Vector2(723,310);
		// With the default 128x128 size the rect spans 659–787 by 246–374, so the pivot is the
		// same point as pos.
		rect = new Rect(pos.x - (size.x * 0.5f), pos.y - (size.y * 0.5f), size.x, size.y);
		pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
		// Advances once per call, so in a build it runs only from Start, while in the editor it
		// runs on every OnGUI pass and the drawing keeps spinning.
		angle = (angle + Time.deltaTime) +1;
	}
	
	void OnGUI()
	{
		if (Application.isEditor)
		{
			UpdateSettings();
		}
		
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		
		// rotate the drawing around the pivot
		GUIUtility.RotateAroundPivot(angle, pivot);
		GUI.DrawTexture(rect, texture);
		
		// restore matrix before returning
		GUI.matrix = svMat; 
	}
}
