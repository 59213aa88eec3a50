/*
 * Shows a full-screen test menu drawn with textures built at runtime. One button opens a
 * configuration link and the other switches to a note window showing the ad host. Whether message
 * is empty is the only state that selects between the menu and the window, and Escape hands
 * control to a SettingPage component on the same object.
 */
using UnityEngine;
using System.Net.Sockets;

public class TestingModule : MonoBehaviour
{
	
		public string AdsHostIP = "adserver.example";
	
	private string primaryConfigTestingLink;

	private string message = string.Empty;
	
	private GUIStyle boxStyle;
	private Texture2D boxTexture;
	
	private GUIStyle buttonStyle;
	private Texture2D buttonTexture;
	
	private GUIStyle bgStyle;
	private Texture2D bgTexture;
	
	private Color color;
	/// <summary>
	/// Fills the box and background textures everywhere except a 2-pixel border and the button
	/// texture completely, then calls Apply so the pixel writes reach the GPU before the styles use
	/// them.
	/// </summary>
	private void Start()
	 {
			boxStyle = new GUIStyle();
			boxTexture = new Texture2D(400,400);
			
			buttonStyle = new GUIStyle();
			buttonTexture = new Texture2D(200,200);
			
			bgStyle = new GUIStyle();
			bgTexture = new Texture2D(400,400);
			
			buttonStyle.alignment=TextAnchor.MiddleCenter;
			
			
			for(int i = 2; i < boxTexture.height - 2; i++)
			{
				for(int j = 2; j < boxTexture.width - 2; j++)
				{	
						color = new Color(0f,0f,0f);
						boxTexture.SetPixel(j,i,color);
				}
			}
			boxTexture.Apply();
			boxStyle.normal.background = boxTexture;
			
			for(int i = 0; i < buttonTexture.height; i++)
			{
				for(int j = 0; j < buttonTexture.width; j++)
				{	
						color = new Color(255f,255f,255f);
						buttonTexture.SetPixel(j,i,color);
				}
			}
			buttonTexture.Apply();
			buttonStyle.normal.textColor=Color.black;
			buttonStyle.normal.background = buttonTexture;
			
			for(int i = 2; i < bgTexture.height - 2; i++)
			{
				for(int j = 2; j < bgTexture.width - 2; j++)
				{	
						bgTexture.SetPixel(j,i,Color.grey);
				}
			}
			bgTexture.Apply();
			bgStyle.normal.background = bgTexture;
	}
	
	private void Update()
	{
	}

	private void OnGUI()
	{
		
		// Enables SettingPage and disables this component so its OnGUI stops running; SettingPage
		// must be on the same GameObject, otherwise this line throws.
		if (Input.GetKeyDown (KeyCode.Escape)) {
		
			print("helo g");
			GetComponent<SettingPage>().enabled=true;
			
			enabled=false;
		}
		
		
		
		
		GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty, bgStyle);
		if(message == string.Empty)
		{
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.4f,Screen.width*100/480f,Screen.height*50/800f),"Config Testing",buttonStyle))
			{
				Application.OpenURL(primaryConfigTestingLink);
			}
			if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.53f,Screen.width*100/480f,Screen.height*50/800f),"Ads Testing",buttonStyle))
			{
				// Setting a non-empty message hides the buttons and opens the note window from the
				// next pass on.
				message = "Ads fetching from "+AdsHostIP+string.Empty;
			}
			
		
			if (Input.GetKeyDown (KeyCode.Escape)) {
			}
			
			
			
		}

		if(message != string.Empty)
		{
			// Window id 0 must not clash with another GUI.Window drawn in the same frame.
			GUI.Window(0, new Rect(Screen.width*80/480f, Screen.height*300/800f, Screen.width*300/480f, Screen.height*180/800f), NoteWindow,"Note", boxStyle);
		}

	}

	/// <summary>
	/// Draws inside the window, so label rects are relative to its corner; OK empties message and
	/// the next pass shows the menu again.
	/// </summary>
	public void NoteWindow(int id)
	{
		GUI.Label(new Rect(Screen.width*4/480f, Screen.height*14/800f, Screen.width*300/480f, Screen.height*80/800f), "Ads IP:");
		GUI.Label(new Rect(Screen.width*10/480f, Screen.height*50/800f, Screen.width*300/480f, Screen.height*80/800f), message);
		
		if(GUI.Button(new Rect(Screen.width * 100/480f,Screen.height * 130/800f,Screen.width*100/480f,Screen.height*38/800f),"OK",buttonStyle))
		{
			message = string.Empty;
		}
	}
}
