/*
 * Every frame, rescales a GUIText's pixel offset and font size to the screen and sets its z from
 * depth.
 */
using UnityEngine;

[System.Serializable]	
public class GUITextAlign : MonoBehaviour
{
	public int pxX;
	public int pxY;
	
	public float offsetX;
	public float offsetY;
	
	public float fontquo;
	public int depth;
	
	public void Update()
	{
		// Integer math applies: a screen height of 1920 gives 800*1920/1280 = 1200, so an offsetX
		// of 0.1 yields 120.
		pxX = (int) (offsetX*(800*Screen.height/1280));
		pxY = (int) (offsetY*(1280*Screen.width/800));
		
		guiText.pixelOffset = new Vector2(pxX,pxY);
		guiText.fontSize = (int)(fontquo * Screen.height);
		
		var position = transform.position;
		position.z = depth;
		transform.position = position;
	}
}
