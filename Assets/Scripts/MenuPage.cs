/*
 * Drives a portrait menu screen drawn with Unity's immediate-mode GUI. It has a main page with
 * settings, more-apps, help and back buttons, a settings page with sound and vibration toggles and
 * a button to another scene, and a scrolling help page. Start loads textures through
 * ResourceManager, reads saved preferences and computes most rectangles once from a 480x800
 * reference layout. OnGUI then picks the page to draw from the static check and MenuButton values
 * on every GUI event. Buttons play a tap sound or vibrate only when the matching stored flag is 1,
 * and toggle changes are written to PlayerPrefs at once.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Button handlers play sounds through the AudioSource reached by the audio property, so the
/// GameObject is expected to carry one.
/// </summary>
public class MenuPage : MonoBehaviour {
	
	Rect	orange_bgRect;
	Rect 	settingsRect;
	Rect 	moreAppsRect;
	Rect 	helpRect;
	Rect 	shareRect;
	Rect 	gplusRect;
	Rect 	fbRect;
	Rect 	backRect;
	Rect 	helpPageRect;

	Rect 	blowIconRect;
	Rect 	engraveIconRect;
	Rect 	flashIconRect;
	Rect 	skinIconRect;
	Rect 	textureIconRect;
	Rect 	funIconRect;
	/// <summary>
	/// Assigned in the Inspector. Its customStyles array is indexed directly: 22 to 24 and 28 to 30
	/// for buttons, and font_S for help text. The skin therefore needs more than 48 custom styles.
	/// </summary>
	public GUISkin ToolSkin;									
	Rect 	soundRect;
	Rect 	vibRect;
	Rect 	aboutRect;
	Rect 	remAdsRect;
	Texture 	soundON;
	Texture 	soundOFF;
	Texture 	vibON;
	Texture 	vibOFF;
	/// <summary>
	/// Saved sound flag, 1 for on. soundFun chooses which toggle picture and action to show from
	/// this value, while soundStatus decides whether taps make a sound.
	/// </summary>
	public static int soundGlobal;
	public static int vibGlobal;
	Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// Chooses the page together with check: 0 is the main page, 1 is settings and 3 is help. The
	/// more-apps button sets 2 but leaves check false, so the main page stays. Being static, the
	/// value is not reset by Start.
	/// </summary>
	public static int MenuButton;
	Rect helpI_rect;
	Rect 	black_strip_rect1;
	Rect 	black_strip_rect2;
	Rect 	black_strip_rect3;
	Rect 	black_strip_rect4;
	Rect 	black_strip_rect5;
	Rect 	black_strip_rect6;
	Rect 	blow_text_rect;
	
	Rect 	B_help_text;
	Rect 	F_help_text;
	Rect 	E_help_text;
	Rect 	L_type_rect;
	Rect 	S_type_rect;
	Rect 	Fun_help_text;
	
	Rect 	flash_text_rect;
	Rect 	engrave_text_rect;
	Rect 	skin_text_rect;
	Rect 	texture_text_rect;
	Rect 	fun_text_rect;
	/// <summary>
	/// Index into ToolSkin.customStyles for the help labels, set from the screen width in
	/// checkResolution.
	/// </summary>
	int font_S;	

	Rect fb_like_rect;
	Rect gp_like_rect;
	Rect t_like_rect;
	
	/// <summary>
	/// Pointer height measured from the top of the screen, matching GUI coordinates. The help page
	/// uses it to limit touch scrolling.
	/// </summary>
	float gui_mouse_y = 0f;
	/// <summary>
	/// Keeps 1 when no saved value exists; Isbuyappenable keeps 0 in the same case.
	/// </summary>
	int Isfreeappenable = 1;
	int Isbuyappenable;
		
	/// <summary>
	/// Reference layout size. Every x or width is multiplied by Screen.width/sw and every y or
	/// height by Screen.height/sh, so positions keep their proportions on any screen.
	/// </summary>
	float sw = 480;
	float sh = 800;
	
	/// <summary>
	/// Local copies of the saved flags that gate the tap sound and vibration. They stay 0 when no
	/// preference has been saved.
	/// </summary>
	int soundStatus;
	int vibStatus;
	
	
	/// <summary>
	/// False shows the main page. Being static, it is shared by every instance and keeps its value
	/// until a button or Escape changes it.
	/// </summary>
	public static bool check = false; 
	
	GUIStyle boxStyle;
	Texture2D boxTexture;
	
	GUIStyle buttonStyle;
	Texture2D buttonTexture;
		
	
	Texture[] PW;
	
	Font myFont;	
	Font dollar;
	
	Font myFont1;	
	Color color;
	Font btnFont;
	
	Texture textnew;
	float fullapppricey;
	string productId;
	List<string>  getInAppproductId = new List<string> ();
	string sendproductID = "NA";
	string orderID = "NA";
	string message = string.Empty;
	
	
	int navigation = 0;
	int buyclick = 0;
	int success = 0;
	
	/// <summary>
	/// Set on the first Escape key-down and cleared on key-up. OnGUI runs several times per frame,
	/// so without this flag one press could trigger its action more than once.
	/// </summary>
	bool touchCancel = false;
	
	/// <summary>
	/// The rectangle sizes come from textures that ResourceManager.MenuPageResources provides, so
	/// that call must come before them. Everything set here is read by OnGUI.
	/// </summary>
	void Start () {
		checkResolution();
		
		ResourceManager.MenuPageResources();
	
		
		if(PlayerPrefs.HasKey("IsFreeAppEnable"))
		{
			Isfreeappenable=PlayerPrefs.GetInt("IsFreeAppEnable");
		}
		if(PlayerPrefs.HasKey("IsBuyAppEnable"))
		{
			Isbuyappenable=PlayerPrefs.GetInt("IsBuyAppEnable");
		}
			// All rectangles are built once, so they do not follow a later change in screen size.
			orange_bgRect = new Rect(Screen.width*0f/sw, Screen.height*0f/sh, Screen.width*ResourceManager.orange_bg.width/sw,Screen.height*ResourceManager.orange_bg.height/sh);
		// On a 1080x1920 screen this starts at x 118*1080/480 = 265.5 and y 210*1920/800 = 504.
		// Texture sizes scale the same way, so the art is stretched to the screen rather than kept
		// at pixel size.
		settingsRect = new Rect(Screen.width*118/sw, Screen.height*210/sh, Screen.width*ResourceManager.settingsUN.width/sw,Screen.height*ResourceManager.settingsUN.height/sh);
		moreAppsRect = new Rect(Screen.width*118/sw, Screen.height*310/sh, Screen.width*ResourceManager.moreAppsUN.width/sw, Screen.height*ResourceManager.moreAppsUN.height/sh);
		helpRect = new Rect(Screen.width*118/sw, Screen.height*410/sh, Screen.width*ResourceManager.helpUN.width/sw, Screen.height*ResourceManager.helpUN.height/sh);
		shareRect = new Rect(Screen.width*118/sw,Screen.height*510/sh,Screen.width*ResourceManager.shareUN.width/sw,Screen.height*ResourceManager.shareUN.height/sh);
		
		fb_like_rect = new Rect(Screen.width*140/sw,Screen.height*590/sh,Screen.width*ResourceManager.fb_likeUN.width/sw,Screen.height*ResourceManager.fb_likeUN.height/sh);
		gp_like_rect= new Rect(Screen.width*210/sw,Screen.height*590/sh, Screen.width*ResourceManager.gp_likeUN.width/sw,Screen.height*ResourceManager.gp_likeUN.height/sh);
		t_like_rect= new Rect(Screen.width*280/sw,Screen.height*590/sh, Screen.width*ResourceManager.t_likeUN.width/sw,Screen.height*ResourceManager.t_likeUN.height/sh);
		
		backRect = new Rect(Screen.width*15/sw, Screen.height*40/sh,Screen.width*ResourceManager.backUN.width/sw, Screen.height*ResourceManager.backUN.height/sh);
		soundRect = new Rect(Screen.width*118/sw,Screen.height*210/sh,Screen.width*ResourceManager.button.width/sw,Screen.height*ResourceManager.button.height/sh);
		vibRect = new Rect(Screen.width*118/sw,Screen.height*310/sh,Screen.width*ResourceManager.button.width/sw,Screen.height*ResourceManager.button.height/sh);
		aboutRect = new Rect(Screen.width*118/sw,Screen.height*410/sh,Screen.width*ResourceManager.aboutUN.width/sw,Screen.height*ResourceManager.aboutUN.height/sh);
	    remAdsRect = new Rect(Screen.width*118/sw,Screen.height*510/sh,Screen.width*ResourceManager.remAdsUN.width/sw,Screen.height*ResourceManager.remAdsUN.height/sh);

		helpI_rect = new Rect(Screen.width*185/sw,Screen.height*60/sh,Screen.width*ResourceManager.helpI.width/sw,Screen.height*ResourceManager.helpI.height/sh);
		
		// Six strips 180 units apart, from 350 to 1250. They sit in the help page's scroll
		// content, which begins at y 320.
		black_strip_rect1 = new Rect(Screen.width*15/sw, Screen.height*350/sh,Screen.width*ResourceManager.black_strip.width/sw,Screen.height*ResourceManager.black_strip.height/sh);
		black_strip_rect2 = new Rect(Screen.width*15/sw, Screen.height*530/sh,Screen.width*ResourceManager.black_strip.width/sw,Screen.height*ResourceManager.black_strip.height/sh);
		black_strip_rect3 = new Rect(Screen.width*15/sw, Screen.height*710/sh,Screen.width*ResourceManager.black_strip.width/sw,Screen.height*ResourceManager.black_strip.height/sh);
		black_strip_rect4 = new Rect(Screen.width*15/sw, Screen.height*890/sh,Screen.width*ResourceManager.black_strip.width/sw,Screen.height*ResourceManager.black_strip.height/sh);
		black_strip_rect5 = new Rect(Screen.width*15/sw, Screen.height*1070/sh,Screen.width*ResourceManager.black_strip.width/sw,Screen.height*ResourceManager.black_strip.height/sh);
		black_strip_rect6 = new Rect(Screen.width*15/sw, Screen.height*1250/sh,Screen.width*ResourceManager.black_strip.width/sw,Screen.height*ResourceManager.black_strip.height/sh);
		
		blow_text_rect = new Rect(Screen.width*30/sw, Screen.height*320/sh,Screen.width*ResourceManager.blow_text.width/sw,Screen.height*ResourceManager.blow_text.height/sh);
		flash_text_rect = new Rect(Screen.width*30/sw, Screen.height*495/sh,Screen.width*ResourceManager.flash_text.width/sw,Screen.height*ResourceManager.flash_text.height/sh);
		engrave_text_rect = new Rect(Screen.width*30/sw, Screen.height*675/sh,Screen.width*ResourceManager.engrave_text.width/sw,Screen.height*ResourceManager.engrave_text.height/sh);
		texture_text_rect = new Rect(Screen.width*30/sw, Screen.height*855/sh,Screen.width*ResourceManager.texture_text.width/sw,Screen.height*ResourceManager.texture_text.height/sh);
		skin_text_rect = new Rect(Screen.width*30/sw, Screen.height*1035/sh,Screen.width*ResourceManager.skin_text.width/sw,Screen.height*ResourceManager.skin_text.height/sh);
		fun_text_rect = new Rect(Screen.width*30/sw, Screen.height*1215/sh,Screen.width*ResourceManager.fun_text.width/sw,Screen.height*ResourceManager.fun_text.height/sh);
		
		B_help_text = new Rect(Screen.width*110/sw, Screen.height*384/sh,Screen.width*100/sw,Screen.height*100/sh);
		F_help_text = new Rect(Screen.width*110/sw, Screen.height*558/sh,Screen.width*100/sw,Screen.height*100/sh);
		E_help_text = new Rect(Screen.width*110/sw, Screen.height*747.5f/sh,Screen.width*100/sw,Screen.height*100/sh);
		L_type_rect = new Rect(Screen.width*110/sw, Screen.height*925/sh,Screen.width*100/sw,Screen.height*100/sh);
		S_type_rect = new Rect(Screen.width*110/sw, Screen.height*1108/sh,Screen.width*100/sw,Screen.height*100/sh);
		Fun_help_text = new Rect(Screen.width*110/sw, Screen.height*1278/sh,Screen.width*100/sw,Screen.height*100/sh);
		
		// Each icon shares its top edge with one strip. Texture uses the fourth strip (890) and
		// skin the fifth (1070), matching where their title textures are placed.
		blowIconRect = new Rect(Screen.width*15/sw, Screen.height*350/sh,Screen.width*ResourceManager.help_blowIcon.width/sw,Screen.height*ResourceManager.help_blowIcon.height/sh);
		flashIconRect = new Rect(Screen.width*15/sw, Screen.height*530/sh,Screen.width*ResourceManager.help_flashIcon.width/sw,Screen.height*ResourceManager.help_flashIcon.height/sh);
		engraveIconRect = new Rect(Screen.width*10/sw, Screen.height*710/sh,Screen.width*ResourceManager.help_engraveIcon.width/sw,Screen.height*ResourceManager.help_engraveIcon.height/sh);
		skinIconRect = new Rect(Screen.width*10/sw, Screen.height*1070/sh,Screen.width*ResourceManager.help_skinIcon.width/sw,Screen.height*ResourceManager.help_skinIcon.height/sh);
		textureIconRect = new Rect(Screen.width*10/sw, Screen.height*890/sh,Screen.width*ResourceManager.help_textureIcon.width/sw,Screen.height*ResourceManager.help_textureIcon.height/sh);
		funIconRect = new Rect(Screen.width*10/sw, Screen.height*1250/sh,Screen.width*ResourceManager.help_funIcon.width/sw,Screen.height*ResourceManager.help_funIcon.height/sh);
		
				
		// A missing key leaves soundStatus at 0 and the static soundGlobal at its earlier value,
		// so taps stay silent until sound is switched on.
		if (PlayerPrefs.HasKey("Sound"))
		{
			soundGlobal = PlayerPrefs.GetInt("Sound");
			soundStatus = PlayerPrefs.GetInt("Sound");
		}
		
		if (PlayerPrefs.HasKey("Vibration"))
		{
			vibGlobal = PlayerPrefs.GetInt("Vibration");
			vibStatus = PlayerPrefs.GetInt("Vibration");
		}
	
	}
	
	void Update () 
	{	
		// Input.mousePosition has its origin at the bottom, while GUI space starts at the top, so
		// y is flipped here.
		gui_mouse_y = Screen.height - Input.mousePosition.y;	
	
	}
	
	/// <summary>
	/// Unity calls this once per GUI event, usually several times each frame. The page is therefore
	/// chosen anew on every call, for layout and repaint as well as input.
	/// </summary>
	void OnGUI()
	{
		GUI.enabled = true; 		
		
		GUI.enabled = true;
		GUI.skin = ToolSkin;

		
		// If a button in this block sets check to true, the matching page block below also draws
		// during this same pass.
		if (check == false)
		{
			GUI.DrawTexture(orange_bgRect, ResourceManager.orange_bg);
			
			// Switches to the settings page without loading a scene.
			if(GUI.Button(settingsRect, string.Empty,ToolSkin.customStyles[22]))
			{
				if (soundStatus == 1)
					audio.PlayOneShot (ResourceManager.s_tap);
				
				if (vibStatus == 1)
					Handheld.Vibrate();
				
					wait_timer_counter();
				navigation_Counter();
				check = true;
				MenuButton = 1;
				
			}
			
			if(GUI.Button(moreAppsRect, string.Empty,ToolSkin.customStyles[23]))
			{
				if (soundStatus == 1)
				audio.PlayOneShot (ResourceManager.s_tap);
				
				if (vibStatus == 1)
				Handheld.Vibrate();
				
				MenuButton = 2;
				// Leaves check false, so the main page is still shown when the user comes back
				// from the browser.
				Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
			}
			
			if(GUI.Button(helpRect, string.Empty,ToolSkin.customStyles[24]))
			{
				if (soundStatus == 1)
				audio.PlayOneShot (ResourceManager.s_tap);
				
				if (vibStatus == 1)
				Handheld.Vibrate();
				
				wait_timer_counter();
				broadcast_counter();
				navigation_Counter();
				check = true;
				MenuButton = 3;
			}
			
			if(GUI.Button(backRect, string.Empty,ToolSkin.customStyles[28]))
			{
				if (soundStatus == 1)
				audio.PlayOneShot (ResourceManager.s_tap);
				
				if (vibStatus == 1)
				Handheld.Vibrate();
				
				broadcast_counter();
				lighter1.lighter_value_bool = false;
				// Escape below performs the same scene change, but without the tap sound or
				// vibration.
				Application.LoadLevel("ToolWindow");
			}
		
			// Only the first key-down counts until the key is released, as touchCancel explains.
			if (Input.GetKeyDown (KeyCode.Escape) && !touchCancel)
			{
				lighter1.lighter_value_bool = false;
				Application.LoadLevel("ToolWindow");
				touchCancel = true;
			}
			if (Input.GetKeyUp (KeyCode.Escape) && touchCancel)
			{
				touchCancel = false;
			}
			
			
		}
		
		// Settings page, drawn only after the settings button has set check.
		if (MenuButton == 1 && check == true)
		{
			GUI.DrawTexture(orange_bgRect, ResourceManager.orange_bg);
			soundFun();

			if(GUI.Button(aboutRect, string.Empty,ToolSkin.customStyles[30]))
			{
				if (soundStatus == 1)
				audio.PlayOneShot (ResourceManager.s_tap);
				
				if (vibStatus == 1)
				Handheld.Vibrate();
				wait_timer_counter();
				navigation_Counter();
				// Leaves check and MenuButton as they are, so the settings page is what shows if
				// this scene is loaded again.
				Application.LoadLevel("SettingPage");
				
			}
			
			if(GUI.Button(backRect, string.Empty, ToolSkin.customStyles[28]))
			{
				broadcast_counter();
				if (soundStatus == 1)
				audio.PlayOneShot (ResourceManager.s_tap);
				
				if (vibStatus == 1)
				Handheld.Vibrate();
				lighter1.lighter_value_bool = false;
			    
				// Clearing both values brings back the main page from the next GUI event without
				// reloading the scene.
				check = false;
				MenuButton = 0;
				
			}
			
			if (Input.GetKeyDown (KeyCode.Escape) && !touchCancel)
			{
				check = false;
				MenuButton = 0;
				
				touchCancel = true;
			}
			if (Input.GetKeyUp (KeyCode.Escape) && touchCancel)
			{
				touchCancel = false;
			}
			
			
		}

		
		
		// Help page. Unlike the settings page, this block tests only MenuButton.
		if (MenuButton == 3)
		{
			GUI.DrawTexture(orange_bgRect, ResourceManager.orange_bg);
			GUI.DrawTexture(helpI_rect, ResourceManager.helpI);	
			
			// The view is 530 units tall and the content 1050, so about half the list shows at
			// once. Content coordinates start at y 320, which is why the strips, labels and icons
			// below use y values from 320 upward. A content width of 0 gives no horizontal
			// scrolling.
			scrollPosition = GUI.BeginScrollView (new Rect(Screen.width * 5/sw, Screen.height*140/sh, Screen.width * 500/sw, Screen.height * 530/sh), scrollPosition,  
			                                  	  new Rect(Screen.width * 10/sw, Screen.height*320/sh,  Screen.width * 0f/sw, Screen.height * 1050f/sh));		
			
			
			// Adds the first finger's vertical movement to the scroll offset, so dragging up by 40
			// pixels raises the offset by 40. Drags with the pointer in the top fifth or bottom
			// tenth of the screen are ignored.
			if (Input.touchCount > 0) {
				if (Input.GetTouch (0).phase == TouchPhase.Moved) {
			
					if (gui_mouse_y > Screen.height*0.2f && gui_mouse_y < Screen.height*0.9f) {
						
						Vector2 touchDeltaPosition = Input.GetTouch (0).deltaPosition;
						scrollPosition.y += touchDeltaPosition.y;
					}
				}
			}
			
			// Draw order sets the layering: strips first, then labels, then title textures, with
			// icons on top.
			GUI.DrawTexture(black_strip_rect1, ResourceManager.black_strip);
			GUI.DrawTexture(black_strip_rect2, ResourceManager.black_strip);
			GUI.DrawTexture(black_strip_rect3, ResourceManager.black_strip);
			GUI.DrawTexture(black_strip_rect4, ResourceManager.black_strip);
			GUI.DrawTexture(black_strip_rect5, ResourceManager.black_strip);
			GUI.DrawTexture(black_strip_rect6, ResourceManager.black_strip);
			
			// On an 800-pixel-wide screen font_S is 47, so every help label uses custom style 47.
			GUI.Label(B_help_text," Blow on your phone's mic to put \n out the flame." ,ToolSkin.customStyles[font_S]);
			GUI.Label(F_help_text,"Tap on the Flashlight icon and a \nbright flashlight will illuminate \nfrom the back of your phone." ,ToolSkin.customStyles[font_S]);
			GUI.Label(E_help_text,"Write what you want in exclusive \nfire animation." ,ToolSkin.customStyles[font_S]);
			GUI.Label(L_type_rect,"Choose your favourite lighter from\na wide range." ,ToolSkin.customStyles[font_S]);
			GUI.Label(S_type_rect," Many exciting designs & colors of \n lighters to choose from." ,ToolSkin.customStyles[font_S]);
			GUI.Label(Fun_help_text," Just drag the icons given at the \n bottom and enjoy the amazing fun\n effects." ,ToolSkin.customStyles[font_S]);

			
			GUI.DrawTexture(blow_text_rect, ResourceManager.blow_text);			
			GUI.DrawTexture(flash_text_rect, ResourceManager.flash_text);			
			GUI.DrawTexture(engrave_text_rect, ResourceManager.engrave_text);			
			GUI.DrawTexture(texture_text_rect, ResourceManager.texture_text);			
			GUI.DrawTexture(skin_text_rect, ResourceManager.skin_text);			
			GUI.DrawTexture(fun_text_rect, ResourceManager.fun_text);			
			
			GUI.DrawTexture(blowIconRect, ResourceManager.help_blowIcon);			
			GUI.DrawTexture(engraveIconRect, ResourceManager.help_engraveIcon);			
			GUI.DrawTexture(flashIconRect, ResourceManager.help_flashIcon);			
			GUI.DrawTexture(skinIconRect, ResourceManager.help_skinIcon);			
			GUI.DrawTexture(textureIconRect, ResourceManager.help_textureIcon);			
			GUI.DrawTexture(funIconRect, ResourceManager.help_funIcon);			
			
			
							
			// The back button and Escape come after EndScrollView, so they use screen coordinates
			// and stay fixed while the list scrolls.
			GUI.EndScrollView ();
			
			if(GUI.Button(backRect, string.Empty, ToolSkin.customStyles[28]))
			{
				broadcast_counter();
				if (soundStatus == 1)
				audio.PlayOneShot (ResourceManager.s_tap);
				
				if (vibStatus == 1)
				Handheld.Vibrate();
				lighter1.lighter_value_bool = false;

				check = false;
				MenuButton = 0;
				
			}
			
			if (Input.GetKeyDown (KeyCode.Escape) && !touchCancel)
			{
				check = false;
				MenuButton = 0;
				touchCancel = true;
			}
			if (Input.GetKeyUp (KeyCode.Escape) && touchCancel)
			{
				touchCancel = false;
			}
		}
		// Restores the default skin, so GUI code that runs after this is not drawn with ToolSkin.
		GUI.skin = null;
		
		show_wait_timer_gui();
	}
	
	/// <summary>
	/// Maps screen width to a style index: below 700 gives 45, 700 to 719 gives 46, 720 to 1079
	/// gives 47, and 1080 or wider gives 48. It runs only from Start, so a later change in width
	/// keeps the first index.
	/// </summary>
	void checkResolution()
	{
		if(Screen.width < 400) // small SD size cases.
		{
			font_S = 45;
		}
		else if(Screen.width >= 400 && Screen.width < 500)  // big SD size cases.
		{
			font_S = 45;
		}
		else if(Screen.width >= 500 && Screen.width < 700) // small HD size cases.
		{
			font_S = 45;
		}
		else if(Screen.width >= 700 && Screen.width < 720) // big HD size cases.
		{
			font_S = 46;
		}
		else if(Screen.width >= 720 && Screen.width < 1080) // small FHD size cases.
		{
			font_S = 47;
		}
		else if(Screen.width >= 1080) // big FHD size cases.
		{
			font_S = 48;
		} else {
			
			font_S = 48;
		}
	}
	
	void display_NavigationfullAds()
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
	
	
	
	
	
	//*******************wait timer**********************
	
	void wait_timer_counter()
	{
	}
	
	void show_wait_timer_gui()
	{
		
	}
	
	/// <summary>
	/// Draws the two settings toggles. Each button is drawn with style 29, then the on or off
	/// texture is drawn over it. The picture shows the current flag while the button area takes the
	/// click.
	/// </summary>
	void soundFun()
	{
		if (soundGlobal == 0)
						{
							if(GUI.Button(soundRect, string.Empty,ToolSkin.customStyles[29]))
								{
									// soundStatus is checked before it changes. Turning sound on
									// therefore plays no tap, while turning it off plays one last
									// tap.
									if (soundStatus == 1)
									audio.PlayOneShot (ResourceManager.s_tap);
										
									if (vibStatus == 1)
									Handheld.Vibrate();
									
								// The new flag is saved and then read back into soundGlobal and
								// soundStatus, so the preference and both fields stay equal.
								AudioListener.volume = 1;
								PlayerPrefs.SetInt ("Sound", 1);
								soundGlobal = PlayerPrefs.GetInt("Sound");
								soundStatus = PlayerPrefs.GetInt("Sound");
								
								}
							GUI.DrawTexture(new Rect(Screen.width*182/sw,Screen.height*231/sh,Screen.width*ResourceManager.soundoff.width/sw,Screen.height*ResourceManager.soundoff.height/sh) ,ResourceManager.soundoff);							
						}
						else
						{
							if(GUI.Button(soundRect, string.Empty, ToolSkin.customStyles[29]))
							{
								if (soundStatus == 1)
								audio.PlayOneShot (ResourceManager.s_tap);
									
								if (vibStatus == 1)
								Handheld.Vibrate();
								
								AudioListener.volume = 0;
								PlayerPrefs.SetInt ("Sound", 0);
								soundGlobal = PlayerPrefs.GetInt("Sound");
								soundStatus = PlayerPrefs.GetInt("Sound");
								
							}
							GUI.DrawTexture(new Rect(Screen.width*182/sw,Screen.height*231/sh,Screen.width*ResourceManager.soundon.width/sw,Screen.height*ResourceManager.soundon.height/sh),ResourceManager.soundon);
						}
		
						// Vibration works the same way but leaves the audio volume alone. Enabling
						// it does not vibrate, because vibStatus is still 0 at the check, while
						// disabling it vibrates once.
						if (vibGlobal == 0)
							{
								if(GUI.Button(vibRect, string.Empty, ToolSkin.customStyles[29]))
								{							
									if (soundStatus == 1)
									audio.PlayOneShot (ResourceManager.s_tap);
									
									if (vibStatus == 1)
									Handheld.Vibrate();
								PlayerPrefs.SetInt ("Vibration", 1);
								vibGlobal = PlayerPrefs.GetInt("Vibration");
								vibStatus = PlayerPrefs.GetInt("Vibration");
									
								}
								GUI.DrawTexture(new Rect(Screen.width*164/sw,Screen.height*332/sh,Screen.width*ResourceManager.viboff.width/sw,Screen.height*ResourceManager.viboff.height/sh),ResourceManager.viboff);
							}
								else
							{
								if(GUI.Button(vibRect, string.Empty, ToolSkin.customStyles[29]))
								{
									if (soundStatus == 1)
									audio.PlayOneShot (ResourceManager.s_tap);
									
									if (vibStatus == 1)
									Handheld.Vibrate();
								PlayerPrefs.SetInt ("Vibration", 0);
								vibGlobal = PlayerPrefs.GetInt("Vibration");
								vibStatus = PlayerPrefs.GetInt("Vibration");
									
								}
								GUI.DrawTexture(new Rect(Screen.width*164/sw,Screen.height*332/sh,Screen.width*ResourceManager.vibon.width/sw,Screen.height*ResourceManager.vibon.height/sh),ResourceManager.vibon);
							}
	}
	
	/// <summary>
	/// Has the signature of a GUI.Window callback and uses an 800x480 landscape reference instead
	/// of sw and sh. Pressing OK with a non-empty message loads main_menu, and the message is
	/// cleared in either case.
	/// </summary>
	void NoteWindow(int id) 
	  {
		GUI.Label(new Rect(Screen.width*14/800f, Screen.height*24/480f, Screen.width*370/800f, Screen.height*80/480f), message);
		if (GUI.Button(new Rect(Screen.width*150/800f,Screen.height*120/480f, Screen.width*200/800f, Screen.height*38/480f), "OK", buttonStyle))
		{		
			if(message != string.Empty)
			{
				Application.LoadLevel("main_menu");
			} 
			message = string.Empty;
		}
			
	} 
}
