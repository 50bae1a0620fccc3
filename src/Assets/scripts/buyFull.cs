/*
 * A touch button that swaps between up and down textures and opens a store page when a single
 * touch ends on it.
 */
using UnityEngine;

[System.Serializable]	
public class buyFull : MonoBehaviour
{
	public Texture textureUp;
	public Texture textureDown;
	
	public GUITexture textureGUI;
	
	public void Start ()
	{
		guiTexture.texture = textureUp;
	}
	
	public void Update ()
	{
		if((Input.touchCount > 0) && (Input.touchCount < 2))
		{
			if(textureGUI.HitTest(Input.GetTouch(0).position))
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					guiTexture.texture = textureDown;
	 			}
	 	
	 			if(Input.GetTouch(0).phase == TouchPhase.Moved)
	 			{
	 				// Dragging restores the up texture by reusing Start.
	 				Start();
	 			}
	 	
	 			if(Input.GetTouch(0).phase == TouchPhase.Ended)
	 			{
	 				guiTexture.texture = textureDown;
	 				Application.OpenURL("market://details?id=com.garvivia.easybutton");
	 			}
	 		}
 		}
 	
 		else
 		{
 			// Zero touches or several touches restore the up image, while a lone touch off the
 			// button leaves it as it is.
 			guiTexture.texture = textureUp;
 		}
	}
}
