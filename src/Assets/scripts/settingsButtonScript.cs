/*
 * Opens the voice selection menu from the main screen. It gives press feedback on its texture. On
 * release it shows the blurred overlay and both voice buttons and disables every main control,
 * itself included; voiceButtonScript undoes this when a voice is picked.
 */
using System;
using UnityEngine;

[Serializable]
public class settingsButtonScript : MonoBehaviour
{
    public Texture texUp;
    public Texture texDown;
    public GUITexture textureGUI;
    
    public virtual void Start()
    {
        guiTexture.texture = texUp;
    }
    
    public virtual void Update()
    {
        // Requires exactly one touch; a touch elsewhere on screen restores the up texture.
        if (Input.touchCount > 0 && Input.touchCount < 2)
        {
            if (textureGUI.HitTest(Input.GetTouch(0).position))
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    guiTexture.texture = texDown;
                }
                // Sliding the finger shows the up texture, but a release over the button still
                // opens the menu.
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    guiTexture.texture = texUp;
                }
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    GameObject.Find("menuBlurTexture").guiTexture .enabled= true;
                    GameObject.Find("MVoiceButton").guiTexture .enabled= true;
                    GameObject.Find("MVoiceButton").GetComponent<voiceButtonScript>().enabled = true;
                    GameObject.Find("FVoiceButton").guiTexture .enabled= true;
                    GameObject.Find("FVoiceButton").GetComponent<voiceButtonScript>().enabled = true;
                    GameObject.Find("EasyButton").GetComponent<easyButtonScript>().enabled = false;
                    GameObject.Find("1Button").GetComponent<numberButtonScript>().enabled = false;
                    GameObject.Find("2Button").GetComponent<numberButtonScript>().enabled = false;
                    GameObject.Find("3Button").GetComponent<numberButtonScript>().enabled = false;
                    GameObject.Find("4Button").GetComponent<numberButtonScript>().enabled = false;
                    GameObject.Find("RecordButton").GetComponent<recordButtonScript>().enabled = false;
                    // Disabling itself stops this Update until a voice button re-enables it.
                    GameObject.Find("SettingsButton").GetComponent<settingsButtonScript>().enabled = false;
                }
            }
            else
            {
                guiTexture.texture = texUp;
            }
        }
    }
}
