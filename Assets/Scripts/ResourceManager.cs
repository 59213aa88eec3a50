/*
 * Holds textures and audio clips in static fields so that any script can reach them, and fills
 * those fields from assets under Resources folders through a set of static loader methods, one per
 * screen or feature. A field stays null until a loader that assigns it has run, so a caller must
 * invoke the right loader before drawing with its fields. Some loaders assign the same fields (the
 * orange background, the back button, the skip button and the slider pair), but always from the
 * same path, so the order of those calls does not change the values. Arrays are rebuilt on each
 * call, and entry i takes the asset numbered i+1.
 */
using UnityEngine;

/// <summary>
/// No instance members are used; every field and loader is static, so the loaded assets are shared
/// across scenes and objects without needing a component in the scene.
/// </summary>
public class ResourceManager:MonoBehaviour
{
	//############################## TOOLS RESOURCES ##############################
	
	public static Texture orange_bg;
	
	/// <summary>
	/// Texture pairs ending in UN and S are always loaded side by side from matching paths; a
	/// caller picks one of the two for the same button.
	/// </summary>
	public static Texture blowUN;
	
	public static Texture blowS;
	
	public static Texture flashlightUN;
	
	public static Texture flashlightS;
	
	public static Texture engraveUN;
	
	public static Texture engraveS;
	
	public static Texture lightertypeUN;
	
	public static Texture lightertypeS;
	
	public static Texture menuUN;
	
	public static Texture menuS;
	
	public static Texture lighterskinUN;
	
	public static Texture lighterskinS;
	
	public static Texture settingUN;
	
	public static Texture settingS;
	
	// help page Resources
	public static Texture helpPage;
	
	public static Texture help_blowIcon;
	
	public static Texture help_engraveIcon;
	
	public static Texture help_flashIcon;
	
	public static Texture help_skinIcon;
	
	public static Texture help_textureIcon;
	
	public static Texture help_funIcon;
	
	public static Texture funUN;
	
	public static Texture funS;
	
	// Help Page Text tab
	public static Texture blow_text;
	
	public static Texture flash_text;
	
	public static Texture engrave_text;
	
	public static Texture texture_text;
	
	public static Texture skin_text;
	
	public static Texture fun_text;
	
	//##################################################################
	
	//###################### ENGRAVE RESOURCES ###########################
	
	public static Texture slider;
	
	/// <summary>
	/// Assigned by both EngraveResources and LighterSettingResources from the same path, so either
	/// loader is enough to make it usable.
	/// </summary>
	public static Texture sliderCircle;
	
	public static Texture sliderFill;
	
	public static Texture editUN;
	
	public static Texture editS;
	
	public static Texture sizeUN;
	
	public static Texture sizeS;
	
	public static Texture redrawUN;
	
	public static Texture redrawS;
	
	public static Texture liveWallpaperUN;
	
	public static Texture liveWallpaperS;
	
	//########################## FLASHLIGHT RESOURCES ##################################
	
	public static Texture temp;
	
	public static Texture slider_v;
	
	public static Texture f_blue;
	
	public static Texture f_green;
	
	public static Texture f_grey;
	
	public static Texture f_white;
	
	//##########################LIGHTER RESOURCES #############################
	
	public static Texture batteryMeter;
	
	public static Texture meterLine;
	
	public static Texture left;
	
	public static Texture right;
	
	public static Texture L_select;
	
	public static Texture LowerBar;
	
	public static Texture UpperBar;
	
	public static Texture CameraUN;
	
	public static Texture CameraS;
	
	public static Texture GalleryUN;
	
	public static Texture GalleryS;
	
	/// <summary>
	/// Ten entries after LighterResources runs; index i holds the asset T_(i+1), so valid indices
	/// run from 0 to 9.
	/// </summary>
	public static Texture[] LighterTex;
	
	/// <summary>
	/// Sixty-two entries from the lowerSkins folder, indexed one below the file number, so
	/// SkinTex[0] is asset "1" and SkinTex[61] is asset "62".
	/// </summary>
	public static Texture[] SkinTex;
	
	/// <summary>
	/// Five small fun icons; index i maps to f_(i+1), in step with FunBigTex at the same index.
	/// </summary>
	public static Texture[] FunTex;
	
	/// <summary>
	/// Five large fun images paired index by index with FunTex, so FunTex[2] and FunBigTex[2] come
	/// from f_3 and fbig_3.
	/// </summary>
	public static Texture[] FunBigTex;
	
	//############################## Lighter Setting Resources ###############################
	
	public static Texture brightUN;
	
	public static Texture brightS;
	
	public static Texture flameColorUN;
	
	public static Texture flameColorS;
	
	public static Texture flameHeightUN;
	
	public static Texture flameHeightS;
	
	//######################### MENU & SETTING PAGE RESOURCES ########################
	
	public static Texture ab_product;
	
	public static Texture ab_company;
	
	public static Texture settingsUN;
	
	public static Texture settingsS;
	
	public static Texture moreAppsUN;
	
	public static Texture moreAppsS;
	
	public static Texture helpUN;
	
	public static Texture helpS;
	
	public static Texture shareUN;
	
	public static Texture shareS;
	
	public static Texture gplusUN;
	
	public static Texture gplusS;
	
	public static Texture fbUN;
	
	public static Texture fbS;
	
	public static Texture backUN;
	
	public static Texture backS;
	
	public static Texture soundon;
	
	public static Texture soundoff;
	
	public static Texture vibon;
	
	public static Texture viboff;
	
	public static Texture aboutUN;
	
	public static Texture aboutS;
	
	public static Texture remAdsUN;
	
	public static Texture remAdsS;
	
	public static Texture button;
	
	public static Texture aboutProductUN;
	
	public static Texture aboutProductS;
	
	public static Texture aboutComUN;
	
	public static Texture aboutComS;
	
	public static Texture soundCreditUN;
	
	public static Texture soundCreditS;
	
	public static Texture feedbackUN;
	
	public static Texture feedbackS;
	
	public static Texture helpI;
	
	public static Texture sound_creditI;
	
	public static Texture fb_likeS;
	
	public static Texture fb_likeUN;
	
	public static Texture t_likeS;
	
	public static Texture t_likeUN;
	
	public static Texture gp_likeS;
	
	public static Texture gp_likeUN;
	
	public static Texture black_strip;
	
	
	//######################### LIGHTER SKIN RESOURCES ################################## 
	public static Texture[] b_cap1;
	
	/// <summary>
	/// Ten entries from skinResources, BL1 through BL10, while b_cap1 beside it has only four, so
	/// indices valid for one are not valid for the other.
	/// </summary>
	public static Texture[] b_foot1;
	
	public static Texture[] bottom1;
	
	public static Texture[] cap1;
	
	public static Texture[] bottom2;
	
	public static Texture[] cap2;
	
	public static Texture[] bottom3;
	
	public static Texture[] bottom4;
	
	public static Texture[] trigger3;
	
	public static Texture[] trigger4;
	
	public static Texture[] L1_icon;
	
	public static Texture[] L2_icon;
	
	public static Texture[] L3_icon;
	
	public static Texture[] L4_icon;
	
	public static Texture[] L7_trigger;
	
	public static Texture[] L8_trigger;
	
	/// <summary>
	/// Two entries built by the same loop as the trigger arrays, CircleGlow_1 at index 0 and
	/// CircleGlow_2 at index 1.
	/// </summary>
	public static Texture[] CircleGlow;
	
	/// <summary>
	/// Single texture read from the Lighter3 folder, while mid4 reads a file of the same name from
	/// the Lighter4 folder.
	/// </summary>
	public static Texture mid3;

	public static Texture mid4;
	
	public static Texture trigger12;
	
	public static Texture mid12;
	
	public static Texture candle_stand;
	
	/// <summary>
	/// Unlike L7_trigger and L8_trigger this is a single texture, not a two-entry array.
	/// </summary>
	public static Texture L9_trigger;
	
	
	public static Texture trigger6;
	
	public static Texture trigger10;
	
	//######################## LIGHTER SOUND RESOURCES ##############################
	
	public static AudioClip fouth_lighter_sound;
	
	/// <summary>
	/// Clips here are filled only by soundResources, which must run before any of them is played.
	/// </summary>
	public static AudioClip s_tap;
	
	public static AudioClip s_bg;
	
	public static AudioClip s_dynamiteBlast;
	
	public static AudioClip s_engrave;
	
	public static AudioClip s_firework;
	
	public static AudioClip s_popcorn;
	
	public static AudioClip s_rocket;
	
	public static AudioClip s_dynamiteString;
	
	
	//###################################################################################
	
	//################################ EXPLODE RESOURCES ################################
	
	public static Texture exit_bg;
	
	public static Texture exit_text;
	
	public static Texture exit_noS;
	
	public static Texture exit_noUS;
	
	public static Texture exit_yesS;
	
	public static Texture exit_yesUS;
	
	/// <summary>
	/// Loaded by ToolResources together with the exit prompt textures.
	/// </summary>
	public static Texture transparent;

	public static Texture prompt_text;

	public static Texture prompt_text_1;

	public static Texture prompt_ok_S;

	public static Texture prompt_ok_US;
	
	public static Texture drag_fun_prompt;

	public static Texture minus;

	public static Texture plus;

	public static Texture finger;

	public static Texture black_screen;
	
	public static Texture more_skin;
	
	/// <summary>
	/// Written by both ToolResources and EngraveResources from "Tools/skip_us", so either call
	/// makes it available.
	/// </summary>
	public static Texture skip_button;
	
	public static Texture touch_to_draw;
	
	public static Texture tutorial;

	public static Texture drag_it;

	public static Texture slide_down;

	public static Texture slide_right;

	public static Texture press_right;

	public static Texture move_up;

	public static Texture tap_here;

	public static Texture flick_here;

	public static Texture move_down;


	//#######################################################################
	
	//############# SCREEN PLANE RESOURCES OF LIGHTER SKINS ####################
	public static Texture[] skinTexture; 
	//##########################################################################


//---------------------------- Lighter Sound Resources -------------------------


	public static void soundResources()
	{
		// Resources.Load returns null when no asset exists at the path, and the as cast also
		// yields null when the asset is not an AudioClip, so a bad path leaves the field null
		// without throwing.
		s_tap=Resources.Load("Sounds/tap_sound_new") as AudioClip;
		s_firework=Resources.Load("Sounds/fireworks_soundN1") as AudioClip;
		s_popcorn=Resources.Load("Sounds/popcorn_soundN") as AudioClip;
		s_rocket=Resources.Load("Sounds/rocket_soundN") as AudioClip;
		s_dynamiteBlast=Resources.Load("Sounds/blast_soundN") as AudioClip;
		s_dynamiteString=Resources.Load("Sounds/string_burn_soundN") as AudioClip;
		// Seven clips are loaded here; any clip field not assigned in this method stays as it was.
		fouth_lighter_sound=Resources.Load("Sounds/fouth_lighter_sound") as AudioClip;
	}

//-------------------------- Tool Resources --------------------------------------------
	
	public static void ToolResources()
	{
		// The same background texture is reloaded in MenuPageResources and SettingResources, so
		// whichever of the three runs first is enough.
		orange_bg=Resources.Load("Tools/orange_bg_plane") as Texture;
		
		// Paths are relative to a Resources folder and carry no file extension, as Resources.Load
		// requires.
		blowUN=Resources.Load("Tools/blowUN") as Texture;
		blowS=Resources.Load("Tools/blowS") as Texture;
		
		flashlightUN=Resources.Load("Tools/flashLightUN") as Texture;
		flashlightS=Resources.Load("Tools/flashLightS") as Texture;
		
		engraveUN=Resources.Load("Tools/engraveUN") as Texture;
		engraveS=Resources.Load("Tools/engraveS") as Texture;
		
		lightertypeUN=Resources.Load("Tools/lighterTypeUN") as Texture;
		lightertypeS=Resources.Load("Tools/lighterTypeS") as Texture;
		
		menuUN=Resources.Load("Tools/menuUN") as Texture;
		menuS=Resources.Load("Tools/menuS") as Texture;
		
		lighterskinUN=Resources.Load("Tools/lighterSkinUN") as Texture;
		lighterskinS=Resources.Load("Tools/lighterSkinS") as Texture;
		
		// The unselected settings icon is read from a file ending in US while the selected one
		// ends in S, so renaming either asset means changing its path string here.
		settingUN=Resources.Load("Tools/settingsUS") as Texture;
		settingS=Resources.Load("Tools/settingsS") as Texture;
		
		funUN=Resources.Load("Tools/funEffectUN") as Texture;
		funS=Resources.Load("Tools/funEffectS") as Texture;
		
		//--------------------- EXIT PAGE RESOURCES --------------------------
		
		exit_bg=Resources.Load("MenuPage/exit_prompt/exit_bg") as Texture;
		
		// Read from the prompt folder, not exit_prompt like the other exit page textures around
		// it.
		exit_text= Resources.Load("MenuPage/prompt/exit_prompt") as Texture;
		
		exit_noS=Resources.Load("MenuPage/exit_prompt/exit_noS") as Texture;
		
		exit_noUS=Resources.Load("MenuPage/exit_prompt/exit_noUS") as Texture;
		
		exit_yesS=Resources.Load("MenuPage/exit_prompt/exit_yesS") as Texture;
		
		exit_yesUS=Resources.Load("MenuPage/exit_prompt/exit_yesUS") as Texture;
		
		transparent=Resources.Load("MenuPage/exit_prompt/Transparent") as Texture;
		
		// Shares the "MenuPage/prompt" folder with the exit text and drag prompt loaded beside it.
		prompt_text_1 = Resources.Load("MenuPage/prompt/blow_prompt") as Texture;
		drag_fun_prompt = Resources.Load("MenuPage/prompt/drag_fun_prompt") as Texture;

		prompt_ok_S = Resources.Load("MenuPage/prompt/ohk_s") as Texture;
		prompt_ok_US = Resources.Load("MenuPage/prompt/ohk_us") as Texture;
		
		// Comes from the Lighter1 folder even though this method mostly loads tool and menu
		// assets.
		black_screen = Resources.Load("Lighter1/black") as Texture;
		
		// Only the unselected back texture is loaded here; backS is set by MenuPageResources or
		// SettingResources.
		backUN= Resources.Load("MenuPage/back_UN") as Texture;
		
		drag_it =Resources.Load("Tools/drag_it") as Texture;
		
		// Same asset and field as in EngraveResources, so the two loaders agree on its value.
		skip_button=Resources.Load("Tools/skip_us") as Texture;
	}

	/// <summary>
	/// Also fills slider_v, which is declared under the flashlight group but read from the Engrave
	/// folder.
	/// </summary>
	public static void EngraveResources()
	{
		// slider and sliderCircle are reloaded from the same paths by LighterSettingResources.
		slider=Resources.Load("Engrave/slider") as Texture;
		slider_v=Resources.Load("Engrave/slider_v") as Texture;
		sliderCircle=Resources.Load("Engrave/sliderCircle") as Texture;

		editUN=Resources.Load("Engrave/editUN") as Texture;
		editS=Resources.Load("Engrave/editS") as Texture;

		redrawUN=Resources.Load("Engrave/redrawUN") as Texture;
		redrawS=Resources.Load("Engrave/redrawS") as Texture;

		minus=Resources.Load("Engrave/minus") as Texture;
		plus=Resources.Load("Engrave/plus") as Texture;
		finger=Resources.Load("Engrave/finger") as Texture;

		// Repeats the load done in ToolResources so the engrave screen can show the skip button
		// when ToolResources has not run.
		skip_button=Resources.Load("Tools/skip_us") as Texture;
		touch_to_draw=Resources.Load("Engrave/touch_to_draw") as Texture;

		tutorial=Resources.Load("Engrave/tutorial") as Texture;
	}
	
	
	/// <summary>
	/// Four colour swatches only; each field is independent and a missing file nulls just that one.
	/// </summary>
	public static void FlashLightResources()
	{
		f_blue=Resources.Load("FlashLight/f_blue") as Texture;
		f_green=Resources.Load("FlashLight/f_green") as Texture;
		f_grey=Resources.Load("FlashLight/f_grey") as Texture;
		f_white=Resources.Load("FlashLight/f_white") as Texture;
	}
	
	
//---------------------------FOR LIGHTER ----------------------------
	
	public static void LighterResources()
	{
		
		 // A new array is made on each call, so arrays taken from this field before a later call
		 // keep the old textures.
		 LighterTex=new Texture[10];
		
		// The bound of 10 matches the array size above; changing one without the other either
		// leaves null slots or throws IndexOutOfRangeException.
		for(int i=0;i<10;i++)
		{
			// The file number is i+1, so the loop reads T_1 when i is 0 and T_10 when i is 9.
			LighterTex[i]=Resources.Load("LighterTextures/T_"+(i+1)) as Texture;
						
		}
		
		// Size 62 must match the count of numbered files in lowerSkins_folder and the loop bound
		// below.
		SkinTex=new Texture[62];
		
		for(int i=0;i<62;i++)
		{
			// The file name is the bare number, for example "Lighter1/lowerSkins_folder/5" for
			// index 4.
			SkinTex[i]=Resources.Load("Lighter1/lowerSkins_folder/"+(i+1)) as Texture;
		} 
		
		// FunTex and FunBigTex are built by separate loops with the same bound of 5, which keeps
		// their indices aligned.
		FunTex=new Texture[5];
		
		for(int i=0;i<5;i++)
		{
			FunTex[i]=Resources.Load("LighterTextures/fun_effects/fun_icons/f_"+(i+1)) as Texture;
		} 
		
		// Rebuilt together with FunTex on each call to this method.
		FunBigTex=new Texture[5];
		
		for(int i=0;i<5;i++)
		{
			FunBigTex[i]=Resources.Load("LighterTextures/fun_effects/fun_big_images/fbig_"+(i+1)) as Texture;
		} 
	
		 L_select=Resources.Load("LighterTextures/L_select") as Texture;
		 LowerBar=Resources.Load("LighterTextures/lowerBar") as Texture;
		 UpperBar=Resources.Load("LighterTextures/upperBar") as Texture;
		 
		 CameraUN=Resources.Load("LighterTextures/cameraUN") as Texture;
		 CameraS=Resources.Load("LighterTextures/cameraS") as Texture;
		 
		 GalleryUN=Resources.Load("LighterTextures/galleryUN") as Texture;
		 GalleryS=Resources.Load("LighterTextures/galleryS") as Texture;
		 
		 // Read from the fun icons folder but kept as a single texture outside FunTex.
		 candle_stand=Resources.Load("LighterTextures/fun_effects/fun_icons/candle_stand") as Texture;
		 more_skin=Resources.Load("LighterTextures/more_se") as Texture;
	}
	
	/// <summary>
	/// Loads only the slider pair and the flame colour textures; the other lighter setting textures
	/// are not assigned here.
	/// </summary>
	public static void LighterSettingResources()
	{
		// Same paths as in EngraveResources, so calling both loaders leaves the same textures in
		// place.
		slider=Resources.Load("Engrave/slider") as Texture;
		sliderCircle=Resources.Load("Engrave/sliderCircle") as Texture;
		
		flameColorUN=Resources.Load("LighterSettings/flameColorUN") as Texture;
		flameColorS=Resources.Load("LighterSettings/flameColorS") as Texture;
		
	}
	
	
	/// <summary>
	/// Fills the menu buttons, the help icons and the help page text textures in one pass.
	/// </summary>
	public static void MenuPageResources()
	{
		// Repeats the background load from ToolResources and SettingResources.
		orange_bg=Resources.Load("Tools/orange_bg_plane") as Texture;
		
		settingsUN=Resources.Load("MenuPage/settings_UN") as Texture;
		settingsS=Resources.Load("MenuPage/settings_S") as Texture;
		
		moreAppsUN=Resources.Load("MenuPage/moreApps_UN") as Texture;
		moreAppsS=Resources.Load("MenuPage/moreApps_S") as Texture;
		
		helpUN=Resources.Load("MenuPage/help_UN") as Texture;
		helpS=Resources.Load("MenuPage/help_S") as Texture;
		
		shareUN=Resources.Load("MenuPage/share_UN") as Texture;
		shareS=Resources.Load("MenuPage/share_S") as Texture;
		
		backUN=Resources.Load("MenuPage/back_UN") as Texture;
		backS=Resources.Load("MenuPage/back_S") as Texture;
		
		soundon=Resources.Load("MenuPage/soundOn") as Texture;
		soundoff=Resources.Load("MenuPage/soundOff") as Texture;
		
		vibon=Resources.Load("MenuPage/vibOn") as Texture;
		viboff=Resources.Load("MenuPage/vibOff") as Texture;
		
		button=Resources.Load("MenuPage/button") as Texture;
		
		aboutUN=Resources.Load("MenuPage/about_UN") as Texture;
		aboutS=Resources.Load("MenuPage/about_S") as Texture;
		
		remAdsUN=Resources.Load("MenuPage/removeAds_UN") as Texture;
		remAdsS=Resources.Load("MenuPage/removeAds_S") as Texture;
		
		// Each help icon path ends in _1.
		help_blowIcon=Resources.Load("MenuPage/help_BlowIcon_1") as Texture;
		help_engraveIcon=Resources.Load("MenuPage/help_EngraveIcon_1") as Texture;
		help_flashIcon=Resources.Load("MenuPage/help_FlashIcon_1") as Texture;
		help_skinIcon=Resources.Load("MenuPage/help_SkinIcon_1") as Texture;
		help_textureIcon=Resources.Load("MenuPage/help_textureIcon_1") as Texture;
		help_funIcon=Resources.Load("MenuPage/help_funIcon_1") as Texture;
		
		//help Us
		helpI=Resources.Load("MenuPage/help_page/helpI") as Texture;
		// helpI and black_strip share the help_page folder with the text textures loaded next.
		black_strip=Resources.Load("MenuPage/help_page/black_strip") as Texture;
		
		blow_text=Resources.Load("MenuPage/help_page/blow_text") as Texture; 
		flash_text=Resources.Load("MenuPage/help_page/flash_text") as Texture;
		engrave_text=Resources.Load("MenuPage/help_page/engrave_text") as Texture;
		skin_text=Resources.Load("MenuPage/help_page/skin_text") as Texture;
		texture_text=Resources.Load("MenuPage/help_page/texture_text") as Texture;
		fun_text=Resources.Load("MenuPage/help_page/fun_text") as Texture;
		
		// Read directly from MenuPage, not from help_page.
		sound_creditI=Resources.Load("MenuPage/sound_credit") as Texture;
		
		fb_likeS=Resources.Load("MenuPage/facebook_s") as Texture;
		fb_likeUN=Resources.Load("MenuPage/facebook_un") as Texture;
		
		t_likeS=Resources.Load("MenuPage/twi_s") as Texture;
		t_likeUN=Resources.Load("MenuPage/twi_un") as Texture;
		
		gp_likeS=Resources.Load("MenuPage/gp_s") as Texture;
		gp_likeUN=Resources.Load("MenuPage/gp_un") as Texture;
		
		
	}
	
	/// <summary>
	/// Loads the about, sound credit and feedback textures used by the settings page.
	/// </summary>
	public static void SettingResources()
	{
		// Present so the settings page has its background even if no other loader has run.
		orange_bg=Resources.Load("Tools/orange_bg_plane") as Texture;
		
		aboutProductUN=Resources.Load("MenuPage/aboutProduct_UN") as Texture;
		aboutProductS=Resources.Load("MenuPage/aboutProduct_S") as Texture;
		
		aboutComUN=Resources.Load("MenuPage/aboutCom_UN") as Texture;
		aboutComS=Resources.Load("MenuPage/aboutCom_S") as Texture;
		
		soundCreditUN=Resources.Load("MenuPage/soundCredit_UN") as Texture;
		soundCreditS=Resources.Load("MenuPage/soundCredit_S") as Texture;
		
		feedbackUN=Resources.Load("MenuPage/feedback_UN") as Texture;
		feedbackS=Resources.Load("MenuPage/feedback_S") as Texture;
		
		// Both back textures come from the same paths that MenuPageResources uses.
		backUN=Resources.Load("MenuPage/back_UN") as Texture;
		backS=Resources.Load("MenuPage/back_S") as Texture;
		
		ab_product=Resources.Load("MenuPage/ab_product") as Texture;
		ab_company=Resources.Load("MenuPage/ab_company") as Texture;
	}
	
	/// <summary>
	/// Builds every skin array and loads the trigger, mid and tutorial hint textures used by the
	/// lighter skins.
	/// </summary>
	public static void skinResources()
	{
		// Four cap textures, CL1 to CL4, at indices 0 to 3.
		b_cap1=new Texture[4];
		
		for(int i=0;i<4;i++)
		{
			b_cap1[i]=Resources.Load("b_LighterCap/CL"+(i+1)) as Texture;
			
		}
		
		// Ten foot textures, BL1 to BL10; the loop bound must track the array size.
		b_foot1=new Texture[10];
		
		for(int i=0;i<10;i++)
		{
			b_foot1[i]=Resources.Load("b_Lighterfoot/BL"+(i+1)) as Texture;

		}
		
		
		// Sixty-two entries from skins_folder, the same count as SkinTex, so index i in both
		// arrays refers to file number i+1.
		skinTexture = new Texture[62];
		
		for(int i=0;i<62;i++)
		{
			// File names carry an sk_ prefix, so index 0 reads "Lighter1/skins_folder/sk_1".
			skinTexture[i]=Resources.Load("Lighter1/skins_folder/sk_"+(i+1)) as Texture;

		}
		
		
		// All five two-entry arrays are allocated before the shared loop so every assignment
		// inside it has a slot.
		trigger3=new Texture[2];
		trigger4=new Texture[2];
		
		L7_trigger = new Texture[2];
		L8_trigger = new Texture[2];
		CircleGlow = new Texture[2];
		// One loop fills five arrays; at i equal to 1 it reads trigger2 from both Lighter3 and
		// Lighter4, lighter7_2, lighter8_trigger_2 and CircleGlow_2.
		for(int i=0;i<2;i++)
		{
			trigger3[i]=Resources.Load("Lighter3/trigger"+(i+1)) as Texture;
			trigger4[i]=Resources.Load("Lighter4/trigger"+(i+1)) as Texture;
		
			L7_trigger[i]=Resources.Load("Lighter4/lighter7_"+(i+1))as Texture;
			L8_trigger[i]=Resources.Load("Lighter4/lighter8_trigger_"+(i+1))as Texture;
			CircleGlow[i]=Resources.Load("Lighter4/CircleGlow_"+(i+1))as Texture;
		}
		
		// A single texture, so it is loaded outside the loop.
		L9_trigger=Resources.Load("Lighter4/lighter9_trigger")as Texture;
		

		// mid3 and mid4 use the same file name mid in different folders, so the folder alone
		// decides which texture each gets.
		mid12=Resources.Load("Lighter1/mid12") as Texture;
		mid3=Resources.Load("Lighter3/mid") as Texture;
		mid4=Resources.Load("Lighter4/mid") as Texture;
		trigger12=Resources.Load("Lighter1/trigger12") as Texture;
		trigger6=Resources.Load("Lighter4/trigger6") as Texture;
		trigger10=Resources.Load("Lighter4/trigger10") as Texture;

		// The tutorial hint textures are all read from the Lighter4 folder and are only set when
		// this method runs.
		slide_down = Resources.Load("Lighter4/slide_down") as Texture;
		slide_right = Resources.Load("Lighter4/slide_right") as Texture;
		press_right = Resources.Load("Lighter4/press_right") as Texture;
		move_up = Resources.Load("Lighter4/move_up") as Texture;
		tap_here = Resources.Load("Lighter4/tap_here") as Texture;
		flick_here = Resources.Load("Lighter4/flick_here") as Texture;
		move_down = Resources.Load("Lighter4/move_down") as Texture;

	
	}
	
}
