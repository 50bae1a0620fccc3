/*
 * Starts and stops microphone capture for the selected slot. It sits beside numberButtonScript,
 * which enables it only while that slot is selected. Each frame it reads the record button's rec
 * flag to decide whether a tap on textureGUI begins or ends capture. Starting disables the slot
 * buttons and other controls, and stopping re-enables them.
 */
using System;
using UnityEngine;

[Serializable]
public class recordingScript : MonoBehaviour
{
    /// <summary>
    /// Set to 1 when rec is true and 2 when it is false; it is recomputed every frame, so its
    /// stored value matters only within Update.
    /// </summary>
    public int index = 0;
    public GUITexture textureGUI;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (GameObject.Find("RecordButton").GetComponent<recordButtonScript>().rec)
        {
            index = 1;
        }
        if (!GameObject.Find("RecordButton").GetComponent<recordButtonScript>().rec)
        {
            index = 2;
        }
        // Handles a single-touch release on textureGUI while rec is set.
        if (index == 1 && Input.touchCount > 0 && Input.touchCount < 2)
        {
            if (textureGUI.HitTest(Input.GetTouch(0).position) && Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // Closes any erase dialog and locks the other controls, leaving only the record
                // button active, which is forced into recording.
                GameObject.Find("menuBlurTexture").guiTexture .enabled= false;
                GameObject.Find("EraseButton").guiTexture .enabled= false;
                GameObject.Find("EraseButton").GetComponent<eraseButtonScript>().enabled = false;
                GameObject.Find("CancelButton").guiTexture .enabled= false;
                GameObject.Find("CancelButton").GetComponent<cancelButtonScript>().enabled = false;
                GameObject.Find("EasyButton").GetComponent<easyButtonScript>().enabled = false;
                GameObject.Find("1Button").GetComponent<numberButtonScript>().enabled = false;
                GameObject.Find("2Button").GetComponent<numberButtonScript>().enabled = false;
                GameObject.Find("3Button").GetComponent<numberButtonScript>().enabled = false;
                GameObject.Find("4Button").GetComponent<numberButtonScript>().enabled = false;
                GameObject.Find("RecordButton").GetComponent<recordButtonScript>().enabled = true;
                GameObject.Find("RecordButton").GetComponent<recordButtonScript>().rec = true;
                GameObject.Find("SettingsButton").GetComponent<settingsButtonScript>().enabled = false;
                // Records into this object's AudioSource clip from the device named Built-in
                // Microphone, looping over a 30-second buffer at 44100 Hz, so the clip holds at
                // most the last 30 seconds.
                audio.clip = Microphone.Start("Built-in Microphone", true, 30, 44100);
            }
        }
        // A release while rec is false unlocks the controls the start branch disabled, except the
        // erase and cancel dialog, and stops the same device.
        if (index == 2 && Input.touchCount > 0 && Input.touchCount < 2)
        {
            if (textureGUI.HitTest(Input.GetTouch(0).position) && Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                GameObject.Find("EasyButton").GetComponent<easyButtonScript>().enabled = true;
                GameObject.Find("1Button").GetComponent<numberButtonScript>().enabled = true;
                GameObject.Find("2Button").GetComponent<numberButtonScript>().enabled = true;
                GameObject.Find("3Button").GetComponent<numberButtonScript>().enabled = true;
                GameObject.Find("4Button").GetComponent<numberButtonScript>().enabled = true;
                GameObject.Find("SettingsButton").GetComponent<settingsButtonScript>().enabled = true;
                Microphone.End("Built-in Microphone");
            }
        }
    }
}
