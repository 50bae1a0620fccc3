/*
 * Animates the label as Recording followed by zero to three dots, one step every 0.3 seconds, so
 * each cycle takes 1.2 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class recordingTextRun : MonoBehaviour
{
    public virtual void Start()
    {
        guiText.text = "Recording";
        StartCoroutine(wait());
    }
    
    public virtual void Update()
    {
    }
    
    public virtual IEnumerator wait()
    {
        yield return new WaitForSeconds(0.3f);
        guiText.text = "Recording.";
        yield return new WaitForSeconds(0.3f);
        guiText.text = "Recording..";
        yield return new WaitForSeconds(0.3f);
        guiText.text = "Recording...";
        yield return new WaitForSeconds(0.3f);
        // Calling Start again resets the text and launches a new coroutine while this one ends, so
        // the cycle repeats without end.
        Start();
    }
}
