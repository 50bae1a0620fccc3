/*
 * The main sound button. Each frame it picks the male or female default clip from the voice
 * buttons. When a single touch ends over it, it plays every selected, recorded number-button clip,
 * then plays the default clip only when no index marker is shown.
 */
using UnityEngine;

[System.Serializable]	
public class easyButtonScript : MonoBehaviour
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
		// The default clip changes only while no number button is selected; otherwise the last
		// choice stays.
		if(GameObject.Find("MVoiceButton").GetComponent<voiceButtonScript>().buttonActive &&
			!GameObject.Find("1Button").GetComponent<numberButtonScript>().buttonActive &&
			!GameObject.Find("2Button").GetComponent<numberButtonScript>().buttonActive &&
			!GameObject.Find("3Button").GetComponent<numberButtonScript>().buttonActive &&
			!GameObject.Find("4Button").GetComponent<numberButtonScript>().buttonActive)
		{
			easyButtonCurrent = easyButtonDefault;
		}
		
		// This is checked after the male voice, so if both voice buttons are active the female
		// clip wins.
		if(GameObject.Find("FVoiceButton").GetComponent<voiceButtonScript>().buttonActive &&
			!GameObject.Find("1Button").GetComponent<numberButtonScript>().buttonActive &&
			!GameObject.Find("2Button").GetComponent<numberButtonScript>().buttonActive &&
			!GameObject.Find("3Button").GetComponent<numberButtonScript>().buttonActive &&
			!GameObject.Find("4Button").GetComponent<numberButtonScript>().buttonActive)
		{
			easyButtonCurrent = easyButtonDefaultFemale;
		}
		
		// Zero touches or several touches reset the up image, while a lone touch off the button
		// changes nothing.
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
	 				
	 				// Each selected number button that has a recording plays its own AudioSource,
	 				// so several can sound together.
	 				if(GameObject.Find("1Button").GetComponent<numberButtonScript>().buttonActive &&
	 					GameObject.Find("1Button").GetComponent<numberButtonScript>().recorded)
	 				{
	 					GameObject.Find("1Button").audio.Play();
	 				}
	 				
	 				if(GameObject.Find("2Button").GetComponent<numberButtonScript>().buttonActive &&
	 					GameObject.Find("2Button").GetComponent<numberButtonScript>().recorded)
	 				{
	 					GameObject.Find("2Button").audio.Play();
	 				}
	 				
	 				if(GameObject.Find("3Button").GetComponent<numberButtonScript>().buttonActive &&
	 					GameObject.Find("3Button").GetComponent<numberButtonScript>().recorded)
	 				{
	 					GameObject.Find("3Button").audio.Play();
	 				}
	 				
	 				if(GameObject.Find("4Button").GetComponent<numberButtonScript>().buttonActive &&
	 					GameObject.Find("4Button").GetComponent<numberButtonScript>().recorded)
	 				{
	 					GameObject.Find("4Button").audio.Play();
	 				}
	 				
	 				// The default clip plays only when all four index markers are hidden; if
	 				// neither voice check has ever matched, easyButtonCurrent keeps its inspector
	 				// value.
	 				if(!GameObject.Find("1index").guiTexture.enabled &&
	 					!GameObject.Find("2index").guiTexture.enabled &&
	 					!GameObject.Find("3index").guiTexture.enabled &&
	 					!GameObject.Find("4index").guiTexture.enabled)
	 				{
	 					audio.PlayOneShot(easyButtonCurrent);
	 				}
	 			}
	 		}
 		}
 	
 		else
 		{
 			guiTexture.texture = textureUp;
 		}
	}
}
