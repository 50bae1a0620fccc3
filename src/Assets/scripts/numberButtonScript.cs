/*
 * Drives one of four numbered slot buttons that exclude each other: a tap selects this slot and
 * deselects the other three, and a long hold on a selected, recorded slot opens an erase dialog.
 * Each frame it passes the selection on to the recordingScript on the same object and to an
 * indicator object named after its index. It also picks coloured or grey textures from the
 * recorded flag, which recordButtonScript sets. The hold counter is static, so all four buttons
 * share it.
 */
using System;
using UnityEngine;

[Serializable]
public class numberButtonScript : MonoBehaviour
{
    /// <summary>
    /// The coloured pair is used once the slot is recorded; the grey pair below is used while the
    /// slot is still empty.
    /// </summary>
    public Texture textureUp;
    public Texture textureDown;
    public Texture textureGreyUp;
    public Texture textureGreyDown;
    public GUITexture textureGUI;
    
    /// <summary>
    /// This is the pair actually shown, copied each frame from the coloured or grey pair according
    /// to recorded.
    /// </summary>
    public Texture texUp;
    public Texture texDown;
    
    /// <summary>
    /// Expected to be 1 to 4; it selects which indicator object, 1index through 4index, this button
    /// shows or hides.
    /// </summary>
    public int indexButton = 0;
    public bool buttonActive = false;
    public bool recorded = false;
    
    public AudioClip audioEmpty;
    
    [NonSerialized]
    public static float pressTime = 0;
    
    public virtual void Start()
    {
        // Every button starts deselected, whatever its inspector value.
        buttonActive = false;
        if (recorded)
        {
            texUp = textureUp;
            texDown = textureDown;
        }
        if (!recorded)
        {
            texUp = textureGreyUp;
            texDown = textureGreyDown;
        }
        guiTexture.texture = texUp;
    }
    
    public virtual void Update()
    {
        if (buttonActive)
        {
            // The recording script on this object runs only while this slot is selected.
            GetComponent<recordingScript>().enabled = true;
            guiTexture.texture = texDown;
            // Shows this slot's indicator only if the slot is recorded; the recorded flag is read
            // through the named object rather than through this instance.
            if (indexButton == 1 && GameObject.Find("1Button").GetComponent<numberButtonScript>().recorded)
            {
                GameObject.Find("1index").guiTexture .enabled= true;
            }
            if (indexButton == 2 && GameObject.Find("2Button").GetComponent<numberButtonScript>().recorded)
            {
                GameObject.Find("2index").guiTexture .enabled= true;
            }
            if (indexButton == 3 && GameObject.Find("3Button").GetComponent<numberButtonScript>().recorded)
            {
                GameObject.Find("3index").guiTexture .enabled= true;
            }
            if (indexButton == 4 && GameObject.Find("4Button").GetComponent<numberButtonScript>().recorded)
            {
                GameObject.Find("4index").guiTexture .enabled= true;
            }
        }
        if (!buttonActive)
        {
            GetComponent<recordingScript>().enabled = false;
            guiTexture.texture = texUp;
            // Hides this button's own indicator, and also hides the indicator of any other slot
            // whose button is not recorded.
            if (indexButton == 1 || !GameObject.Find("1Button").GetComponent<numberButtonScript>().recorded)
            {
                GameObject.Find("1index").guiTexture .enabled= false;
            }
            if (indexButton == 2 || !GameObject.Find("2Button").GetComponent<numberButtonScript>().recorded)
            {
                GameObject.Find("2index").guiTexture .enabled= false;
            }
            if (indexButton == 3 || !GameObject.Find("3Button").GetComponent<numberButtonScript>().recorded)
            {
                GameObject.Find("3index").guiTexture .enabled= false;
            }
            if (indexButton == 4 || !GameObject.Find("4Button").GetComponent<numberButtonScript>().recorded)
            {
                GameObject.Find("4index").guiTexture .enabled= false;
            }
        }
        // The texture was already assigned above, so these pairs are refreshed after it, and a
        // change of recorded shows up on the next frame.
        if (recorded)
        {
            texUp = textureUp;
            texDown = textureDown;
        }
        if (!recorded)
        {
            texUp = textureGreyUp;
            texDown = textureGreyDown;
        }
        // Long press: more than 30 frames of stationary touch (the 31st, for example) while this
        // slot is selected and recorded opens the erase dialog. It also disables the main buttons,
        // including all four slot scripts, so input reaches only the dialog.
        if (buttonActive && recorded && pressTime > 30)
        {
            pressTime = 0;
            GameObject.Find("menuBlurTexture").guiTexture .enabled= true;
            GameObject.Find("EraseButton").guiTexture .enabled= true;
            GameObject.Find("EraseButton").GetComponent<eraseButtonScript>().enabled = true;
            GameObject.Find("CancelButton").guiTexture .enabled= true;
            GameObject.Find("CancelButton").GetComponent<cancelButtonScript>().enabled = true;
            GameObject.Find("EasyButton").GetComponent<easyButtonScript>().enabled = false;
            GameObject.Find("1Button").GetComponent<numberButtonScript>().enabled = false;
            GameObject.Find("2Button").GetComponent<numberButtonScript>().enabled = false;
            GameObject.Find("3Button").GetComponent<numberButtonScript>().enabled = false;
            GameObject.Find("4Button").GetComponent<numberButtonScript>().enabled = false;
            GameObject.Find("RecordButton").GetComponent<recordButtonScript>().enabled = false;
            GameObject.Find("SettingsButton").GetComponent<settingsButtonScript>().enabled = false;
        }
        // Reacts only when exactly one finger is down.
        if (Input.touchCount > 0 && Input.touchCount < 2)
        {
            if (textureGUI.HitTest(Input.GetTouch(0).position))
            {
                // Starting a press on an unselected slot clears the shared counter and deselects
                // all four slots, this one included, until the touch ends.
                if (!buttonActive && Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    pressTime = 0;
                    GameObject.Find("1Button").GetComponent<numberButtonScript>().buttonActive = false;
                    GameObject.Find("2Button").GetComponent<numberButtonScript>().buttonActive = false;
                    GameObject.Find("3Button").GetComponent<numberButtonScript>().buttonActive = false;
                    GameObject.Find("4Button").GetComponent<numberButtonScript>().buttonActive = false;
                }
                // Adds one for each frame the finger stays still over this button, on any of the
                // four buttons.
                if (Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    pressTime += 1;
                }
                // Release selects this slot and switches the record button back to its
                // not-recording state; an empty slot plays audioEmpty as feedback.
                if (!buttonActive && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    buttonActive = true;
                    GameObject.Find("RecordButton").GetComponent<recordButtonScript>().rec = false;
                    if (!recorded)
                    {
                        audio.PlayOneShot(audioEmpty);
                    }
                }
            }
        }
    }
}
