using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;

public class SettingPage : MonoBehaviour {
		private Rect aboutProductRect;
		private Rect aboutCompanyRect;
		private Rect soundCreditRect;
		private Rect feedbackRect;
		private Rect orange_bgRect;
		private Rect backRect;

		private Rect ab_productRect;
		private Rect ab_companyRect;

		private Rect sound_creditI_rect;

		private Rect fb_like_rect;
		private Rect gp_like_rect;
		private Rect t_like_rect;
		private Texture soundON;
		private Texture soundOFF;
		private Texture vibON;
		private Texture vibOFF;
		private int soundGlobal;
		private int vibGlobal;
		/// <summary>
		/// Scroll offset of the credits view; both the scroll view and touch drags in OnGUI change
		/// it.
		/// </summary>
		private Vector2 scrollPosition = Vector2.zero;
		/// <summary>
		/// True draws the four menu buttons; false draws the panel chosen by click instead.
		/// </summary>
		private bool buttonsShow = true;
	public GUISkin ToolSkin;
		/// <summary>
		/// Open panel, set by the menu buttons: 1 draws ab_product, 2 draws ab_company with contact
		/// buttons, 3 draws the scrolling credits, 4 draws the feedback form.
		/// </summary>
		private int click;
		private Font myFont1;
		private Font soundcredit;
		private Font myFont2;
		private Font myFont3;
	
		private Texture Cancel;
		private Texture Submit;
		private Texture GiveyourfeedbackHeader;
		private Texture Email;
	private string DropDown_sub;

	/// <summary>
	/// Both fields are bound to the form's text controls each frame, and SubmitFeedBack reads them.
	/// </summary>
	private string FeedbackEmail = string.Empty;
	private string FeedbackMsg = string.Empty;
		
	/// <summary>
	/// While true, OnGUI draws the password dialog over the page.
	/// </summary>
	private bool ispassPromp=false;
	
	private bool showList = false;//Show optional box or not
	/// <summary>
	/// Static, so the dropdown choice outlives a scene reload; success and cancel reset it to 0 by
	/// hand.
	/// </summary>
	private static int listEntrySelected = 0;// The index of the selected item
	/// <summary>
	/// Last committed dropdown choice; List closes the dropdown when the live selection differs
	/// from it.
	/// </summary>
	private static int defaultEntryNumber = 0;
	public Texture img;//The texture of optional box
	/// <summary>
	/// Three subjects filled in initializefeedbackrect; listEntrySelected indexes this array, so it
	/// must stay between 0 and 2.
	/// </summary>
	private GUIContent[] listSubjects = new GUIContent[3];
	private GUIContent Feedbackcontent;
	private string PassText = string.Empty;
	private static GUIStyle boxStyle;
	private Texture2D boxTexture;
	
	private static GUIStyle buttonStyle;
	private Texture2D buttonTexture;
	
	private GUIStyle TextfieldStyle;
	private Texture2D TextfieldTexture;
	private Color color;
	
	/// <summary>
	/// Hash passed to GetControlID so the dropdown gets a stable control id across OnGUI passes.
	/// </summary>
	private int dropdownListHash = "DropdownList".GetHashCode();
	private static int listEntry=2;
	private GUIStyle generalListStyle = new GUIStyle();
	public Texture prompt;
	
	public Texture email;
	public Texture TextBox;
	public Texture cancel;
	public Texture suggest;
	private Texture smallbutton;
	private Texture header;
	private Rect promptrect;
	private Rect emailrect;
	private Rect textboxrect;
	private Rect cancelrect;
	private Rect submitrect;
	private Rect suggestrect;
	private Rect cancellabel;
	private Rect submitlabel;
	private Rect giveurfeedbacklabel;
	public GUISkin customskin;
	/// <summary>
	/// Any non-empty text switches OnGUI into note mode, where only the note window is drawn.
	/// </summary>
	private string message = string.Empty;
	/// <summary>
	/// Read from PlayerPrefs in Start; 1 turns on the tap sound or vibration, and a missing key
	/// leaves 0, which turns it off.
	/// </summary>
	private int soundStatus;
	private int vibStatus;
	
	/// <summary>
	/// Index into ToolSkin.customStyles for the credits label, chosen per screen-width band by
	/// checkResolution.
	/// </summary>
	int font_S;
	
	/// <summary>
	/// Design resolution. Each rect is Screen.width*x/sw by Screen.height*y/sh, so positions are
	/// given in 480x800 pixels; for example x=118 on a 720-wide screen gives 720*118/480 = 177.
	/// </summary>
	private float sw = 480;
	private float sh = 800;
	
	/// <summary>
	/// Mouse y turned into GUI coordinates (origin at top), refreshed in Update.
	/// </summary>
	float gui_mouse_y;
	/// <summary>
	/// Height of the credits content in design pixels, set by checkResolution.
	/// </summary>
	float scroll_area;
	/// <summary>
	/// Latch that makes one Escape press act once, even though OnGUI runs several times in the
	/// frame where GetKeyDown is true.
	/// </summary>
	bool touchCancel = false;
	Font sound_credit_font;
	/// <summary>
	/// 1 while a feedback post is awaiting its reply; the submit button does nothing until the
	/// coroutine sets it back to 0.
	/// </summary>
	int count_feedback;
	
		// Use this for initialization
		void Start()
		{
				ResourceManager.SettingResources();
				soundcredit = Resources.Load("Fonts/Chonker 1") as Font;
				
				// Must come before OnGUI runs: it creates the static styles, loads the fonts
				// through checkResolution and builds the feedback rects.
				initializefeedbackrect();
			
				// Each rect keeps its texture's design size scaled to the screen, so the layout
				// stretches with the aspect ratio instead of keeping it.
				orange_bgRect = new Rect(Screen.width*0/sw,Screen.height*0/sh,Screen.width*ResourceManager.orange_bg.width/sw,Screen.height*ResourceManager.orange_bg.height/sh);
				aboutProductRect = new Rect(Screen.width*118/sw,Screen.height*210/sh,Screen.width*ResourceManager.aboutProductUN.width/sw,Screen.height*ResourceManager.aboutProductUN.height/sh);
				aboutCompanyRect = new Rect(Screen.width*118/sw,Screen.height*310/sh,Screen.width*ResourceManager.aboutComUN.width/sw,Screen.height*ResourceManager.aboutComUN.height/sh);
				soundCreditRect = new Rect(Screen.width*118/sw,Screen.height*410/sh,Screen.width*ResourceManager.soundCreditUN.width/sw,Screen.height*ResourceManager.soundCreditUN.height/sh);
				feedbackRect = new Rect(Screen.width*118/sw,Screen.height*510/sh,Screen.width*ResourceManager.feedbackUN.width/sw,Screen.height*ResourceManager.feedbackUN.height/sh);
				
				sound_creditI_rect = new Rect(Screen.width*90/sw,Screen.height*60/sh,Screen.width*ResourceManager.sound_creditI.width/sw,Screen.height*ResourceManager.sound_creditI.height/sh);
				backRect = new Rect(Screen.width*15/sw,Screen.height*40/sh,Screen.width*ResourceManager.backUN.width/sw,Screen.height*ResourceManager.backUN.height/sh);
				
				ab_productRect = new Rect(Screen.width*0/sw,Screen.height*0/sh,Screen.width*ResourceManager.ab_product.width/sw,Screen.height*ResourceManager.ab_product.height/sh);
				ab_companyRect = new Rect(Screen.width*0/sw,Screen.height*0/sh,Screen.width*ResourceManager.ab_company.width/sw,Screen.height*ResourceManager.ab_company.height/sh);
				// Keys that are absent leave the int defaults of 0, so sound and vibration stay
				// off.
				if(PlayerPrefs.HasKey("Sound"))
				{
						soundStatus=PlayerPrefs.GetInt("Sound");
				}
				if(PlayerPrefs.HasKey("Vibration"))
				{
						vibStatus=PlayerPrefs.GetInt("Vibration");
				}	
		}
	
		/// <summary>
		/// Picks fonts, the credits content height and the credits style index by screen-width
		/// band; for example, a width of 720 falls in the 720–1079 band and gets Arial 16/17,
		/// scroll_area 630 and font_S 47.
		/// </summary>
		void checkResolution()
		{
			if(Screen.width<400)
			{
				myFont1 = Resources.Load ("Arial 2") as Font;
				myFont2 = Resources.Load ("Arial 2") as Font;
				myFont3 = Resources.Load ("Arial 2") as Font;
				scroll_area=650;
				font_S=44;
			}
		  else if (Screen.width >= 400 && Screen.width < 500) {
				myFont1 = Resources.Load ("Arial 14") as Font;
				myFont2 = Resources.Load ("Arial 15") as Font;
				myFont3 = Resources.Load ("Arial 14") as Font;
				sound_credit_font=Resources.Load("Fonts/Chonker 1") as Font;
				font_S=44;
					scroll_area = 590;
		} 
		else if (Screen.width >= 500 && Screen.width < 700) {
				myFont1 = Resources.Load ("Arial 15") as Font;
				myFont2 = Resources.Load ("Arial 16") as Font;
				myFont3 = Resources.Load ("Arial 15") as Font;
				sound_credit_font=Resources.Load("Fonts/Chonker 1") as Font;
				scroll_area=650;
				font_S=44;
		} else if (Screen.width >= 700 && Screen.width < 720) {
				myFont1 = Resources.Load ("Arial 16") as Font;
				myFont2 = Resources.Load ("Arial 17") as Font;
				myFont3 = Resources.Load ("Arial 16") as Font;
				scroll_area=650;
				font_S=47;
		} else if (Screen.width >= 720 && Screen.width < 1080) {
				myFont1 = Resources.Load ("Arial 16") as Font;
				myFont2 = Resources.Load ("Arial 17") as Font;
				myFont3 = Resources.Load ("Arial 16") as Font;
				scroll_area=630;
				font_S=47;
		} else if (Screen.width >= 1080) {
				myFont1 = Resources.Load ("Arial 25") as Font;
				myFont2 = Resources.Load ("Arial 21") as Font;
				myFont3 = Resources.Load ("Arial 25") as Font;
				scroll_area=630;
				font_S=48;
		} else {
				myFont1 = Resources.Load ("Arial 25") as Font;
				myFont2 = Resources.Load ("Arial 21") as Font;
				myFont3 = Resources.Load ("Arial 25") as Font;
				scroll_area=610;
				font_S=48;
		}
		}

		void Update(){
			// Input.mousePosition counts y from the bottom, while GUI rects count from the top,
			// hence the flip.
			gui_mouse_y = Screen.height-Input.mousePosition.y;
				}
		
		/// <summary>
		/// Runs in two modes: note mode while message is set, otherwise the page with its menu or
		/// panel, then the password dialog on top.
		/// </summary>
		void OnGUI() {
		
			if(message!=string.Empty)
			{
				GUI.skin=customskin;

				// Font for the note text and its OK button; myFont1 comes from checkResolution.
				customskin.customStyles[15].font = myFont1;
				buttonStyle.font = myFont1;
				GUI.DrawTexture(new Rect(Screen.width*0/480,Screen.height*0/800,Screen.width*ResourceManager.orange_bg.width/480,Screen.height*ResourceManager.orange_bg.height/800),ResourceManager.orange_bg);
				// Only the note window and background are drawn in this mode, so the page
				// underneath cannot be clicked until OK clears message.
				GUI.Window(0,new Rect(Screen.width*100/480,Screen.height*300/800,Screen.width*300/480,Screen.height*200/800), NoteWindow ,"Note",boxStyle);
				// The skin is reset so later GUI code starts from the default skin.
				GUI.skin=null;
			}
			else
			{
				GUI.enabled = true;
				GUI.enabled = true;
				GUI.skin = ToolSkin;
				
				GUI.DrawTexture(orange_bgRect,ResourceManager.orange_bg);
				if(buttonsShow)
				{
					// Each menu button gives feedback only when its PlayerPrefs flag is 1, then
					// picks the panel via click and hides the menu.
					if(GUI.Button(soundCreditRect,string.Empty,ToolSkin.customStyles[32]))
						{
							if(soundStatus==1)
							{
								audio.PlayOneShot(ResourceManager.s_tap);
							}
							if(vibStatus==1)
							{
								Handheld.Vibrate();
							}
							wait_timer_counter();
							navigation_Counter();
							
							click=1;
							buttonsShow=false;
						}
					
					if(GUI.Button(aboutCompanyRect,string.Empty,ToolSkin.customStyles[34]))
						{
							if(soundStatus==1)
							{
								audio.PlayOneShot(ResourceManager.s_tap);
							}
							if(vibStatus==1)
							{
								Handheld.Vibrate();
							}
							
							// Puts the font loaded in Start on custom style 44 as this panel
							// opens.
							ToolSkin.customStyles[44].font=soundcredit;
							wait_timer_counter();
							navigation_Counter();
							
							click=3;
							buttonsShow=false;
						}
					
					if(GUI.Button(aboutProductRect,string.Empty,ToolSkin.customStyles[31]))
						{
							if(soundStatus==1)
							{
								audio.PlayOneShot(ResourceManager.s_tap);
							}
							if(vibStatus==1)
							{
								Handheld.Vibrate();
							}
							wait_timer_counter();
							navigation_Counter();
							click=2;
							buttonsShow=false;
						}
					
					if(GUI.Button(feedbackRect,string.Empty,ToolSkin.customStyles[33]))
						{
							if(soundStatus==1)
							{
								audio.PlayOneShot(ResourceManager.s_tap);
							}
							if(vibStatus==1)
							{
								Handheld.Vibrate();
							}
							wait_timer_counter();
							navigation_Counter();
							click=4;
							buttonsShow=false;
						}
					
					
				}
				
				// Panels are drawn only while the menu is hidden, so a stale click value has no
				// effect in menu mode.
				if(click==4  && !buttonsShow )
				{
					feedback_gui();	
				}
				
				
				if(click==1 && !buttonsShow)
				{
					GUI.DrawTexture(ab_productRect,ResourceManager.ab_product);
					// A button with no visible content over the image opens a web page in the
					// browser.
					if(GUI.Button(new Rect(Screen.width*0.24f,Screen.height*0.8f,Screen.width*250/sw,Screen.height*50/sh),"  ")) //"iGoogle "
					{
						Application.OpenURL("http://www.studio.example");
					}
				}
				
				
				if(click==2 && !buttonsShow)
				{
					GUI.DrawTexture(ab_companyRect,ResourceManager.ab_company);
					// Three mail buttons stacked by screen fraction, then the same web button as
					// the other about panel.
					if(GUI.Button(new Rect(Screen.width*0.31f,Screen.height*0.46f,Screen.width*300/sw,Screen.height*42/sh),string.Empty)) //"interNetUrl "
					{
						Application.OpenURL("mailto:info@studio.example?subject=Test%20Subject&body=Test%20Body");
					}
					if(GUI.Button(new Rect(Screen.width*0.31f,Screen.height*0.51f,Screen.width*300/sw,Screen.height*40/sh),string.Empty)) //"interNetUrl "
					{
						Application.OpenURL("mailto:sales@studio.example?subject=Test%20Subject&body=Test%20Body");
					}
					if(GUI.Button(new Rect(Screen.width*0.31f,Screen.height*0.55f,Screen.width*320/sw,Screen.height*40/sh),"  ")) //"interNetUrl "
					{
						Application.OpenURL("mailto:support@studio.example?subject=Test%20Subject&body=Test%20Body");
					}
					if(GUI.Button(new Rect(Screen.width*0.24f,Screen.height*0.8f,Screen.width*250/sw,Screen.height*50/sh),"  ")) //"iGoogle "
					{
						Application.OpenURL("http://www.studio.example");
					}
				}
				
				if(click==3 && !buttonsShow)
				{
					GUI.DrawTexture(sound_creditI_rect,ResourceManager.sound_creditI);
					
					// The content rect height scales scroll_area, so smaller bands scroll less;
					// its zero width means there is no horizontal scrolling.
					scrollPosition = GUI.BeginScrollView(new Rect(Screen.width*5/sw,Screen.height*165/sh, Screen.width*500/sw, Screen.height*550/sh), scrollPosition,new Rect(Screen.width*10/sw,Screen.height*320/sh, Screen.width*0/sw, Screen.height*scroll_area/sh));
			
					// Touch drags scroll the view only when the finger is between 20% and 90% of
					// the screen height; dragging upward raises scrollPosition.y and shows lower
					// lines.
					if (Input.touchCount > 0)
					{
						if(Input.GetTouch(0).phase ==TouchPhase.Moved && (gui_mouse_y)>Screen.height*0.20f && (gui_mouse_y)<Screen.height*0.90f)
						{
							Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
							scrollPosition.y +=  deltaPosition.y;
						}
					}
						// The label is 1500 design pixels tall, more than the content height, so
						// its text runs past the scrollable area only if scroll_area allows it.
						GUI.Label(new Rect(Screen.width*15/sw,Screen.height*340/sh,Screen.width*400/sw,Screen.height*1500/sh),"1. Blast : BOMB\n\t Recorded By :  audiofan1\n\n2. Fire Ink : Brewing 02\n\t Recorded By : recorder2\n\n3. Fireworks : small_rocket_flybys_and\n\t\t\t\t\t\t\t\t_explosion.aif\n\t Recorded By : fieldtaper3\n\n4. Pop : Pop Sound\n\t Recorded By : clipmaker4\n\n5. tap : Bepp....wav\n\t Recorded By : beepmaker5\n\n6. String Burn : old-vinyl\n\t Recorded By : studiohobby6\n\n7. rocket : gun-miss\n\t Recorded By : studiohobby6\n\n8. Open : Light_Switch-0001-Off.wav\n\t Recorded By : sampler7\n\n9. Trigger :  finger-snap-02\n\t Recorded By : studiohobby6",ToolSkin.customStyles[font_S]);
				
					GUI.EndScrollView();
					}
				
				
				// In the feedback form, the back button and Escape are not handled here; the
				// form's own cancel button leaves it.
				if(click!=4)
					{
						if(GUI.Button(backRect,string.Empty,ToolSkin.customStyles[28]))
							{
							lighter1.lighter_value_bool=false;
							broadcast_counter();
								if(soundStatus==1)
								{
									audio.PlayOneShot(ResourceManager.s_tap);
								}
								if(vibStatus==1)
								{
									Handheld.Vibrate();
								}
								// From the menu, back sets MenuPage's static fields and loads that
								// scene; from a panel, it only returns to the menu.
								if(buttonsShow)
								{
									MenuPage.check=true;
									MenuPage.MenuButton=1;
									Application.LoadLevel("MenuPage");
										
								}
								else
								{
									buttonsShow=true;	
								}
						}
				
						// Escape works like the back button; touchCancel blocks repeats until
						// GetKeyUp clears it.
						if(Input.GetKeyDown(KeyCode.Escape) && !touchCancel)
						{
							if(buttonsShow){
							
							MenuPage.check=true;
							MenuPage.MenuButton=1;
								lighter1.lighter_value_bool=false;
							Application.LoadLevel("MenuPage");
							}
							else
							{
								buttonsShow=true;	
							}
							touchCancel=true;
						}
						if(Input.GetKeyUp (KeyCode.Escape) && touchCancel)
						{lighter1.lighter_value_bool=false;
							touchCancel=false;
						}
					}
				GUI.skin=null;
				
				// Drawn after the rest of the page so the dialog lies on top.
				if(ispassPromp){
				Showpassworddialog();
				}
				
				show_wait_timer_gui();
		}
		}
		
		private void display_NavigationfullAds()
		{
		}
		
		void navigation_Counter()
		{
		}
		
		void broadcast_counter()
		{
		}
		
		void display_broadcast()
		{
		}
		
		void wait_timer_counter()
		{
		}
		
		void show_wait_timer_gui()
		{
		}
	//Validate email id with sample
	public static bool IsValidEmail(string strId) 
	{ 
		return System.Text.RegularExpressions.Regex.IsMatch(strId, @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
		
	}
	

	private void SubmitFeedBack()
	{
		// Checks in order: a blank email with the trigger text opens the password prompt,
		// otherwise a blank email asks for one; a given email must pass IsValidEmail, then the
		// message must be non-empty, and only then is the trigger text or a post considered.
		if(FeedbackEmail!=string.Empty)
		{
			bool valid = IsValidEmail(FeedbackEmail);
			if(valid && FeedbackMsg.Length>=0){	
				
				if(FeedbackMsg!=string.Empty){
					if(FeedbackMsg.ToString().Equals("123"))
					{
						ispassPromp=true;
					}
					else
					{
						// Set before posting so repeated Submit taps cannot send the form twice.
						count_feedback=1;
						sendFeedback();
					}
				}else{
					message="Please write your feedback.";
				}
			}else{
				message="please enter valid email id.";
				}
			
		}
		else
		{
			if(FeedbackMsg.ToString().Equals("123"))
			{
				ispassPromp=true;
			}
			else
			{
				message="please enter email id.";
			}
		}
	}
	
	public void sendFeedback()
	{
			// Posts the message, email, a fixed country field and the dropdown subject that
			// feedback_gui copied into DropDown_sub.
			WWWForm post = new WWWForm();
		post.AddField("desc",FeedbackMsg);
		post.AddField("email",FeedbackEmail);
		post.AddField("cname","India");
		post.AddField("sub",DropDown_sub);
		WWW www = new WWW("http://scms1.example/engine/unity_android/Feedback.php", post);
		StartCoroutine(WaitFor_getResponse(www));
	}
	
	/// <summary>
	/// Waits for the post. A reply of "1" shows success and resets the static dropdown state; "0"
	/// or a network error asks the user to retry; any other reply leaves message unchanged.
	/// </summary>
	public IEnumerator WaitFor_getResponse(WWW www) {
		yield return www;
		if(www.error==null){
		
			if(www.text=="1"){
				message="Your Feedback has been Received";
				listEntrySelected = 0;
				defaultEntryNumber = 0;
			}else if(www.text=="0"){
				message="Please Try After Some Time";
				}
		}else{
			message="Please Try After Some Time";
			}
		
		// Reset on every outcome so Submit works again.
		count_feedback=0;
		
	}
	
	 public  void ConfigTesting()
	{
		if(PassText!=string.Empty){
		
		// EscapeURL keeps characters such as & or spaces in the password from breaking the query
		// string.
		string passmatchurl="http://scms1.example/engine/unity_android/TestPwd.php?pwd="+WWW.EscapeURL(PassText)+"";
		WWW t_device = new WWW(passmatchurl);
		StartCoroutine(waitPassResponse(t_device));
		}else{
		message="Wrong Password";
		}
		}
	/// <summary>
	/// A reply of "1" disables this component, which stops its OnGUI, and enables the TestingModule
	/// on the same GameObject; any other reply or an error shows a note instead.
	/// </summary>
	public  IEnumerator waitPassResponse(WWW www) {
		yield return www;
		print("Passwordresponse is:"+www.text);
		if(www.error==null){
		if(www.text=="1"){
				
			enabled = false;
				GetComponent<TestingModule>().enabled=true;
		}else{
				
		message="Wrong Password";
		}
	}else{
		message="Please Try After Some Time";
		}
	}
	
	
	/// <summary>
	/// Redrawn on every OnGUI pass while ispassPromp is set; OK hides it and checks the typed text
	/// with the server.
	/// </summary>
	public void Showpassworddialog()
	{
		GUI.Box(new Rect(Screen.width*200/sw,Screen.height*100/sh,Screen.width*160/sw,Screen.height*120/sh),string.Empty,boxStyle);
		
		GUI.Label(new Rect(Screen.width*202/sw,Screen.height*102/sh,Screen.width*100/sw,Screen.height*30/sh),"Enter password");
		
		GUI.Label(new Rect(Screen.width*202/sw,Screen.height*135/sh,Screen.width*60/sw,Screen.height*30/sh),"password");
		
		GUI.SetNextControlName("MyPassField");
		// Masks the input with '*' and caps it at 25 characters.
		PassText=GUI.PasswordField(new Rect(Screen.width*264/sw,Screen.height*125/sh,Screen.width*85/sw,Screen.height*40/sh),PassText,"*"[0],25,TextfieldStyle);
		
		if(GUI.Button(new Rect(Screen.width*202/sw,Screen.height*170/sh,Screen.width*60/sw,Screen.height*40/sh),"OK",buttonStyle))
		{
			
			ispassPromp=false;
			ConfigTesting();
		}
		if(GUI.Button(new Rect(Screen.width*270/sw,Screen.height*170/sh,Screen.width*80/sw,Screen.height*40/sh),"Cancel",buttonStyle))
		{
			print("ispassPromp"+ispassPromp);
			ispassPromp=false;
			PassText=string.Empty;
		
			GUI.FocusControl("MyFeedbackField");
		
		}
		// Focus is given to the password field at the end of each pass so keystrokes go to it.
		GUI.FocusControl("MyPassField");
	}
	
	/// <summary>
	/// Window callback for the note; OK clears message, which returns OnGUI to the page.
	/// </summary>
	public void NoteWindow (int id){
		
		
		GUI.Label(new Rect(Screen.width*4/sw,Screen.height*24/sh,Screen.width*280/sw,Screen.height*120/sh),message,customskin.customStyles[15]);
		
		GUI.SetNextControlName("MyPassField");
		
		
		
		if(GUI.Button(new Rect(Screen.width*100/sw,Screen.height*150/sh,Screen.width*100/sw,Screen.height*38/sh),"OK",buttonStyle))
		{
			// After a successful send, reloading the scene empties the form, since its non-static
			// fields start fresh.
			if(message=="Your Feedback has been Received")
			{
				Application.LoadLevel("SettingPage");
			}
			message=string.Empty;
		}
	}
	
	 
	
	
	/// <summary>
	/// Draws the feedback form; the order matters, since the backgrounds come first, then the
	/// controls, then the header, the button captions and the email placeholder on top.
	/// </summary>
	void feedback_gui()
	{
		GUI.DrawTexture(promptrect,prompt);
		
		GUI.DrawTexture(emailrect,email);
		GUI.DrawTexture(textboxrect,TextBox);
		
		
		GUI.skin=customskin;
		
		
		customskin.customStyles[19].font =myFont2;
		customskin.customStyles[11].font =myFont3;
		// Both buttons use the same style and have empty content; the Cancel and Submit textures
		// drawn later give them their captions.
		if(GUI.Button(cancelrect,string.Empty,customskin.customStyles[17])){
			if(soundStatus==1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus==1)
			{
				Handheld.Vibrate();
			}
			// The static dropdown fields are reset by hand because reloading the scene does not
			// clear statics.
			Application.LoadLevel("SettingPage");
			listEntrySelected = 0;
			defaultEntryNumber = 0;
			ispassPromp=false;
		}
		if(GUI.Button(submitrect,string.Empty,customskin.customStyles[17])){
			if(soundStatus==1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			
			
			if(vibStatus==1)
			{
				Handheld.Vibrate();
			}
			// Ignored while count_feedback is 1, that is, while a post is pending.
			if(count_feedback==0){
				
				SubmitFeedBack();
			}
			
		}
		
		
		
		// Handles clicks and the open list; the button drawn just after it shows the current
		// subject in the header.
		List(suggestrect,showList,listEntry,new GUIContent(listSubjects[listEntrySelected].text),listSubjects,"button","box",generalListStyle);
		
						GUI.Button(suggestrect,Feedbackcontent,customskin.customStyles[19]);
		
						// Keeps the subject that sendFeedback posts in step with what the header
						// shows.
						DropDown_sub = Feedbackcontent.text;
		
		GUI.SetNextControlName("MyFeedbackField");
		// The email is capped at 35 characters and the message at 300.
		FeedbackEmail=GUI.TextField(new Rect(Screen.width*62/sw,Screen.height*232/sh,Screen.width*email.width/sw,Screen.height*email.height/sh),FeedbackEmail,35,customskin.customStyles[11]);
		FeedbackMsg=GUI.TextArea(new Rect(Screen.width*62/sw,Screen.height*382/sh,Screen.width*TextBox.width/sw,Screen.height*TextBox.height/sh),FeedbackMsg,300,customskin.customStyles[11]);
		
		
		// Strips every character except letters, digits, space and @ . _ + - on each pass, so a
		// character typed or pasted outside that set disappears at once.
		FeedbackEmail=Regex.Replace(FeedbackEmail,@"[^a-zA-Z0-9 @._+-]",string.Empty);
		GUI.skin=null;
		
		GUI.DrawTexture(new Rect(Screen.width*48/sw,Screen.height*105/sh,Screen.width*GiveyourfeedbackHeader.width/sw,Screen.height*GiveyourfeedbackHeader.height/sh),GiveyourfeedbackHeader);
		GUI.DrawTexture(new Rect(Screen.width*100/sw,Screen.height*635/sh,Screen.width*Cancel.width/sw,Screen.height*Cancel.height/sh),Cancel);
		
		GUI.DrawTexture(new Rect(Screen.width*285/sw,Screen.height*635/sh,Screen.width*Submit.width/sw,Screen.height*Submit.height/sh),Submit);	
		
		GUI.DrawTexture(new Rect(Screen.width*55/sw,Screen.height*205/sh,Screen.width*Email.width/sw,Screen.height*Email.height/sh),Email);	
		
		// Placeholder image shown inside the email field while it is empty.
		if(FeedbackEmail == string.Empty)
		{
			GUI.DrawTexture(new Rect(Screen.width*195/sw,Screen.height*240/sh,Screen.width*Email.width/sw,Screen.height*Email.height/sh),Email);	
		}
	}
	
	/// <summary>
	/// Builds three solid-colour styles, loads the skin, fonts and form textures, and lays out the
	/// form rects in design pixels.
	/// </summary>
	public void initializefeedbackrect()
	{
		boxStyle = new GUIStyle();
		boxTexture = new Texture2D (400, 400);
		
		buttonStyle = new GUIStyle();
		buttonTexture = new Texture2D (200, 200);
		buttonStyle.alignment = TextAnchor.MiddleCenter;
		
		
		// Fills only the inside of the box texture, leaving a 2-pixel border untouched.
		for (int y=2;y<boxTexture.height-2;y++)
			for (int x=2; x<boxTexture.width-2; x++)
			{
				color = new Color (0, 0, 0);
				boxTexture.SetPixel (x, y, color);
			}
			boxTexture.Apply ();
			boxStyle.normal.background = boxTexture;
		
		for (int y=0;y<buttonTexture.height;y++)
			for (int x=0; x<buttonTexture.width; x++)
			{
				color = new Color (255, 255, 255);
				buttonTexture.SetPixel (x, y, color);
			}
			buttonTexture.Apply ();
			buttonStyle.normal.textColor = Color.black;
			buttonStyle.normal.background = buttonTexture;
		
		
			TextfieldStyle = new GUIStyle();
			TextfieldTexture = new Texture2D (200, 200);
		
			for (int y=0;y<TextfieldTexture.height;y++)
				for (int x=0; x<TextfieldTexture.width; x++)
				{
					color = new Color (255, 255, 255);
					TextfieldTexture.SetPixel (x, y, color);
				}
				TextfieldTexture.Apply ();
		
				TextfieldStyle.normal.textColor = Color.black;
		
				TextfieldStyle.normal.background = TextfieldTexture;
		
				// Replaces any skin assigned in the Inspector with the one from Resources.
				customskin = Resources.Load ("Customskin") as GUISkin;
				// Must run before generalListStyle.font is set below, since that reads myFont2.
				checkResolution();
				smallbutton = Resources.Load("Prompts/Button_S") as Texture;
				prompt=Resources.Load("Feedback/Prompt") as Texture;
		
				email=Resources.Load("Feedback/Textbox_1")as Texture;
				TextBox=Resources.Load("Feedback/Textbox_2")as Texture;
				img=Resources.Load("Feedback/Textbox_2")as Texture;
				promptrect = new Rect(Screen.width*25/sw,Screen.height*75/sh,Screen.width*prompt.width/sw,Screen.height*prompt.height/sh);
				emailrect = new Rect(Screen.width*55/sw,Screen.height*225/sh,Screen.width*email.width/sw,Screen.height*email.height/sh);
				textboxrect = new Rect(Screen.width*55/sw,Screen.height*375/sh,Screen.width*TextBox.width/sw,Screen.height*TextBox.height/sh);
				cancelrect = new Rect(Screen.width*55/sw,Screen.height*610/sh,Screen.width*smallbutton.width/sw,Screen.height*smallbutton.height/sh);
				submitrect = new Rect(Screen.width*240/sw,Screen.height*610/sh,Screen.width*smallbutton.width/sw,Screen.height*smallbutton.height/sh);
				suggestrect = new Rect(Screen.width*55/sw,Screen.height*295/sh,Screen.width*email.width/sw,Screen.height*email.height/sh);
		
				Submit = Resources.Load("Feedback/Submit")as Texture;
				Cancel = Resources.Load("Prompts/Cancel")as Texture;
				Email = Resources.Load("Feedback/E-mail")as Texture;
		GiveyourfeedbackHeader = Resources.Load("Feedback/Give-your-feedback-Header")as Texture;
		
				 listSubjects[0]=new GUIContent("Suggest a Feature ");
				 listSubjects[1]=new GUIContent("Report a Problem");
				 listSubjects[2]=new GUIContent("Post an Enquiry");
				 generalListStyle.padding = new RectOffset(8,8,8,8);
				 generalListStyle.normal.textColor = Color.black;
				 generalListStyle.alignment = TextAnchor.MiddleCenter;
				 generalListStyle.font=myFont2;
				}
	
	
	
	
	
	//DropDown
	void List (Rect position, bool expandList, int listEntry, GUIContent defaultListEntry, GUIContent[] listToUse, GUIStyle buttonStyle, GUIStyle boxStyle, GUIStyle listStyle)
	{
		int index = GUIUtility.GetControlID (dropdownListHash, FocusType.Keyboard);
		if (Event.current.GetTypeForControl (index) == EventType.MouseDown && position.Contains (Event.current.mousePosition))
		{
			GUIUtility.hotControl = index;
			
			showList = !showList;
		}
		if (Event.current.GetTypeForControl (index) == EventType.MouseDown && !position.Contains (Event.current.mousePosition))
		{
			GUIUtility.hotControl = index;
		}
	
	
		// The header content is the entry passed in, which OnGUI builds from the current
		// selection.
		Feedbackcontent = defaultListEntry;
		// expandList is the showList value at call time, so a toggle above takes effect on the
		// next OnGUI pass.
		if (expandList)
		{
			// The list opens 27 unscaled pixels below the header, with a scaled width and height.
			Rect newPosition = new Rect(position.x,position.y+27,Screen.width*360/sw,Screen.height*250/sh);
			GUI.DrawTexture(newPosition,img);
				
			listEntrySelected = GUI.SelectionGrid(newPosition, listEntrySelected, listToUse, 1, listStyle);
				
		
			listEntry = listEntrySelected;
			// Commits and closes when the pick changes and the mouse is off the header; for
			// example, with 0 committed, picking "Report a Problem" gives 1 ≠ 0, so the list
			// closes and defaultEntryNumber becomes 1. Picking the committed entry again leaves
			// the list open.
			if (listEntrySelected != defaultEntryNumber && !position.Contains (Event.current.mousePosition))
			{
				GUIUtility.hotControl = index;
				showList = !showList;
				defaultEntryNumber = listEntrySelected;
			}
		
	}
}
}
