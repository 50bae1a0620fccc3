/*
 * A back-key menu: Escape (the Android back button) toggles quitMenu, and OnGUI then draws a
 * backdrop box with Reload and Quit buttons scaled to the screen.
 */
using UnityEngine;

[System.Serializable]	
public class defaultAndroidMenu : MonoBehaviour
{
	public bool quitMenu = false;
	
	private int pxX;
	private int pxY;
	private int pxRX;
	private int pxRY;
	private int pxQX;
	private int pxQY;
	
	private int sizeX;
	private int sizeY;
	private int sizeRX;
	private int sizeRY;
	private int sizeQX;
	private int sizeQY;
	
	private float insetX;
	private float insetY;
	
	public float insetRX;
	public float insetRY;
	public float insetQX;
	public float insetQY;
	
	public void Start()
	{
		quitMenu = false;
	}
	
	public void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			quitMenu = !quitMenu;
		}
	}
	
	public void OnGUI()
	{
		// insetX and insetY are never set here, so the box starts at the top-left corner.
		pxX = (int) (insetX*(800*Screen.height/1280));
		pxY = (int) (insetY*(1280*Screen.width/800));
		
		pxRX = (int) (insetRX*(800*Screen.height/1280));
		pxRY = (int) (insetRY*(1280*Screen.width/800));
		
		pxQX = (int) (insetQX*(800*Screen.height/1280));
		pxQY = (int) (insetQY*(1280*Screen.width/800));
		
		// At a height of 1280 and a width of 800, the box is 850 by 1350 and each button is 400 by
		// 150.
		sizeX = (850*Screen.height/1280);
		sizeY = (1350*Screen.width/800);
		
		sizeRX = (400*Screen.height/1280);
		sizeRY = (150*Screen.width/800);
		
		sizeQX = (400*Screen.height/1280);
		sizeQY = (150*Screen.width/800);
		
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		
		if(quitMenu)
		{
			GUI.Box(new Rect(pxX, pxY, sizeX, sizeY), "");
			if(GUI.Button(new Rect(pxRX, pxRY, sizeRX, sizeRY), "Reload"))
			{
				// Reload restarts the current scene by reloading its own level index.
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(pxQX, pxQY, sizeQX, sizeQY), "Quit"))
			{
				Application.Quit();
			}
		}
	}
}
