/*
 * Acts as one of a pair of radio buttons, MVoiceButton and FVoiceButton, in the menu opened by
 * settingsButtonScript. Its texture follows buttonActive each frame. A press clears both voice
 * buttons and all four slot selections, and a release selects this voice and closes the menu,
 * restoring every main control.
 */
using System;
using UnityEngine;

[Serializable]
public class voiceButtonScript : MonoBehaviour
{
    public Texture texUp;
    public Texture texDown;
    
    /// <summary>
    /// Stays set after the menu closes, recording which voice was picked; the inspector value sets
    /// the first texture.
    /// </summary>
    public bool buttonActive = false;
    public GUITexture textureGUI;
    
    public virtual void Start()
    {
        if (buttonActive)
        {
            guiTexture.texture = texDown;
        }
        if (!buttonActive)
        {
            guiTexture.texture = texUp;
        }
    }
    
    public virtual void Update()
    {
        if (buttonActive)
        {
            guiTexture.texture = texDown;
        }
        if (!buttonActive)
        {
            guiTexture.texture = texUp;
        }
        if (Input.touchCount > 0 && Input.touchCount < 2)
        {
            if (textureGUI.HitTest(Input.GetTouch(0).position))
            {
                // Clearing both voice flags makes the pressed button show its up texture until
                // release; deselecting the slots means no slot is active when the main screen
                // returns.
                if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    GameObject.Find("MVoiceButton").GetComponent<voiceButtonScript>().buttonActive = false;
                    GameObject.Find("FVoiceButton").GetComponent<voiceButtonScript>().buttonActive = false;
                    GameObject.Find("1Button").GetComponent<numberButtonScript>().buttonActive = false;
                    GameObject.Find("2Button").GetComponent<numberButtonScript>().buttonActive = false;
                    GameObject.Find("3Button").GetComponent<numberButtonScript>().buttonActive = false;
                    GameObject.Find("4Button").GetComponent<numberButtonScript>().buttonActive = false;
                }
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    // Dragging clears the choice, but a later release over the button still
                    // selects it.
                    buttonActive = false;
                }
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    // Closes the menu by hiding and disabling both voice buttons, this one
                    // included, and re-enables the controls that settingsButtonScript disabled.
                    buttonActive = true;
                    GameObject.Find("menuBlurTexture").guiTexture .enabled= false;
                    GameObject.Find("MVoiceButton").guiTexture .enabled= false;
                    GameObject.Find("MVoiceButton").GetComponent<voiceButtonScript>().enabled = false;
                    GameObject.Find("FVoiceButton").guiTexture .enabled= false;
                    GameObject.Find("FVoiceButton").GetComponent<voiceButtonScript>().enabled = false;
                    GameObject.Find("EasyButton").GetComponent<easyButtonScript>().enabled = true;
                    GameObject.Find("1Button").GetComponent<numberButtonScript>().enabled = true;
                    GameObject.Find("2Button").GetComponent<numberButtonScript>().enabled = true;
                    GameObject.Find("3Button").GetComponent<numberButtonScript>().enabled = true;
                    GameObject.Find("4Button").GetComponent<numberButtonScript>().enabled = true;
                    GameObject.Find("RecordButton").GetComponent<recordButtonScript>().enabled = true;
                    GameObject.Find("SettingsButton").GetComponent<settingsButtonScript>().enabled = true;
                }
            }
        }
    }
}
