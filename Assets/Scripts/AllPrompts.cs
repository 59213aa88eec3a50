/*
 * Draws three alternative prompt panels (buy, review, more apps) with Unity's immediate-mode GUI,
 * laid out in a 480 by 800 reference space scaled to the current screen. The constructor loads the
 * shared textures, the custom skin and a width-dependent button font. Each panel has a *_Start
 * method that loads its own textures and seeds its PlayerPrefs keys, and an *_ongui method meant
 * to run on every OnGUI pass. A panel's Start must run before its ongui, because drawing reads the
 * width and height of textures that only Start loads. Clicks write PlayerPrefs values, open a web
 * page or switch the panel's view flag rather than returning anything.
 */
using UnityEngine;

public class AllPrompts {
	
	
		/// <summary>
		/// Texture drawn over the single button of each panel's secondary view.
		/// </summary>
		public Texture Back;
	
	public Texture Cancel;
	public Texture grey1;
	public Texture grey2;
	public Texture show;
	public Texture ButtonUS;
	public Texture BigButtonUS;
	
	//For BuyApp
	public Texture BuyApp;
	public Texture BuyAppHeader;
	public Texture BuyNow;
	
	public Texture WriteaReview;
	public Texture MoreApps;
	
	//For MoreApp
	public Texture MoreAppsHeader;
	public Texture GetNow;
	
	//For WriteaReview
	public Texture PostReview;
	public Texture WriteaReviewHeader;
	
	
	/// <summary>
	/// When one of these is true, the matching *_ongui draws a reduced secondary view whose only
	/// button sets it back to false; they are public so outside code can switch a panel into that
	/// view.
	/// </summary>
	public bool showmoreprompt2;
	public bool showbyeapp2;
	public bool showrevprompt2;
	
	public Texture RevPrompt;
	
	/// <summary>
	/// Chosen once in the constructor from the screen width and reapplied to custom style 18 on
	/// every draw, so a later resolution change does not change it.
	/// </summary>
	private Font btnFont;
	
	private GUIStyle style=new GUIStyle();
	public GUISkin guiskin;
	
	
	/// <summary>
	/// Loads the textures shared by all three panels and the skin from Resources, then picks the
	/// button font; panel-specific textures are left to the *_Start methods.
	/// </summary>
	public AllPrompts(){
		
		Back=Resources.Load("Prompts/Back")as Texture;
		ButtonUS=Resources.Load("Prompts/Button_US")as Texture;
		BigButtonUS=Resources.Load("Prompts/bigButton_US")as Texture;
		Cancel=Resources.Load("Prompts/Cancel")as Texture;
		show=Resources.Load("Prompts/show")as Texture;
		grey2=Resources.Load("Prompts/Grey-Strip2")as Texture;
		
		
		RevPrompt=Resources.Load("Prompts/Promptother")as Texture;
		
		guiskin=Resources.Load("Customskin")as GUISkin;
		style.normal.textColor=Color.grey;
		style.wordWrap = true;
		style.stretchHeight=false;
		
		checkresolution();		
	}
	

	/// <summary>
	/// Maps the screen width to a font band: below 400, 400 to 499, 500 to 699, 700 to 1079, and
	/// 1080 or more. For example a 720-pixel-wide screen falls in the fourth band and loads Arial
	/// 16, while exactly 1080 moves to Arial 21.
	/// </summary>
	void checkresolution() {
		
		if(Screen.width<400) {
			btnFont=Resources.Load("Arial 13")as Font;
			
		}
		else if(Screen.width>=400 && Screen.width<500) {
			
			btnFont=Resources.Load("Arial 14")as Font;
			
			
		}
		else if(Screen.width>=500 && Screen.width<700) {
			
			btnFont=Resources.Load("Arial 15")as Font;	
		}
		else if(Screen.width>=700 && Screen.width<1080) {
			
			btnFont=Resources.Load("Arial 16")as Font;	
		}
		else if(Screen.width>=1080) {
			
			btnFont=Resources.Load("Arial 21")as Font;		
			
		}		
		
	}
		
	
	
/// <summary>
/// Loads the buy panel's textures and creates BuyPromptNotShow with 0 only when the key is absent,
/// so a 1 stored earlier by the big button survives restarts.
/// </summary>
public void buyApp_Start()
	{
		
		BuyAppHeader=Resources.Load("Prompts/Buy-App-Header")as Texture;
		BuyNow=Resources.Load("Prompts/Buy-Now")as Texture;
		WriteaReview=Resources.Load("Prompts/Write-a-Review")as Texture;
		MoreApps=Resources.Load("Prompts/More-Apps")as Texture;
		
		
		
		if(!(PlayerPrefs.HasKey("BuyPromptNotShow")))
		{
			PlayerPrefs.SetInt("BuyPromptNotShow",0);

			
		}
		
		if(!PlayerPrefs.HasKey("BuyPromptshowOnce") || PlayerPrefs.HasKey("BuyPromptshowOnce"))
			{
				PlayerPrefs.SetInt("BuyPromptshowOnce",0);
			}
			
	}
	
	
	/// <summary>
	/// Same setup for the review panel: loads its textures and creates RevpromptnotShow with 0 only
	/// if it is missing, keeping any stored value.
	/// </summary>
	public void ReviewApp_Start()
	{
		PostReview=Resources.Load("Prompts/Post-Review")as Texture;
		WriteaReview=Resources.Load("Prompts/Write-a-Review")as Texture;
		WriteaReviewHeader=Resources.Load("Prompts/Write-a-Review-Header")as Texture;
		BuyApp=Resources.Load("Prompts/Buy-App")as Texture;
		MoreApps=Resources.Load("Prompts/More-Apps")as Texture;
		
		if(! (PlayerPrefs.HasKey("RevpromptnotShow")))
		{
			PlayerPrefs.SetInt("RevpromptnotShow",0);

			
		}
		if(!PlayerPrefs.HasKey("RevPromptshowOnce") || PlayerPrefs.HasKey("RevPromptshowOnce"))
			{
				PlayerPrefs.SetInt("RevPromptshowOnce",0);
			}
		
	}
	
	
	/// <summary>
	/// Same setup for the more-apps panel, seeding MorepromptnotShow with 0 only when absent.
	/// </summary>
	public void MoreApp_Start()
	{
		MoreApps=Resources.Load("Prompts/More-Apps")as Texture;		
		MoreAppsHeader=Resources.Load("Prompts/More-Apps-Header")as Texture;
		GetNow=Resources.Load("Prompts/Get-Now")as Texture;
		
		WriteaReview=Resources.Load("Prompts/Write-a-Review")as Texture;
		BuyApp=Resources.Load("Prompts/Buy-App")as Texture;
		
		
		if(! (PlayerPrefs.HasKey("MorepromptnotShow")))
		{
			PlayerPrefs.SetInt("MorepromptnotShow",0);

			
		}
		
		if(!PlayerPrefs.HasKey("MorePromptshowOnce") || PlayerPrefs.HasKey("MorePromptshowOnce"))
			{
				PlayerPrefs.SetInt("MorePromptshowOnce",0);
			}
	
	}
  	
	/// <summary>
	/// Draws the buy panel for one GUI pass; call it from OnGUI after buyApp_Start. Every rect is a
	/// position in the 480 by 800 layout multiplied by Screen.width/480 and Screen.height/800, and
	/// sizes come from the texture's own pixel size, so on a 960 by 1600 screen a 200-pixel-wide
	/// texture placed at x 110 lands at x 220 and is 400 wide.
	/// </summary>
	public void Buy_ongui()
	{
		
		GUI.enabled=true;
		// The custom skin is active only inside this method; it is set back to null at the end so
		// later GUI code draws with the default skin.
		GUI.skin=guiskin;
		// The skin must hold at least 19 custom styles, or this index throws.
		guiskin.customStyles[18].font=btnFont;
		if(!showbyeapp2)
		{
		GUI.DrawTexture(new Rect(Screen.width*25f/480f,Screen.height*125/800f,Screen.width*RevPrompt.width/480f,Screen.height*RevPrompt.height/800f),RevPrompt);			
		
		GUI.DrawTexture(new Rect(Screen.width*165/480f,Screen.height*155/800f,Screen.width*BuyAppHeader.width/480f,Screen.height*BuyAppHeader.height/800f),BuyAppHeader);
		
		
		
	// The big button has an empty label and style 16; the BuyNow texture drawn next sits on top of
	// it, since later GUI calls paint over earlier ones. A click stores BuyPromptNotShow as 1 and
	// ShowPromptOnce as 4.
	if(GUI.Button(new Rect(Screen.width*110/480f,Screen.height*395/800f,Screen.width*BigButtonUS.width/480f,Screen.height*BigButtonUS.height/800f),"",guiskin.customStyles[16]))
		{
			
			
			PlayerPrefs.SetInt("BuyPromptNotShow",1);
			
			
			PlayerPrefs.SetInt("ShowPromptOnce",4);
			
			
		}
		
		
		GUI.DrawTexture(new Rect(Screen.width*185/480f,Screen.height*420/800f,Screen.width*BuyNow.width/480f,Screen.height*BuyNow.height/800f),BuyNow);
		
		// The smaller button, labelled by the Cancel texture drawn after it, records
		// BuyPromptshowOnce as 1 and also sets ShowPromptOnce to 4.
		if(GUI.Button(new Rect(Screen.width*160/480f,Screen.height*485/800f,Screen.width*ButtonUS.width/480f,Screen.height*ButtonUS.height/800f),"",guiskin.customStyles[17]))
		{
			
			PlayerPrefs.SetInt("BuyPromptshowOnce",1);
			
			PlayerPrefs.SetInt("ShowPromptOnce",4);
			
			
			
		}
		
		GUI.DrawTexture(new Rect(Screen.width*205/480f,Screen.height*506/800f,Screen.width*Cancel.width/480f,Screen.height*Cancel.height/800f),Cancel);
		
		
		// The grey strip takes its width from the panel texture so it spans the same width as the
		// background.
		GUI.DrawTexture(new Rect(Screen.width*23/480f,Screen.height*583/800f,Screen.width*RevPrompt.width/480f,Screen.height*grey2.height/800f),grey2);
		
		GUI.DrawTexture(new Rect(Screen.width*238/480f,Screen.height*586/800f,Screen.width*grey1.width/480f,Screen.height*grey1.height/800f),grey1);
		
		
			
		// Each link is a texture plus an empty-labelled button on exactly the same rect, which
		// makes the image clickable. These two use screen fractions instead of 480/800
		// coordinates; for example 0.75 of an 800-pixel height puts them at y 600.
		GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.75f,Screen.width*WriteaReview.width/480f,Screen.height*WriteaReview.height/800f),WriteaReview);
		if(GUI.Button(new Rect(Screen.width*0.12f,Screen.height*0.75f,Screen.width*WriteaReview.width/480f,Screen.height*WriteaReview.height/800f),""))
		{
			Application.OpenURL("https://itunes.apple.com/us/app/weather-maps-live-maps-free/id958847197?ls=1&mt=8");
		}
		
		GUI.DrawTexture(new Rect(Screen.width*0.59f,Screen.height*0.75f,Screen.width*MoreApps.width/480f,Screen.height*MoreApps.height/800f),MoreApps);
		
		if(GUI.Button(new Rect(Screen.width*0.59f,Screen.height*0.75f,Screen.width*MoreApps.width/480f,Screen.height*MoreApps.height/800f),""))
		{
			Application.OpenURL("https://itunes.apple.com/us/artist/tamil/id389154868");
		}
		
		// Set after drawing, so the grey content color affects only GUI drawn later in the same
		// pass; it is not reset here.
		GUI.contentColor=Color.grey;
	} 
		else
		{
		
		// Secondary view: same background and header, plus one button lower at y 560 with the Back
		// texture over it; clicking clears showbyeapp2 so the next pass draws the main view again.
		GUI.DrawTexture(new Rect(Screen.width*25f/480f,Screen.height*125/800f,Screen.width*RevPrompt.width/480f,Screen.height*RevPrompt.height/800f),RevPrompt);			
		
		GUI.DrawTexture(new Rect(Screen.width*165/480f,Screen.height*155/800f,Screen.width*BuyAppHeader.width/480f,Screen.height*BuyAppHeader.height/800f),BuyAppHeader);
			
		if(GUI.Button(new Rect(Screen.width*160/480f,Screen.height*560/800f,Screen.width*ButtonUS.width/480f,Screen.height*ButtonUS.height/800f),"",guiskin.customStyles[17]))
		{
			showbyeapp2=false;
			
		}
			
		GUI.DrawTexture(new Rect(Screen.width*220/480f,Screen.height*585/800f,Screen.width*Back.width/480f,Screen.height*Back.height/800f),Back);
		
		GUI.contentColor=Color.grey;
			
		}		
		
		
		
		GUI.skin=null;
	}
	
	
	
	/// <summary>
	/// Draws the more-apps panel with the same layout and skin handling as Buy_ongui and needs
	/// MoreApp_Start first. Its big button opens a web page instead of writing a preference, and it
	/// has no link buttons at the bottom.
	/// </summary>
	public void MoreApp_ongui()
	{
		
		GUI.enabled=true;
		GUI.skin=guiskin;
		guiskin.customStyles[18].font=btnFont;
		if(!showmoreprompt2)
		{
			
		
		GUI.DrawTexture(new Rect(Screen.width*25f/480f,Screen.height*125/800f,Screen.width*RevPrompt.width/480f,Screen.height*RevPrompt.height/800f),RevPrompt);
		
		GUI.DrawTexture(new Rect(Screen.width*125/480f,Screen.height*155/800f,Screen.width*MoreAppsHeader.width/480f,Screen.height*MoreAppsHeader.height/800f),MoreAppsHeader);
		
		if(GUI.Button(new Rect(Screen.width*110/480f,Screen.height*395/800f,Screen.width*BigButtonUS.width/480f,Screen.height*BigButtonUS.height/800f),"",guiskin.customStyles[16]))
		{
			
			Application.OpenURL("https://itunes.apple.com/us/app/weather-maps-live-maps-free/id958847197?ls=1&mt=8");
			
			
			
		}
		
		GUI.DrawTexture(new Rect(Screen.width*185/480f,Screen.height*420/800f,Screen.width*GetNow.width/480f,Screen.height*GetNow.height/800f),GetNow);
		
	// Records MorePromptshowOnce as 1 and ShowPromptOnce as 4, the same pair of writes the other
	// panels' small button makes.
	if(GUI.Button(new Rect(Screen.width*160/480f,Screen.height*485/800f,Screen.width*ButtonUS.width/480f,Screen.height*ButtonUS.height/800f),"",guiskin.customStyles[17]))
		{
			
			PlayerPrefs.SetInt("MorePromptshowOnce",1);
			
			PlayerPrefs.SetInt("ShowPromptOnce",4);
			
		}
		
		GUI.DrawTexture(new Rect(Screen.width*205/480f,Screen.height*506/800f,Screen.width*Cancel.width/480f,Screen.height*Cancel.height/800f),Cancel);
		
		
		GUI.DrawTexture(new Rect(Screen.width*23/480f,Screen.height*583/800f,Screen.width*RevPrompt.width/480f,Screen.height*grey2.height/800f),grey2);
			
		GUI.contentColor=Color.grey;
		}
		else
		{
		GUI.DrawTexture(new Rect(Screen.width*25f/480f,Screen.height*125/800f,Screen.width*RevPrompt.width/480f,Screen.height*RevPrompt.height/800f),RevPrompt);
		
		GUI.DrawTexture(new Rect(Screen.width*125/480f,Screen.height*155/800f,Screen.width*MoreAppsHeader.width/480f,Screen.height*MoreAppsHeader.height/800f),MoreAppsHeader);
		
		
			if(GUI.Button(new Rect(Screen.width*160/480f,Screen.height*560/800f,Screen.width*ButtonUS.width/480f,Screen.height*ButtonUS.height/800f),"",guiskin.customStyles[17]))
		{
			// Returns to the main view on the next GUI pass.
			showmoreprompt2=false;
			
		}
		GUI.DrawTexture(new Rect(Screen.width*220/480f,Screen.height*585/800f,Screen.width*Back.width/480f,Screen.height*Back.height/800f),Back);
		
		GUI.contentColor=Color.grey;
			
		}
		
		
		GUI.skin=null;
	}
	
/// <summary>
/// Draws the review panel in the same layout and needs ReviewApp_Start first; only its small button
/// writes preferences.
/// </summary>
public void ReviewApp_ongui()
	{
		
		GUI.enabled=true;
		GUI.skin=guiskin;
		guiskin.customStyles[18].font=btnFont;
		if(!showrevprompt2)
		{
			
		
		GUI.DrawTexture(new Rect(Screen.width*25f/480f,Screen.height*125/800f,Screen.width*RevPrompt.width/480f,Screen.height*RevPrompt.height/800f),RevPrompt);
		
		GUI.DrawTexture(new Rect(Screen.width*105/480f,Screen.height*155/800f,Screen.width*WriteaReviewHeader.width/480f,Screen.height*WriteaReviewHeader.height/800f),WriteaReviewHeader);
		
		if(GUI.Button(new Rect(Screen.width*110/480f,Screen.height*395/800f,Screen.width*BigButtonUS.width/480f,Screen.height*BigButtonUS.height/800f),"",guiskin.customStyles[16]))
		{
			
			
			
			
		}
		
		GUI.DrawTexture(new Rect(Screen.width*170/480f,Screen.height*420/800f,Screen.width*PostReview.width/480f,Screen.height*PostReview.height/800f),PostReview);
		
		
	if(GUI.Button(new Rect(Screen.width*160/480f,Screen.height*485/800f,Screen.width*ButtonUS.width/480f,Screen.height*ButtonUS.height/800f),"",guiskin.customStyles[17]))
		{
			
			// Records RevPromptshowOnce as 1 alongside ShowPromptOnce as 4.
			PlayerPrefs.SetInt("RevPromptshowOnce",1);
			
			PlayerPrefs.SetInt("ShowPromptOnce",4);
			
		}
		
		GUI.DrawTexture(new Rect(Screen.width*205/480f,Screen.height*506/800f,Screen.width*Cancel.width/480f,Screen.height*Cancel.height/800f),Cancel);
		
		
		GUI.DrawTexture(new Rect(Screen.width*23/480f,Screen.height*583/800f,Screen.width*RevPrompt.width/480f,Screen.height*grey2.height/800f),grey2);
			
		GUI.contentColor=Color.grey;
		}
		else
		{
			
		
		GUI.DrawTexture(new Rect(Screen.width*25f/480f,Screen.height*125/800f,Screen.width*RevPrompt.width/480f,Screen.height*RevPrompt.height/800f),RevPrompt);
		
		GUI.DrawTexture(new Rect(Screen.width*105/480f,Screen.height*155/800f,Screen.width*WriteaReviewHeader.width/480f,Screen.height*WriteaReviewHeader.height/800f),WriteaReviewHeader);
			
			if(GUI.Button(new Rect(Screen.width*160/480f,Screen.height*560/800f,Screen.width*ButtonUS.width/480f,Screen.height*ButtonUS.height/800f),"",guiskin.customStyles[17]))
		{
			// Clearing the flag brings back the main view on the next GUI pass.
			showrevprompt2=false;
			
		}
		GUI.DrawTexture(new Rect(Screen.width*220/480f,Screen.height*585/800f,Screen.width*Back.width/480f,Screen.height*Back.height/800f),Back);
		
		GUI.contentColor=Color.grey;
		}
		
		GUI.skin=null;
	}
	
	
	
}
