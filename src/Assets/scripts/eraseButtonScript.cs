/*
 * An erase button for the overlay. When a single touch ends on it, it deletes the recording of
 * every number button that is both selected and recorded. It then closes the overlay like the
 * cancel button, hiding the blur, erase and cancel elements and re-enabling the easy, number,
 * record and settings scripts.
 */
using UnityEngine;

[System.Serializable]	
public class eraseButtonScript : MonoBehaviour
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
		// Zero touches or several touches leave the texture unchanged.
		if((Input.touchCount > 0) && (Input.touchCount < 2))
		{
			if(textureGUI.HitTest(Input.GetTouch(0).position))
			{
				// Holding keeps the down image, any movement shows the up image, and a release
				// still acts even after a move.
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
					// Clearing both flags deselects the button, while buttons with no recording
					// keep their selection here.
					if(GameObject.Find("1Button").GetComponent<numberButtonScript>().buttonActive &&
						GameObject.Find("1Button").GetComponent<numberButtonScript>().recorded)
					{
						GameObject.Find("1Button").GetComponent<numberButtonScript>().recorded = false;
						GameObject.Find("1Button").GetComponent<numberButtonScript>().buttonActive = false;
					}
				
					if(GameObject.Find("2Button").GetComponent<numberButtonScript>().buttonActive &&
						GameObject.Find("2Button").GetComponent<numberButtonScript>().recorded)
					{
						GameObject.Find("2Button").GetComponent<numberButtonScript>().recorded = false;
						GameObject.Find("2Button").GetComponent<numberButtonScript>().buttonActive = false;
					}
				
					if(GameObject.Find("3Button").GetComponent<numberButtonScript>().buttonActive &&
						GameObject.Find("3Button").GetComponent<numberButtonScript>().recorded)
					{
						GameObject.Find("3Button").GetComponent<numberButtonScript>().recorded = false;
						GameObject.Find("3Button").GetComponent<numberButtonScript>().buttonActive = false;
					}
			
					if(GameObject.Find("4Button").GetComponent<numberButtonScript>().buttonActive &&
						GameObject.Find("4Button").GetComponent<numberButtonScript>().recorded)
					{
						GameObject.Find("4Button").GetComponent<numberButtonScript>().recorded = false;
						GameObject.Find("4Button").GetComponent<numberButtonScript>().buttonActive = false;
					}
				
					// Resets the shared static press timer before the number buttons are
					// re-enabled.
					numberButtonScript.pressTime = 0;
				
					GameObject.Find("menuBlurTexture").guiTexture.enabled = false;
					
					GameObject.Find("EraseButton").guiTexture.enabled = false;
					// Disabling itself stops this Update, and the overlay buttons stay off until
					// other code enables them.
					GameObject.Find("EraseButton").GetComponent<eraseButtonScript>().enabled = false;
					
					// Unlike the cancel path, this also hides and disables the cancel button.
					GameObject.Find("CancelButton").guiTexture.enabled = false;
					GameObject.Find("CancelButton").GetComponent<cancelButtonScript>().enabled = false;
					
					// Control returns to the main buttons in the same frame.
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
				// A lone touch off the button restores the up image.
				guiTexture.texture = texUp;
			}
		}
	}
}
