/*
 * Sets its GUIText once at startup to the recording-unavailable notice.
 */
using UnityEngine;

[System.Serializable]	
public class demoText : MonoBehaviour
{
	public void Start()
	{
		guiText.text = "Recording available \nin full version.";
	}
}
