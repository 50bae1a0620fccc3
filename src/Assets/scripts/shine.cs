/*
 * Pulses the colour of a GUITexture. Each frame the RGB channels rise by speed until all three
 * reach 1; then eclipseHere is set and they fall by speed on every later frame. crown controls
 * when this runs: plain objects always animate, and crown objects wait for the c flag of the
 * eclipse component on Shadow unless crownWhite is set.
 */
using System;
using UnityEngine;

[Serializable]
public class shine : MonoBehaviour
{
    /// <summary>
    /// Added per frame, not scaled by time; with speed 0.01 and channels starting at 0.5, the rise
    /// takes 50 frames.
    /// </summary>
    public float speed;
    public float colR;
    public float colG;
    public float colB;
    public float colA;
    
    /// <summary>
    /// Nothing here ever clears it once set, and the fall has no lower bound, because the below-2
    /// check holds for every channel once the rise has ended.
    /// </summary>
    public bool eclipseHere = false;
    public bool crown = false;
    public bool crownWhite = false;
    
    public virtual void Start()
    {
        eclipseHere = false;
        // Alpha stays at 0.5 except on the crownWhite path, whose three-argument Color gives full
        // alpha.
        guiTexture.color = new Color(colR, colG, colB, 0.5f);
    }
    
    public virtual void Update()
    {
        if (!crown)
        {
            if (!eclipseHere && colR < 1 && colG < 1 && colB < 1)
            {
                colR = colR + speed;
                colG = colG + speed;
                colB = colB + speed;
            }
            if (eclipseHere && colR < 2 && colG < 2 && colB < 2)
            {
                colR = colR - speed;
                colG = colG - speed;
                colB = colB - speed;
            }
            if (colR >= 1 && colG >= 1 && colB >= 1)
            {
                eclipseHere = true;
            }
            guiTexture.color = new Color(colR, colG, colB, 0.5f);
        }

        // Crown objects without crownWhite keep their colour until the Shadow object's eclipse
        // component reports c.
        if (crown && !crownWhite && GameObject.Find("Shadow").GetComponent<eclipse>().c)
        {
            if (!eclipseHere && colR < 1 && colG < 1 && colB < 1)
            {
                colR = colR + speed;
                colG = colG + speed;
                colB = colB + speed;
            }
            if (eclipseHere && colR < 2 && colG < 2 && colB < 2)
            {
                colR = colR - speed;
                colG = colG - speed;
                colB = colB - speed;
            }
            if (colR >= 1 && colG >= 1 && colB >= 1)
            {
                eclipseHere = true;
            }
            guiTexture.color = new Color(colR, colG, colB, 0.5f);
        }

        // The white crown animates every frame without waiting for the eclipse flag.
        if (crownWhite && crown)
        {
            if (!eclipseHere && colR < 1 && colG < 1 && colB < 1)
            {
                colR = colR + speed;
                colG = colG + speed;
                colB = colB + speed;
            }
            if (eclipseHere && colR < 2 && colG < 2 && colB < 2)
            {
                colR = colR - speed;
                colG = colG - speed;
                colB = colB - speed;
            }
            if (colR >= 1 && colG >= 1 && colB >= 1)
            {
                eclipseHere = true;
            }
            guiTexture.color = new Color(colR, colG, colB);
        }
    }
}
