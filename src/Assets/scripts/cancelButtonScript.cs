/*
 * A cancel button for the overlay shown over the main screen. When a single touch ends on it, it
 * hides the blur, erase and cancel elements and re-enables the easy, number, record and settings
 * button scripts. It resets shared state through numberButtonScript.pressTime.
 */
using UnityEngine;

[System.Serializable]	
public class cancelButtonScript : MonoBehaviour
{
	public Texture texUp;
	public Texture texDown;
	
	public GUITexture textureGUI;
	
	public void Start ()
	{
		guiTexture.texture = texUp;
	}
	
	public void Update ()
	{
		// With zero touches or several touches nothing changes, so the texture keeps its last
		// state.
		if((Input.touchCount > 0) && (Input.touchCount < 2))
		{
			if(textureGUI.HitTest(Input.GetTouch(0).position))
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began || 
					Input.GetTouch(0).phase == TouchPhase.Stationary)
				{
					guiTexture.texture = texDown;
				}
			
				if(Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					guiTexture.texture = texUp;
				}
			
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					// Clears the static press timer shared by all number buttons.
					numberButtonScript.pressTime = 0;
				
					GameObject.Find("menuBlurTexture").guiTexture.enabled = false;
					
					GameObject.Find("EraseButton").guiTexture.enabled = false;
					GameObject.Find("EraseButton").GetComponent<eraseButtonScript>().enabled = false;
					
					guiTexture.texture = texUp;
					guiTexture.enabled = false;
					// Disables this script through the named object, so Update stops running until
					// something enables it again.
					GameObject.Find("CancelButton").GetComponent<cancelButtonScript>().enabled = false;
					
					GameObject.Find("EasyButton").GetComponent<easyButtonScript>().enabled = true;
					
					GameObject.Find("1Button").GetComponent<numberButtonScript>().enabled = true;
					GameObject.Find("2Button").GetComponent<numberButtonScript>().enabled = true;
					GameObject.Find("3Button").GetComponent<numberButtonScript>().enabled = true;
					GameObject.Find("4Button").GetComponent<numberButtonScript>().enabled = true;
					
					GameObject.Find("RecordButton").GetComponent<recordButtonScript>().enabled = true;
					GameObject.Find("SettingsButton").GetComponent<settingsButtonScript>().enabled = true;
				}
			}
	
			else
			{
				// A touch off the button only restores the up texture.
				guiTexture.texture = texUp;
			}
		}
	}
}
