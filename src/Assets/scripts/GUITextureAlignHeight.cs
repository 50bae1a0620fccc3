/*
 * Does the same per-frame pixel scaling as the other GUITexture aligner, but keeps the transform's
 * x and y, so the inset is offset from that anchor.
 */
using UnityEngine;

[System.Serializable]	
public class GUITextureAlignHeight : MonoBehaviour
{
	public Rect pixelInset;
	
	public int pxX;
	public int pxY;
	
	public int sizeX;
	public int sizeY;
	
	public float insetX;
	public float insetY;
	
	public float TexX;
	public float TexY;
	
	public int depth;
	
	public void Update()
	{
		pxX = (int) (insetX*(800*Screen.height/1280));
		pxY = (int) (insetY*(1280*Screen.width/800));
	
		sizeX = (int) (TexX*Screen.height/1280);
		sizeY = (int) (TexY*Screen.width/800);
	
		// Zero scale makes pixelInset give the absolute pixel size.
		transform.localScale = Vector3.zero;
	
		guiTexture.pixelInset = new Rect(pxX,pxY,sizeX,sizeY);
		
		var position = transform.position;
		position.z = depth;
		transform.position = position;
	}
}
