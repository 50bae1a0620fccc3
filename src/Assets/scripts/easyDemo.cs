/*
 * A demo sound button: each frame it picks the male or female default clip from the voice buttons,
 * and it plays that clip when a single touch ends on the button.
 */
using UnityEngine;

[System.Serializable]	
public class easyDemo : MonoBehaviour
{
	public Texture textureUp;
	public Texture textureDown;
	
	public GUITexture textureGUI;
	
	public AudioClip easyButtonDefault;
	public AudioClip easyButtonDefaultFemale;
	public AudioClip easyButtonCurrent;
	
	public void Start ()
	{
		guiTexture.texture = textureUp;
	}
	
	public void Update ()
	{
		if(GameObject.Find("MVoiceButton").GetComponent<voiceButtonScript>().buttonActive)
		{
			easyButtonCurrent = easyButtonDefault;
		}
		
		// This is checked second, so the female clip wins if both voice buttons are active.
		if(GameObject.Find("FVoiceButton").GetComponent<voiceButtonScript>().buttonActive)
		{
			easyButtonCurrent = easyButtonDefaultFemale;
		}
		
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
	 				// Dragging resets the texture through Start.
	 				Start();
	 			}
	 	
	 			if(Input.GetTouch(0).phase == TouchPhase.Ended)
	 			{
	 				guiTexture.texture = textureDown;
	 				
	 				audio.PlayOneShot(easyButtonCurrent);
	 			}
	 		}
 		}
 	
 		else
 		{
 			// Zero touches or several touches reset the up image.
 			guiTexture.texture = textureUp;
 		}
	}
}
