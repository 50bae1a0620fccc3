/*
 * Turns a GUI texture into a touch button: the first touch beginning on it shows the pressed
 * texture, and that touch ending on it opens a store search URL.
 */
using UnityEngine;

public class storeButton : MonoBehaviour
{
    public GUITexture buttonGUI;
    public Texture textureUp;
    public Texture textureDown;
    public bool touch;
    
    public virtual void Start ()
    {
        touch = false;
        guiTexture.texture = textureUp;
    }
    
    public virtual void Update ()
    {
        if (Input.touchCount > 0) {
            if (buttonGUI.HitTest(Input.GetTouch(0).position)) {
                if (Input.GetTouch(0).phase == TouchPhase.Began) {
                    touch = true;
                    guiTexture.texture = textureDown;
                }
                if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                    // Calling Start clears touch and restores the up texture, so dragging cancels
                    // the press.
                    Start();
                }
                if (Input.GetTouch(0).phase == TouchPhase.Ended && touch) {
                    Application.OpenURL("market://search?q=arpian%203d");
                }
            }
        } else {
            // With no touches the button looks released again, but touch keeps its value.
            guiTexture.texture = textureUp;
        }
    }
}
