/*
 * Slides the object along x each frame, using crownSpeed inside the crown range and speed outside
 * it. It plays a clip once near the center and loads the next scene once x passes 1.2.
 */
using UnityEngine;

[System.Serializable]	
public class eclipse : MonoBehaviour
{
	public float speed;
	public float crownSpeed;
	public bool c = false;
	public float startPosition;
	public float crownStartPosition;
	public float crownEndPosition;
	public float endPosition;
	
	public float currentPosition;
	
	public AudioClip garviVia;
	public int i = 0;
	
	public void Start ()
   	{
   		c = false;
   		
   		var position = transform.position;
		position.x = currentPosition;
		transform.position = position;
   	}
   	
   	public void Update ()
   	{
   		if(!c)
   		{
   			// The speed comes from c as set on the previous frame, so the switch between speeds
   			// lags one step.
   			currentPosition += speed;
   		}
   		
   		if(c)
   		{
   			currentPosition += crownSpeed;
   		}
   		
   		var position = transform.position;
		position.x = currentPosition;
		transform.position = position;
		
   		if(currentPosition < crownStartPosition)
   		{
   			c = false;
   		}
   		
   		if((currentPosition >= crownStartPosition) && (currentPosition <= crownEndPosition))
   		{
   			c = true;
   		}
   		
   		if(currentPosition > crownEndPosition)
   		{
   			c = false;
   		}
   		
   		if(transform.position.x > 1.2f)
   		{
   			Application.LoadLevel(Application.loadedLevel + 1);
   		}
   		
   		// i limits this to a single play: if each step is 0.01 starting at -0.05, it fires on the
   		// third frame at -0.02.
   		if((transform.position.x > -0.03f) && (i == 0))
   		{
   			audio.PlayOneShot(garviVia);
 			i++;
   		}
   	}
}
