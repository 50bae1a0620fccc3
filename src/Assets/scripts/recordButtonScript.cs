/*
 * Toggles recording for whichever numbered slot is selected and shows a record or stop texture to
 * match. Each frame it copies the four slots' selection flags, derives recName from them, and
 * swaps textures and the RecordingText label according to rec. Taps are ignored while no slot is
 * selected. numberButtonScript and recordingScript also write rec, and recordingScript reads it to
 * start and stop the microphone.
 */
using System;
using UnityEngine;

[Serializable]
public class recordButtonScript : MonoBehaviour
{
    public Texture textureRecUp;
    public Texture textureRecDown;
    public Texture textureStopUp;
    public Texture textureStopDown;
    public Texture texUp;
    public Texture texDown;
    public GUITexture textureGUI;
    
    /// <summary>
    /// True while recording; it selects the stop textures and shows RecordingText.
    /// </summary>
    public bool rec = false;
    
    public string recName = "";
    public bool activeOne = false;
    public bool activeTwo = false;
    public bool activeThree = false;
    public bool activeFour = false;
    
    public virtual void Start()
    {
        texUp = textureRecUp;
    }
    
    public virtual void Update()
    {
        // Read every frame rather than cached, so selections made by other buttons are seen at
        // once.
        activeOne = GameObject.Find("1Button").GetComponent<numberButtonScript>().buttonActive;
        activeTwo = GameObject.Find("2Button").GetComponent<numberButtonScript>().buttonActive;
        activeThree = GameObject.Find("3Button").GetComponent<numberButtonScript>().buttonActive;
        activeFour = GameObject.Find("4Button").GetComponent<numberButtonScript>().buttonActive;
        
        // Later checks overwrite earlier ones: with slots 2 and 4 both active, recName ends as
        // easyButton04. With none active, the previous name is kept.
        if (activeOne)
        {
            recName = "easyButton01";
        }
        if (activeTwo)
        {
            recName = "easyButton02";
        }
        if (activeThree)
        {
            recName = "easyButton03";
        }
        if (activeFour)
        {
            recName = "easyButton04";
        }
        
        // Both branches set the up texture every frame; the touch handling below replaces it with
        // the down texture while the button is pressed.
        if (!rec)
        {
            texUp = textureRecUp;
            texDown = textureRecDown;
            guiTexture.texture = texUp;
            GameObject.Find("RecordingText").guiText .enabled= false;
        }
        
        if (rec)
        {
            texUp = textureStopUp;
            texDown = textureStopDown;
            guiTexture.texture = texUp;
            GameObject.Find("RecordingText").guiText .enabled= true;
        }
        
        // With no slot selected, the button shows no pressed state and cannot toggle.
        if (activeOne || activeTwo || activeThree || activeFour)
        {
            if (Input.touchCount > 0 && Input.touchCount < 2)
            {
                if (textureGUI.HitTest(Input.GetTouch(0).position))
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Stationary)
                    {
                        guiTexture.texture = texDown;
                    }
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        guiTexture.texture = texUp;
                    }
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        // Each release flips between recording and stopped, and both directions
                        // mark the selected slot as recorded.
                        rec = !rec;
                        
                        if (activeOne)
                        {
                            GameObject.Find("1Button").GetComponent<numberButtonScript>().recorded = true;
                        }

                        if (activeTwo)
                        {
                            GameObject.Find("2Button").GetComponent<numberButtonScript>().recorded = true;
                        }

                        if (activeThree)
                        {
                            GameObject.Find("3Button").GetComponent<numberButtonScript>().recorded = true;
                        }

                        if (activeFour)
                        {
                            GameObject.Find("4Button").GetComponent<numberButtonScript>().recorded = true;
                        }
                    }
                }
            }
        }
    }
}
