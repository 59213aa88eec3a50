/*
 * Runs the main lighter screen. Start scales every rectangle from a 480 by 800 reference layout to
 * the real screen and loads textures, materials and saved settings. Update puts the chosen lighter
 * type's textures on shared materials, slides panels with Mathf.MoveTowards, steps sprite and
 * sound timers and burns the dynamite fuse. OnGUI draws the immediate-mode buttons, whose clicks
 * set the mode fields (ButtonClick, the *Val toggles, adjustvalue) that Update and the panel Show
 * methods read on later frames. The fun items (rocket, popcorn, dynamite, cigarette, candle) are
 * dragged onto rectangles over the flame and hit-tested with collideCode, and only while
 * flame.flame_bool is set. Named coroutines chain each effect: they put the flame out, play the
 * effect, destroy it and start FlameON to relight.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ToolWindow : MonoBehaviour
{
	public	static bool new_cigar_bool;
	/// <summary>
	/// 0 lets Cigarette_Part test for a hit and spawn the cigarette; 1 after spawning, which blocks
	/// another spawn until off_cigar_effect or stopFunPrefabs puts it back to 0.
	/// </summary>
	private int new_cigar_one;
	private GameObject new_cigar_object, new_smoke_object;
	/// <summary>
	/// While true, Update steps the cigarette burn frame every 31 frames and pushes the frame to
	/// the cigarette material through aniSprite.
	/// </summary>
	private bool cigar_anim_bool;
	float bellador_var;
	/// <summary>
	/// Becomes 1 when the blow tutorial prompt is confirmed; from then on each press of the blow
	/// button also calls AutoStart_Flame.
	/// </summary>
	public static int blow_counter;
	bool collide_dynamite1;
	bool touch_cancal;
	/// <summary>
	/// Public static flags, so other components can see them; _isPromptAds is set while any prompt
	/// or overlay from this class is on screen and cleared when it is dismissed.
	/// </summary>
	public static bool _isFunTutorial, _isBlowFunction, _isPromptAds, _isBlowTutorial;
	public static bool isBlowOK, isBlowPrompt, isBlow_Once, isBlowEnable, _isBlowFlame, isBlowClick;
	bool drag_fun_prompt;

	/// <summary>
	/// Screen rectangles for the per-lighter gesture hint images; index n goes with lighter type
	/// n-1 (adjustvalue), as the checks near the end of Game_gui show.
	/// </summary>
	Rect flick_rect1;
	Rect flick_rect2;
	Rect flick_rect3;
	
	Rect flick_rect4;
	Rect flick_rect5;
	
	Rect flick_rect6;
	Rect flick_rect7;
	Rect flick_rect8;
	
	Rect flick_rect9;
	Rect flick_rect10;
	
	/// <summary>
	/// true hides the gesture hint for that lighter type. Opening the lighter-type list sets all
	/// ten false; the tap button and the Escape close path set all ten true.
	/// </summary>
	public static bool flick_image1, flick_image2, flick_image3,
						 flick_image4, flick_image5, flick_image6, flick_image7, flick_image8, flick_image9, flick_image10;
	
	public static bool show_lighters;
	
	/// <summary>
	/// Read here together with the flick flags: while the glow flag for the selected lighter is
	/// false, the hint is drawn and GlowPlaneMat cycles its glow frames.
	/// </summary>
	public static bool lighter1_glow, lighter2_glow, lighter3_glow, lighter4_glow,
						lighter5_glow, lighter6_glow, lighter7_glow, lighter8_glow, lighter9_glow, lighter10_glow;
	
	bool skip_button_bool;
	
#region variables

	/// <summary>
	/// Hue value edited by the settings slider in LighterSetting_Show, kept within FC_Start (0) to
	/// FC_End (355) by GUI.HorizontalSlider.
	/// </summary>
	public static float FColorValue = 0;
	public static float FC_End = 355, FC_Start = 0;
	private float FBrightValue = 2, FB_Start = 2, FB_End = 5,
					FHeightValue = -0.93f, FH_Start = -0.93f, FH_End = -0.89f;	
	/// <summary>
	/// TapButtonShow is recomputed every Update. It is true when a panel has been opened
	/// (movingValue 2, movingCounter 0) or when skip_button_bool is set. Escape reads it to choose
	/// between closing the panel and showing the exit prompt.
	/// </summary>
	public static bool TapButtonShow, for_lighters, blowButton, auto_9_bool, auto_5_bool, auto_3_bool, auto_6_bool;
	int index;
	bool more_skin_button, for_more_exit, OnSliderTouch;
	public static bool fun_effect_launch;
	Vector2 texscrollPos = Vector2.zero;
	Vector2 skinscrollPos = Vector2.zero;

	float gui_mouse_y;
	int[] texNoArray;
	int[] skinNoArray;

	/// <summary>
	/// ButtonClick records the last toolbar button pressed: 1 blow, 2 flashlight, 3 engrave, 4
	/// lighter types, 5 menu, 6 skins, 7 settings, 10 fun. Each panel Show method draws only when
	/// its own value is current.
	/// </summary>
	public static int LT_indexShift, LS_indexShift, ButtonClick;
	int lighterTypeVal, skinTypeVal, settingVal, funTypeVal;
	public static int blowVal, sliderCount;
	
	int texButton, skinButton;
	
	/// <summary>
	/// UpDown_value, fun_updown and lighters_updown flip between 1 and 2 on each press of their
	/// toolbar buttons, and Update picks a slide target from them.
	/// </summary>
	int brightnessIndex = 15, F_ColorIndex= 17, F_HeightIndex = 19,
		fun_updown = 2, UpDown_value = 2;
	public static int lighters_updown = 2;
	/// <summary>
	/// Style index used for the blow button. It is 38 normally and 0 while the flame is lit with
	/// blow mode on, and Update mutes this object's AudioSource whenever it is 0.
	/// </summary>
	public static int blow_index = 38;
	public static int blow_value;
	
	/// <summary>
	/// movingValue 1 slides the side buttons into place and 2 slides them outward. movingCounter 0
	/// together with movingValue 2 marks a panel as open for TapButtonShow.
	/// </summary>
	float movingValue, movingCounter = 1;
	/// <summary>
	/// Pixel offsets added to the x of the right-hand and left-hand toolbar buttons. They start a
	/// third of the screen away so the first frames slide the buttons in; at 480 wide they start at
	/// ±160 and move to ±2 at 300 px/s.
	/// </summary>
	float move_to_right = Screen.width / 3, move_to_left =-Screen.width / 3, move_to_up =-Screen.height / 3, move_CG =-Screen.height / 3,
			move_lighter_types =-Screen.height / 3, move_fun_types =-Screen.height / 3;
	
	Vector2 fun_scrollPosition = Vector2.zero;
	public int columnSize = 10;
	public int rowSize = 1;
	public int colFrameStart;
	public int rowFrameStart = 1;
	public int totalFrame = 10;
	public float framesPerSecond = 10;
	/// <summary>
	/// Horizontal texture scale for the cigarette strip, so one tenth of the texture shows at a
	/// time.
	/// </summary>
	float d = 0.1F;
	/// <summary>
	/// Current cigarette strip frame used as an index into cigar_offsets; counts down from 9 and is
	/// reset to 9 when the cigarette is removed.
	/// </summary>
	int anim = 9;
	
	Rect drag_it_rect;

	bool move_enabled;
	private Material cap;
	private Material bottom;
	private Material b_bottom;
	private Material mid;
	private Material b_plane_mat;
	private Material GlowPlaneMat;
	public	static Material trigger, cylinder_trigger;
	
	public static int selectskin;
    private int GM_int;
    float boundA;
    float boundB;
    float boundC;
    float boundD;
    float boundE;
    float boundary;
    public static int adjustvalue;
    public static int skin_value;
    public static int post_adjustvalue;
    float flame_height;
    Vector2 currentPosition;
    bool getmousedown;
	Rect skip_rect;
    /// <summary>
    /// One flag per fun item. While the flag for ix is set, drag_FunButtons makes that item's image
    /// follow the finger and runs its Part method.
    /// </summary>
    public static bool[] fun_dragging;
    /// <summary>
    /// Index of the fun item last pressed in the fun bar: 0 rocket, 1 popcorn, 2 dynamite, 3
    /// cigarette, 4 candle, matching the dispatch in drag_FunButtons.
    /// </summary>
    public static int ix;
    /// <summary>
    /// funButtonRect holds the small buttons in the scrolling fun bar; funButtonRect_touch holds
    /// the large images that move with the finger and are hit-tested against the flame.
    /// </summary>
    Rect[] funButtonRect;
	Rect[] funButtonRect_touch;
	GameObject firework_object, popcorn_object;
	Rect flame_rect, rocket_rect, popcorn_rect;
	Vector3 firework_pos, popcorn_pos, firework_rot;
	float rocket_x, rocket_y, popcorn_x, popcorn_y;
	bool rocket_bool;
	bool collide_rocket, collide_popcorn, collide_dynamite;
	/// <summary>
	/// Once a rocket or popcorn hit sets this, the item stops following the finger and stays where
	/// it hit until the mouse button is released.
	/// </summary>
	bool collide_result;
	bool[] selected_bool;
	bool selection;
	int only_one;
	bool popcorn_bool;
	bool fun_tutorial, fun_once, drag_it_bool, fun_tutorial_instantiate;
	Rect[] default_fun_pos;
	bool rocket_tutorial_bool;
	bool At_select;
	/// <summary>
	/// 0 means the rocket or popcorn is ready to be tested; a hit takes it to 1 and then 2 in the
	/// same call, which blocks further hits until mouse-up sets it back to 0.
	/// </summary>
	int collide_value;
	int rocket_one, popcorn_one, dynamite_once;
	Vector3 finger_plane_temp, tutorial_rocket_plane_temp;
	GameObject finger_plane, tutorial_rocket_plane;
	bool quit_bool;
	public static bool check_bool, to_engrave, to_engrave1;
    bool candle_bool, candle_show, can_bool;
    Rect candle_secret_rect, behind_flame_rect, candle_rect;
    float candle_secret_rect_X, candle_secret_rect_Y;
	GameObject back_ground;
	public static GameObject g_rocket, g_popcorn;
	public static ParticleSystem p_rocket, p_popcorn;
	GameObject popcorn;
	ParticleSystem popcorn_part;
	GameObject firework_gameobject, popcorn_gameobject;
	ParticleSystem firework_gameobjectP, popcorn_gameobjectP;
	Rect tapRect;
	bool tapGo;
	bool drag_funBool;
	public static bool _activeRocket, _activePop;
	bool onlyAtOnce, onFunClick, for_FunTutorial, popcorn_active;
	private int showPrompts = 0, BuypromptnotShow=0, RevpromptnotShow=0, MorepromptnotShow = 0;
	private int BuyPromptshowOnce = 0, RevPromptshowOnce = 0, MorePromptshowOnce = 0;
	private AllPrompts obj_Allprompt;
	bool PromptHold1, PromptHold2, PromptHold3, PromptHold4;
	private int hold_skin_value;

	GameObject dynamite, dynamite_string, dynamiteSpark_f, dynamite_smoke, explosion2_dynamite;
	Vector3 dynamite_pos, dynamite_string_pos, dynamiteSpark_f_pos, dynamite_smoke_pos, explosion2_dynamite_pos;
	GameObject g_dynamite, g_dynamite_string, g_dynamiteSpark_f, g_dynamite_smoke, g_explosion2_dynamite;
	ParticleSystem p_dynamiteSpark_f;
	ParticleEmitter p_explosion2_dynamite, p_dynamite_smoke;

	/// <summary>
	/// 1 shows the candle stand and slides it in from the right edge; the candle coroutines and
	/// stopFunPrefabs set it back to 0.
	/// </summary>
	int temp_for_candle;
	GameObject candle_flame, candle_smoke;
	ParticleSystem smoke;
	Vector3 smoke_p, flame_p;
	Rect move_candle_rect;
	bool go_ON;
	int candleCollision;
	/// <summary>
	/// 0 lets Candle_Part test for a hit and spawn the candle flame; 1 while a candle flame exists,
	/// so the finger moves it instead.
	/// </summary>
	int candle_once;

	GameObject cigarette, cig_smoke, cig_shot;
	Rect cig_secret_rect;
	bool cig_bool;
	/// <summary>
	/// Horizontal texture offsets for the ten cigarette frames, filled in Start with 0.0 to 0.9 in
	/// steps of 0.1.
	/// </summary>
	float[] cigar_offsets;
	int count;
	int anim_glow;
	int count_glow;
	int cig_collide;
	bool once;
	bool cig_active;
	Vector3 cig_pos;

	public static bool dynamite_bool, dynamite_hide;
	int dynamite_one;
	GameObject d_spark, igniter, explo1, explo2, bomb, sprit_explosion;
	Vector3 igniter_s, spark_p;
	ParticleEmitter large_flame;
	bool once1;
	GameObject particles;
	ParticleSystem particles1;
	bool is_dynamite;
	int dynamite_val;
	int firsttime;

	Rect exit_bg_rect, exit_text_rect, exit_no_rect, exit_yes_rect, transparent_rect;
	bool no_bool;
	Rect prompt_text_rect, prompt_text_rect_1, prompt_okS_rect, prompt_okUS_rect, drag_fun_prompt_rect;
	/// <summary>
	/// Five highlight rectangles under the fun buttons. pointed_fun rebuilds them at the start of
	/// every OnGUI call.
	/// </summary>
	Rect[] pointed_rect;
	bool tapButton;
	Rect[] extra_skin;
	Rect black_Screen_rect, backRect;
	
#endregion
	
#region PRIVATE_VARIABLES
		
		    private float LW_touch, LH_touch;
	
		    private int displaySeconds = 0;
		
		    private Rect orange_bgRect;
		    private Rect blowRect, flashLightRect, engraveRect,
				 lighterTypeRect, menuRect, skinTypeRect, settingRect,
						funRect, LS_rect, LS_rect_more, LowerBarRect,
							hide_rect1, hide_rect2, hide_rect3, LT_rect,
								FBrightRect, FColorRect, FHeightRect, FSliderRect;
		
		    private Rect texUpperBarRect, texCameraRect, texGalleryRect;
		    private Rect skinUpperBarRect, skinCameraRect, skinGalleryRect;
		
		    private Rect[] LighterPosRect;
		    private Rect[] SkinPosRect;

		    public GUISkin ToolSkin, LighterTextureSkin, FunButtonsSkin, LighterTypeSkin;

    		/// <summary>
    		/// LighterClick, SkinClick, bright_Slider and the three one-letter flags are declared
    		/// here but never read or written by the methods in this class.
    		/// </summary>
    		private bool LighterClick, SkinClick;

    		private bool bright_Slider;
    		private bool A, B, C;
		
		    /// <summary>
		    /// Per-slot x positions of the selection highlight drawn behind the chosen lighter type
		    /// (LT_Sx) or skin (LS_Sx).
		    /// </summary>
		    private float[] LT_Sx, LS_Sx, LS_Sx_more;

			int Isfreeappenable = 1;
		
#endregion
	
	bool ok_bool;

	/// <summary>
	/// After the exit prompt's yes button, Update counts frames here; past 30 it disables this
	/// component and enables BlankPage.
	/// </summary>
	private bool IsCounter = false;
	private int counter = 0;
	public GUISkin customskin;
	Font myFont1, leader_F;
	Texture FullBg;
	GUIStyle buttonStyle;
	Texture2D buttonTexture;
	Color color;
	GUIStyle boxStyle;
	Texture2D boxTexture;
	Font policyFont, policyPromptFont;
	int soundStatus, vibStatus  ;
	private int Isbuyappenable = 0;
	private JalvonixAdsENGINE jalvonixAdsObj;
	/// <summary>
	/// A non-empty message pauses Update's sliding block and, together with _isBlowTutorial, shows
	/// the blow tutorial prompt in Game_gui; clearing it resumes both.
	/// </summary>
	private string message = string.Empty;
	
    void Start()
    {
		// The scene must contain an object named "Camera" carrying the ads component, otherwise
		// GameObject.Find returns null and the GetComponent call throws.
		jalvonixAdsObj = GameObject.Find ("Camera").GetComponent<JalvonixAdsENGINE>();
		FullBg = (Resources.Load ("Full ads/background-bg") as Texture);
		pointed_rect = new Rect[5];
		extra_skin = new Rect[62];
		// The ResourceManager loads have to run before any rectangle below, since every size is
		// read from the textures they load.
		ResourceManager.ToolResources();
		ResourceManager.LighterResources();
		ResourceManager.LighterSettingResources();
		ResourceManager.skinResources();
		ResourceManager.soundResources();
		
		// Each rectangle is laid out in a 480 by 800 reference space and scaled per axis: x *
		// Screen.width / 480, y * Screen.height / 800. On a 1080 by 1920 screen this one starts at
		// 810, 1716.
		more_skin_rect =  new Rect(Screen.width * 360f  / 480f,
										 Screen.height * 715f  / 800f,
											Screen.width * ResourceManager.more_skin.width  / 480f,
														 Screen.height * ResourceManager.more_skin.height  / 800f);
		
		
		drag_it_rect =  new Rect(Screen.width * 7f  / 480f,
									 Screen.height * 580f  / 800f,
											Screen.width * ResourceManager.drag_it.width  / 480f,
														 Screen.height * ResourceManager.drag_it.height  / 800f);
		
		flick_rect1 =  new Rect(Screen.width * 165f  / 480f,
									 Screen.height * 270f  / 800f,
											Screen.width * ResourceManager.slide_down.width  / 480f,
														 Screen.height * ResourceManager.slide_down.height  / 800f);
		flick_rect2 =  new Rect(Screen.width * 165f  / 480f,
									 Screen.height * 270f  / 800f,
											Screen.width * ResourceManager.slide_down.width  / 480f,
														 Screen.height * ResourceManager.slide_down.height  / 800f);
		
		flick_rect3 =  new Rect(Screen.width * 165f  / 480f,
									 Screen.height * 260f  / 800f,
											Screen.width * ResourceManager.slide_right.width  / 480f,
														 Screen.height * ResourceManager.slide_right.height  / 800f);
		
		flick_rect4 =  new Rect(Screen.width * 165f  / 480f,
									 Screen.height * 250f  / 800f,
											Screen.width * ResourceManager.press_right.width  / 480f,
														 Screen.height * ResourceManager.press_right.height  / 800f);
		
		flick_rect5 =  new Rect(Screen.width * 165f  / 480f,
									 Screen.height * 270f  / 800f,
											Screen.width * ResourceManager.slide_down.width  / 480f,
														 Screen.height * ResourceManager.slide_down.height  / 800f);
		flick_rect6 =  new Rect(Screen.width * 180f  / 480f,
									 Screen.height * 240f  / 800f,
											Screen.width * ResourceManager.move_up.width  / 480f,
														 Screen.height * ResourceManager.move_up.height  / 800f);
		
		flick_rect7 =  new Rect(Screen.width * 180f  / 480f,
									 Screen.height * 255f  / 800f,
											Screen.width * ResourceManager.tap_here.width  / 480f,
														 Screen.height * ResourceManager.tap_here.height  / 800f);
		
		flick_rect8 =  new Rect(Screen.width * 175f  / 480f,
									 Screen.height * 250f  / 800f,
											Screen.width * ResourceManager.slide_right.width  / 480f,
														 Screen.height * ResourceManager.slide_right.height  / 800f);
		flick_rect9 =  new Rect(Screen.width * 175f  / 480f,
									 Screen.height * 245f  / 800f,
											Screen.width * ResourceManager.flick_here.width  / 480f,
														 Screen.height * ResourceManager.flick_here.height  / 800f);
		
		flick_rect10 =  new Rect(Screen.width * 175f  / 480f,
									 Screen.height * 245f  / 800f,
											Screen.width * ResourceManager.move_down.width  / 480f,
														 Screen.height * ResourceManager.move_down.height  / 800f);
		
		
		skip_rect =  new Rect(Screen.width * 368f  / 480f,
									 Screen.height * 570f  / 800f,
											Screen.width * ResourceManager.skip_button.width  / 480f,
														 Screen.height * ResourceManager.skip_button.height  / 800f);
		
		// The "Plane" object is the backdrop. The fun button hides it and every other toolbar
		// button shows it again.
		back_ground = GameObject.Find("Plane");
		back_ground.active = true;
		
		popcorn = GameObject.Find ("popcorn");
		
        // checkResolution chooses myFont1 before buttonStyle.font is assigned below;
        // CheckResolution_c sets the candle smoke position and the slider thumb size.
        checkResolution();

        CheckResolution_c();
		
		// Puts the lighter lid and the type-9 wheel into their rest positions, so FlameON and the
		// glow checks see a closed lighter at start.
		lighter1.tarRot = 0;
		lighter1.lighter9_rotation = 0;
		
        customskin = (Resources.Load("Customskin") as GUISkin);
        buttonStyle = new GUIStyle();
        buttonTexture = new Texture2D(200, 200);

        boxStyle = new GUIStyle();
        boxTexture = new Texture2D(400, 400);
		
		buttonStyle.alignment = TextAnchor.MiddleCenter;
		
		// Paints only the inner pixels black; the loops run from 2 to size minus 3, so a 2-pixel
		// edge keeps whatever the new texture held.
		for (int i = 2; i < boxTexture.height - 2; i++)
        {
            for (int j = 2; j < boxTexture.width - 2; j++)
            {
                color = new Color(0.0f, 0.0f, 0.0f);
                boxTexture.SetPixel(j, i, color);
            }
        }
        boxTexture.Apply();
        boxStyle.normal.background = boxTexture;
		
        // Fills every pixel of the button background; the texture is uploaded once by Apply after
        // the loop.
        for (int i = 0; i < buttonTexture.height; i++)
        {
            for (int j = 0; j < buttonTexture.width; j++)
            {
                color = new Color(255, 255, 255);
                buttonTexture.SetPixel(j, i, color);
            }
        }
        buttonTexture.Apply();
        buttonStyle.normal.textColor = Color.black;
        buttonStyle.normal.background = buttonTexture;
        buttonStyle.font = myFont1;

		// These are shared material assets, so the texture swaps Update makes on them reach every
		// renderer that uses them.
		GlowPlaneMat = (Resources.Load("Materials/GlowPlaneMat") as Material);
        cap = (Resources.Load("Materials/cap_c") as Material);
        bottom = (Resources.Load("Materials/foot") as Material);
        b_bottom = (Resources.Load("Materials/b_foot") as Material);
        mid = (Resources.Load("Materials/mid_mat") as Material);
        trigger = (Resources.Load("Materials/trigger") as Material);
		cylinder_trigger = (Resources.Load("Materials/cylinder_triggerMat") as Material);
        b_plane_mat = (Resources.Load("Materials/b_foot") as Material);
		
        // Where the candle image is drawn on its stand while temp_for_candle is 1, sized from the
        // fifth large fun texture.
        candle_rect = new Rect(Screen.width * 350f / 480f,
                                       Screen.height * 420f / 800f,
                                         Screen.width * ResourceManager.FunBigTex[4].width / 480f,
													 Screen.height * ResourceManager.FunBigTex[4].height / 800f);
		
        // Starts at x = Screen.width, just past the right edge; Update slides it to 350 units at
        // 200 px/s while temp_for_candle is 1.
        move_candle_rect = new Rect(Screen.width * 480f / 480f,
                                       Screen.height * 540 / 800f,
                                         Screen.width * ResourceManager.candle_stand.width / 480f,
                                             Screen.height * ResourceManager.candle_stand.height / 800f);
		
        // A 40 by 240 unit target over the flame. Dynamite, cigarette and candle are tested
        // against it, while rocket and popcorn use the shorter flame_rect.
        behind_flame_rect = new Rect(Screen.width * 217f / 480f,
											 Screen.height * 110f / 800f,
												Screen.width * 40f / 480f,
													Screen.height * 240f / 800f);
		
        // candle_secret_rect_X and _Y are still 0 here, so this rectangle sits at the top-left
        // until Candle_Part moves it under the finger.
        candle_secret_rect = new Rect(candle_secret_rect_X,
											 candle_secret_rect_Y,
												Screen.width * 60f / 480f,
													Screen.height * 79f / 800f);
		
        cig_secret_rect = new Rect(Screen.width * 217f / 480f,
									 		Screen.height * 400f / 800f,
												Screen.width * 35f / 480f,
													Screen.height * 240f / 800f);

        cigar_offsets = new float[10];
        cigar_offsets[0] = 0;
        cigar_offsets[1] = 0.1f;
        cigar_offsets[2] = 0.2f;
        cigar_offsets[3] = 0.3f;
        cigar_offsets[4] = 0.4f;
        cigar_offsets[5] = 0.5f;
        cigar_offsets[6] = 0.6f;
        cigar_offsets[7] = 0.7f;
        cigar_offsets[8] = 0.8f;
        cigar_offsets[9] = 0.9f;
		
		// The remaining rectangles follow the same 480 by 800 scaling; the exit, prompt and
		// overlay rectangles are only drawn while a prompt is on screen.
		orange_bgRect =  new Rect(Screen.width * 0f  / 480f,
									 Screen.height * 0f  / 800f,
											Screen.width * ResourceManager.orange_bg.width  / 480f,
														 Screen.height * ResourceManager.orange_bg.height  / 800f);
		
		exit_bg_rect =  new Rect(Screen.width * 60f  / 480f,
								 	 Screen.height * 310f  / 800f,
											Screen.width * ResourceManager.exit_bg.width  / 480f,
														 Screen.height * ResourceManager.exit_bg.height  / 800f);
		
		exit_text_rect =  new Rect(Screen.width * 30f  / 480f,
								 	 Screen.height * 255f  / 800f,
											Screen.width * ResourceManager.exit_text.width  / 480f,
														 Screen.height * ResourceManager.exit_text.height  / 800f);
		
		exit_no_rect =  new Rect(Screen.width * 80f  / 480f,
								 	 Screen.height * 430f  / 800f,
											Screen.width * ResourceManager.exit_noUS.width  / 480f,
														 Screen.height * ResourceManager.exit_noUS.width  / 800f);
		
		exit_yes_rect =  new Rect(Screen.width * 330f  / 480f,
								 	 Screen.height * 430f  / 800f,
											Screen.width * ResourceManager.exit_yesUS.width  / 480f,
														 Screen.height * ResourceManager.exit_yesUS.width  / 800f);
		
		transparent_rect =  new Rect(Screen.width * 0f  / 480f,
								 	 Screen.height * 0f  / 800f,
											Screen.width * ResourceManager.transparent.width  / 480f,
														 Screen.height * ResourceManager.transparent.height  / 800f);
		
		prompt_text_rect =  new Rect(Screen.width * 105f  / 480f,
								 	 Screen.height * 325f  / 800f,
											Screen.width * ResourceManager.exit_text.width  / 480f,
														 Screen.height * ResourceManager.exit_text.height  / 800f);
		
		prompt_text_rect_1 =  new Rect(Screen.width * 30f  / 480f,
								 	 Screen.height * 255f  / 800f,
											Screen.width * ResourceManager.prompt_text_1.width  / 480f,
														 Screen.height * ResourceManager.prompt_text_1.height  / 800f);
		
		prompt_okS_rect =  new Rect(Screen.width * 187f  / 480f,
								 	 Screen.height * 435f  / 800f,
											Screen.width * ResourceManager.prompt_ok_S.width  / 480f,
														 Screen.height * ResourceManager.prompt_ok_S.height  / 800f);
		
		prompt_okUS_rect =  new Rect(Screen.width * 190f  / 480f,
								 	 Screen.height * 420f  / 800f,
											Screen.width * ResourceManager.prompt_ok_US.width  / 480f,
														 Screen.height * ResourceManager.prompt_ok_US.height  / 800f);
		
		
		drag_fun_prompt_rect =  new Rect(Screen.width * 30f  / 480f,
								 	 Screen.height * 255f  / 800f,
											Screen.width * ResourceManager.drag_fun_prompt.width  / 480f,
														 Screen.height * ResourceManager.drag_fun_prompt.height  / 800f);
		
		lighterTypeRect =  new Rect(Screen.width * 20f  / 480f,
									 Screen.height * 90f  / 800f,
											Screen.width * ResourceManager.lightertypeUN.width  / 480f,
														 Screen.height * ResourceManager.lightertypeUN.width  / 800f);
		
		skinTypeRect =  new Rect(Screen.width * 20f  / 480f,
									 Screen.height * 180f  / 800f,
											Screen.width * ResourceManager.lighterskinUN.width  / 480f,
														 Screen.height * ResourceManager.lighterskinUN.width  / 800f);
		
		funRect =  new Rect(Screen.width * 20f  / 480f,
									 Screen.height * 270f  / 800f,
											Screen.width * ResourceManager.funUN.width  / 480f,
														 Screen.height * ResourceManager.funUN.width  / 800f);
		
		engraveRect =  new Rect(Screen.width * 20f  / 480f,
									 Screen.height * 360f  / 800f,
											Screen.width * ResourceManager.engraveUN.width  / 480f,
														 Screen.height * ResourceManager.engraveUN.width  / 800f);
		
		menuRect =  new Rect(Screen.width * 390f  / 480f,
									 Screen.height * 90f  / 800f,
											Screen.width * ResourceManager.menuUN.width  / 480f,
														 Screen.height * ResourceManager.menuUN.width  / 800f);
		
		settingRect =  new Rect(Screen.width * 390f  / 480f,
									 Screen.height * 180f  / 800f,
											Screen.width * ResourceManager.settingUN.width  / 480f,
														 Screen.height * ResourceManager.settingUN.width  / 800f);
		
		blowRect =  new Rect(Screen.width * 390f  / 480f,
									 Screen.height * 270f  / 800f,
											Screen.width * ResourceManager.blowUN.width  / 480f,
														 Screen.height * ResourceManager.blowUN.width  / 800f);
		
		flashLightRect =  new Rect(Screen.width * 390f  / 480f,
									 Screen.height * 360f  / 800f,
											Screen.width * ResourceManager.flashlightUN.width  / 480f,
														 Screen.height * ResourceManager.flashlightUN.width  / 800f);
		
		tapRect =  new Rect(Screen.width * 390f  / 480f,
									 Screen.height * 90f  / 800f,
											Screen.width * ResourceManager.blowUN.width  / 480f,
														 Screen.height * ResourceManager.blowUN.width  / 800f);
		
		LowerBarRect =  new Rect(Screen.width * 0f  / 480f,
									 Screen.height * 705f  / 800f,
											Screen.width * ResourceManager.LowerBar.width  / 480f,
														 Screen.height * ResourceManager.LowerBar.height  / 800f);
		
		LS_rect =  new Rect(Screen.width * 15f  / 480f,
									 Screen.height * 606f  / 800f,
											Screen.width * ResourceManager.L_select.width  / 480f,
														 Screen.height * ResourceManager.L_select.height  / 800f);
		
		LT_rect =  new Rect(Screen.width * 15f  / 480f,
									 Screen.height * 607f  / 800f,
											Screen.width * ResourceManager.L_select.width  / 480f,
														 Screen.height * ResourceManager.L_select.height  / 800f);
		
		FColorRect =  new Rect(Screen.width * 130f  / 480f,
									 Screen.height * 720f  / 800f,
											Screen.width * ResourceManager.flameColorUN.width  / 480f,
														 Screen.height * ResourceManager.flameColorUN.height  / 800f);
		
		FSliderRect =  new Rect(Screen.width * 5f  / 480f,
									 Screen.height * 730f  / 800f,
											Screen.width * ResourceManager.slider.width  / 480f,
														 Screen.height * ResourceManager.slider.height  / 800f);
		
		texUpperBarRect =  new Rect(Screen.width * 0f  / 480f,
									 Screen.height * 636f  / 800f,
											Screen.width * ResourceManager.UpperBar.width  / 480f,
														 Screen.height * ResourceManager.UpperBar.height  / 800f);
		
		skinUpperBarRect =  new Rect(Screen.width * 0f  / 480f,
									 Screen.height * 636f  / 800f,
											Screen.width * ResourceManager.UpperBar.width  / 480f,
														 Screen.height * ResourceManager.UpperBar.height  / 800f);
		
		hide_rect1 = new Rect(Screen.width * 150 / 480f,
									 Screen.height * 200 / 800f,
										 Screen.width * 190 / 480f,
											 Screen.height * 450 / 800f);
		
		hide_rect2 = new Rect(Screen.width * 20 / 480f,
									 Screen.height * 65 / 800f,
										 Screen.width * 80 / 480f,
											 Screen.height * 400 / 800f);
		
		hide_rect3 = new Rect(Screen.width * 380 / 480f,
									 Screen.height * 65 / 800f,
										 Screen.width * 80 / 480f,
											 Screen.height * 300 / 800f);
		
		flame_rect = new Rect(Screen.width * 215 / 480f,
									 Screen.height * 110 / 800f,
										 Screen.width * 40 / 480f,
											 Screen.height * 200 / 800f);
		
		// Array sizes fix the counts the loops below rely on: 10 lighter types, 62 skin slots
		// (extra_skin), 5 fun items.
		LighterPosRect = new Rect[10];
		
		SkinPosRect = new Rect[9];
				
		funButtonRect = new Rect[5];
		funButtonRect_touch = new Rect[5];
		default_fun_pos = new Rect[5];
		fun_dragging = new bool[5];
		
		skinNoArray = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

		// These fill the slot rectangles and must come after the arrays they write into have been
		// allocated.
		LighterSkin_Rect();
		LighterTexture_Rect();
		funButtons_Rects();

		// Highlight x for lighter slot i is 23.5 + 100 * i units, 16.5 units left of the slot's
		// own x of 40 + 100 * i; at 480 wide slot 2 gets 223.5.
		LT_Sx = new float[10];
        float a = Screen.width * 0f / 480f;

        for (int i = 0; i < 10; i++)
        {
            LT_Sx[i] = Screen.width * 23.5f / 480f + a;
            a = a + Screen.width * 100f / 480f;
        }

		// Highlight x for skin slot i is 13 + 85 * i units, 17 units left of the skin button at 30
		// + 85 * i.
		LS_Sx = new float[62];
        float b = Screen.width * 0f / 480f;

        for (int i = 0; i < 62; i++)
        {
            LS_Sx[i] = Screen.width * 13f / 480f + b;
            b = b + Screen.width * 85f / 480f;
        }
		
		boundA = Screen.height * 0.9f;
        boundB = Screen.width * 0.2f;

        boundC = Screen.height * 0.55f;
        boundD = Screen.width * 0.8f;
        boundE = Screen.height * 0.65f;		
		
		boundary = Screen.height * 0;
		
		// Five rest positions for the fun items, 120 units apart; the last one starts at 520, past
		// the 480-unit right edge.
		default_fun_pos[0] =  new Rect(Screen.width * 40f  / 480f,
                                       Screen.height * 700f  / 800f,
                                         Screen.width * 60f  / 480f,
                                             Screen.height * 79f  / 800f);

        default_fun_pos[1] =  new Rect(Screen.width * 160f / 480f,
                                       Screen.height * 700f / 800f,
                                         Screen.width * 60f / 480f,
                                             Screen.height * 79f / 800f);

        default_fun_pos[2] =  new Rect(Screen.width * 280f / 480f,
                                       Screen.height * 700f / 800f,
                                         Screen.width * 60f / 480f,
                                             Screen.height * 79f / 800f);

        default_fun_pos[3] =  new Rect(Screen.width * 400f / 480f,
                                       Screen.height * 700f / 800f,
                                         Screen.width * 60f / 480f,
                                             Screen.height * 79f / 800f);

        default_fun_pos[4] =  new Rect(Screen.width * 520f / 480f,
                                       Screen.height * 700f / 800f,
                                         Screen.width * 60f / 480f,
                                             Screen.height * 79f / 800f);
		// On first run sound and vibration default to on (1) and are saved.
		if (!PlayerPrefs.HasKey("Sound"))
        {
            PlayerPrefs.SetInt("Sound", 1);
        }

        if (!PlayerPrefs.HasKey("Vibration"))
        {
            PlayerPrefs.SetInt("Vibration", 1);
        }          
            // Turns the listener volume up only when sound is on; nothing here turns it down when
            // sound is off.
            if(PlayerPrefs.HasKey("Sound"))
                if(PlayerPrefs.GetInt("Sound") == 1)
                {
                    AudioListener.volume = 1;
                }

            if (PlayerPrefs.HasKey("Sound"))
            {
                // Copies the saved settings into local fields, which gate every tap sound and
                // vibration, and into the static MenuPage globals.
                soundStatus = PlayerPrefs.GetInt("Sound");
                MenuPage.soundGlobal = PlayerPrefs.GetInt("Sound");
            }

            if (PlayerPrefs.HasKey("Vibration"))
            {
                vibStatus = PlayerPrefs.GetInt("Vibration");
                MenuPage.vibGlobal = PlayerPrefs.GetInt("Vibration");
            }
    }
	
	/// <summary>
	/// Puts the flame out one second after a rocket or popcorn hit and stops any pending FlameON,
	/// so a relight queued earlier cannot fire during the effect.
	/// </summary>
	private IEnumerator off_flame() {
        yield return new WaitForSeconds(1f);
        flame.flame_bool = false;
        StopCoroutine("FlameON");
        StopCoroutine("off_flame");
    }

    /// <summary>
    /// Same as off_flame but started for the candle, so the two can be stopped separately by name.
    /// </summary>
    private IEnumerator off_flameForCandle() {
        yield return new WaitForSeconds(1f);
        flame.flame_bool = false;
        StopCoroutine("FlameON");
        StopCoroutine("off_flameForCandle");
    }

    /// <summary>
    /// The shorter half-second variant used when the dynamite or cigarette lands on the flame.
    /// </summary>
    private IEnumerator off_flame_dynamite_cigar() {
        yield return new WaitForSeconds(0.5f);
        flame.flame_bool = false;
		StopCoroutine("FlameON");
        StopCoroutine("off_flame_dynamite_cigar");
    }

    private IEnumerator off_flame_cigarette_cigar() {
        yield return new WaitForSeconds(1f);
        flame.flame_bool = false;
        StopCoroutine("FlameON");
		StopCoroutine("off_flame_cigarette_cigar");
    }
	
    /// <summary>
    /// Per-frame logic. Fuse burning, lighter textures, scene changes, panel slides and effect
    /// timers all run here from flags that OnGUI sets.
    /// </summary>
    void Update()
    {
		// The fuse has to advance every frame, whatever the panels are doing.
		D_string_burn();

        if (blow_index == 0)
        {
            audio.mute = true;
        }
        else
        {
            audio.mute = false;
        }
		
		// The menu button sets PromptHold1. The scene loads on the first Update in which
		// showPrompts is not 1, 2 or 3; with its default of 0 that is the next frame.
		if(PromptHold1)
		{
			if(showPrompts != 1 && showPrompts != 2 && showPrompts != 3)
			{
				PromptHold1 = false;
				Application.LoadLevel("MenuPage");
			}
		}
		
        // Puts the textures for lighter type adjustvalue (0 to 9) on the shared cap, bottom, mid,
        // trigger and foot materials; the selected skin always goes on the bottom.
        if (adjustvalue == 0)
        {
		 cap.mainTexture  =  ResourceManager.b_cap1[0];
         bottom.mainTexture = ResourceManager.skinTexture[selectskin];
		 mid.mainTexture  =  ResourceManager.mid12;
		 trigger.mainTexture = ResourceManager.trigger12;
		 b_plane_mat.mainTexture = ResourceManager.b_foot1[0];
			
         // The glow animates only while the lid is open (tarRot 130), the lighter list is shown
         // and this type's hint has not been dismissed.
         if (!lighter1_glow && lighter1.tarRot == 130f && show_lighters && !flick_image1)
         {
				GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
         }
        }
        else if (adjustvalue == 1)
        {
         cap.mainTexture  =  ResourceManager.b_cap1[1];
		 bottom.mainTexture  =  ResourceManager.skinTexture[selectskin];
		 mid.mainTexture  =  ResourceManager.mid12;
         trigger.mainTexture = ResourceManager.trigger12;
		 b_plane_mat.mainTexture = ResourceManager.b_foot1[1];
			
         if (!lighter2_glow && lighter1.tarRot == 130f && show_lighters && !flick_image2)
         {
				GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
			}
        }
        else if (adjustvalue == 2)
        {
		 mid.mainTexture  =  ResourceManager.mid3;
		 trigger.mainTexture = ResourceManager.trigger3[0];
		 bottom.mainTexture  =  ResourceManager.skinTexture[selectskin];
		 b_plane_mat.mainTexture = ResourceManager.b_foot1[2];
			
         if (!lighter3_glow && show_lighters && !flick_image3)
         {
				GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
         }
        }
         else if (adjustvalue == 3)
        {
         // Set again every frame while type 3 is selected, as types 5, 6 and 9 do with their own
         // flags below.
         auto_3_bool = true;
		 mid.mainTexture  =  ResourceManager.mid4;
		 trigger.mainTexture = ResourceManager.trigger4[0];
		 bottom.mainTexture  =  ResourceManager.skinTexture[selectskin];
		 b_plane_mat.mainTexture = ResourceManager.b_foot1[3];
			
         if (!lighter4_glow && show_lighters && !flick_image4)
         {
				GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
         }
        }
        else if (adjustvalue == 4)
        {
			
            cap.mainTexture = ResourceManager.b_cap1[2];
			bottom.mainTexture  =  ResourceManager.skinTexture[selectskin];
			mid.mainTexture  =  ResourceManager.mid12;
         	trigger.mainTexture = ResourceManager.trigger12;
			b_plane_mat.mainTexture = ResourceManager.b_foot1[4];
			
            if (!lighter5_glow && lighter1.tarRot == 130f && show_lighters && !flick_image5)
            {
                GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
            }
        }
		else if (adjustvalue == 5)
        {
         auto_5_bool = true;
		 bottom.mainTexture  =  ResourceManager.skinTexture[selectskin];
		 trigger.mainTexture = ResourceManager.trigger6;
		 b_plane_mat.mainTexture = ResourceManager.b_foot1[5];
			
         if (!lighter6_glow && show_lighters && !flick_image6)
         {
				GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
         }
        }
        else if (adjustvalue == 6)
        {
         auto_6_bool = true;
		 bottom.mainTexture  =  ResourceManager.skinTexture[selectskin];
		 b_plane_mat.mainTexture = ResourceManager.b_foot1[6];
			
         if (!lighter7_glow && show_lighters && !flick_image7)
         {
				GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
         }
        }
        else if (adjustvalue == 7)
        {
		 bottom.mainTexture  =  ResourceManager.skinTexture[selectskin];
		 cylinder_trigger.mainTexture = ResourceManager.L8_trigger[0];
		 b_plane_mat.mainTexture = ResourceManager.b_foot1[7];
			
         if (!lighter8_glow && show_lighters && !flick_image8)
         {
				GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
         }
        }
        else if (adjustvalue == 8)
        {
            lighter1.lighter9_Active = false;
         	cap.mainTexture = ResourceManager.b_cap1[3];
			bottom.mainTexture  =  ResourceManager.skinTexture[selectskin];
		 	b_plane_mat.mainTexture = ResourceManager.b_foot1[8];
			
            // For type 8 the glow waits until the wheel has not yet been turned (lighter9_rotation
            // 0) instead of checking the lid.
            if (!lighter9_glow && lighter1.lighter9_rotation == 0 && show_lighters && !flick_image9)
            {
                GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
            }
        }
        else if (adjustvalue == 9)
        {
         auto_9_bool = true;
		 bottom.mainTexture  =  ResourceManager.skinTexture[selectskin];
		 trigger.mainTexture = ResourceManager.trigger10;
		 b_plane_mat.mainTexture = ResourceManager.b_foot1[9];
			
         if (!lighter10_glow && show_lighters && !flick_image10)
         {
				GlowPlaneMat.mainTexture = ResourceManager.CircleGlow[anim_glow];
         }
        }

		// Flashlight (PromptHold2) and engrave (PromptHold3) load their scenes under the same
		// showPrompts rule as the menu.
		if(PromptHold2)
		{
			if(showPrompts != 1 && showPrompts != 2 && showPrompts != 3)
			{
				PromptHold2 = false;
				Application.LoadLevel ("FlashLight");
			}
		}

		if(PromptHold3)
		{
			if(showPrompts != 1 && showPrompts != 2 && showPrompts != 3)
			{
				PromptHold3 = false;
				Application.LoadLevel ("Engrave");
			}
		}
		
        // All sliding below is paused while the blow tutorial message is set.
        if (message == string.Empty)
        {
            float mouse_x = Input.mousePosition.x;
            float mouse_y = Screen.height - Input.mousePosition.y;
            if (mouse_x > Screen.width * 0f && mouse_x < Screen.width)
            {
                if (Input.mousePosition.y >= Screen.height * 0.2f)
                {
                    if (Input.mousePosition.x >= Screen.width * 0.2f && mouse_y > Screen.height * 0f && mouse_y < Screen.height)
                    {
                        // Inside the screen, the last test reduces to mouse x at or below 0.7 of
                        // the width, so the block runs for x from 0.2 to 0.7 of the width above
                        // the bottom fifth.
                        if (!(Input.mousePosition.x > Screen.width * 0.7f) || (!(Input.mousePosition.x < Screen.width) || !(mouse_y < Screen.height)))
                        {
								 // After a rocket hit, rocket_bool moves the rocket image upward
								 // and off screen at 800 px/s on y. x is 1 except on the frame the
								 // hide_rect1 button reports a click.
								 if (x == 1 && rocket_bool)
								{
									funButtonRect_touch[0].y = Mathf.MoveTowards(funButtonRect_touch[0].y,  Screen.height * -250 / 800f,  800 * Time.deltaTime);
									funButtonRect_touch[0].x = Mathf.MoveTowards(funButtonRect_touch[0].x,  Screen.height * 450 / 800f,  660 * Time.deltaTime);
								}
                        }
                    }
                }
			}
			 // movingValue 1 brings the side buttons in to an offset of 2 units at 300 px/s.
			 if (tapGo || movingValue == 1) 
			{
        		go_ON = false;
				move_to_right = Mathf.MoveTowards(move_to_right,(Screen.width * 2)/480f,   300 * Time.deltaTime);
            	move_to_left = Mathf.MoveTowards(move_to_left, -(Screen.width * 2)/480f, 300 * Time.deltaTime);
        	}

        	// movingValue 2 sends the side buttons back out a third of the screen; goON_true then
        	// shows the close (tap) button after 0.7 s.
        	if (movingValue == 2 && !go_ON)
        	{
				StartCoroutine("goON_true");
				move_to_right = Mathf.MoveTowards(move_to_right, Screen.width / 3f, 300 * Time.deltaTime);
           		move_to_left = Mathf.MoveTowards(move_to_left, -Screen.width / 3f, 300 * Time.deltaTime);
			}
			
			// Both UpDown_value states move move_to_up to 0; only move_CG gets a different target.
			if(UpDown_value == 1)
			{
				move_to_up = Mathf.MoveTowards(move_to_up, 0f, 350 * Time.deltaTime);
				move_CG = Mathf.MoveTowards(move_CG, 2, 350 * Time.deltaTime);
			}
				
			if(UpDown_value == 2)
			{
				move_to_up = Mathf.MoveTowards(move_to_up, 0f, 350 * Time.deltaTime);
				move_CG = Mathf.MoveTowards(move_CG, Screen.height / 3f, 350 * Time.deltaTime);
			}
			
			// Both states of lighters_updown and fun_updown have the same target, so those bars
			// settle at offset 0 and stay there.
			if(lighters_updown == 1)
			{
				move_lighter_types = Mathf.MoveTowards(move_lighter_types, 0, 350 * Time.deltaTime);
			}
			
			if(lighters_updown == 2)
			{
				move_lighter_types = Mathf.MoveTowards(move_lighter_types, 0, 350 * Time.deltaTime);
			}
			
			if(fun_updown == 1)
			{
				move_fun_types = Mathf.MoveTowards(move_fun_types, 0, 350 * Time.deltaTime);
			}
			
			if(fun_updown == 2)
			{
				move_fun_types = Mathf.MoveTowards(move_fun_types, 0, 350 * Time.deltaTime);
			}
			
			// While the candle is placed, its stand slides in from the right edge to 350 units.
			if(temp_for_candle == 1)
			{
				move_candle_rect.x = Mathf.MoveTowards(move_candle_rect.x, Screen.width * 350 / 480f, 200 * Time.deltaTime);
			}
        }
		// && binds tighter than ||, so skip_button_bool alone also shows the tap button.
		if (movingValue == 2 && movingCounter == 0.0f || skip_button_bool == true)
		{
			TapButtonShow = true;
		}
		else 
		{
			TapButtonShow = false;
		}
		
		// The glow frame flips every 31 frames: count_glow passes 30, anim_glow steps and wraps at
		// 2, so the frames alternate 0, 1, 0. At 60 fps that is about half a second each.
		count_glow++;
		
		if(count_glow > 30)
		{
			anim_glow++;
			count_glow = 0;
		}
		
		if(anim_glow >= 2)
		{
			anim_glow = 0;
		}
		
		// Every 31 frames anim steps down one until it reaches 1, then the animation stops; from 9
		// that is 8 steps, about 248 frames.
		if(cigar_anim_bool)
		{
			
			count ++;
			
			if(count > 30)
			{
				if(anim <= 1)
				{
					cigar_anim_bool = false;
				}
				if(anim > 1)
				{
					anim--;
				}
				count = 0;
			}
			
			if(new_cigar_object != null)
			{
				aniSprite(columnSize,  rowSize, colFrameStart, rowFrameStart, totalFrame, framesPerSecond);
			}
		}
		
        // A playing effect re-arms its own sound: after each play RocketSound_again sets the flag
        // again 1.73 s later (popcorn every 0.2 s), until RocketSound_stop or PopcornSound_stop
        // ends the loop.
        if (soundStatus == 1 && collide_rocket)
        {
            audio.PlayOneShot(ResourceManager.s_firework);
            collide_rocket = false;
            StartCoroutine("RocketSound_again");
        }

        if (soundStatus == 1 && collide_popcorn)
        {
            audio.PlayOneShot(ResourceManager.s_popcorn);
            collide_popcorn = false;
            StartCoroutine("PopcornSound_again");
        }

        if (soundStatus == 1 && collide_dynamite1)
        {
            audio.PlayOneShot(ResourceManager.s_dynamiteString);
            collide_dynamite1 = false;
        }
		
		// Closing the lighter cuts the popcorn effect at once.
		if (lighter1.lighter_closed && popcorn_active)
		{
			StopCoroutine("PopcornSound_again");
			StopCoroutine("PopcornSound_stop");
			p_popcorn.Stop();
      		p_popcorn.Clear();
			Destroy(popcorn_object);
			popcorn_active = false;
		}
		
		// During the fun tutorial the finger and rocket guides move toward (2.4, 11.57) in world
		// space; the stop coroutines end their motion after 2.9 s.
		if(ButtonClick == 10)
		{
			if(fun_tutorial)
			{
			finger_plane_temp.x = Mathf.MoveTowards(finger_plane_temp.x,  (2.4f),  2 * Time.deltaTime);
			finger_plane_temp.y = Mathf.MoveTowards(finger_plane_temp.y, 11.57f,  4 * Time.deltaTime);
			
			finger_plane.transform.position = finger_plane_temp;
			StartCoroutine("stopMoving_finger");
			}
		}
		
		if(ButtonClick == 10)
		{
			if(rocket_tutorial_bool)
			{
			tutorial_rocket_plane_temp.x = Mathf.MoveTowards(tutorial_rocket_plane_temp.x,  (2.4f),  2 * Time.deltaTime);
			tutorial_rocket_plane_temp.y = Mathf.MoveTowards(tutorial_rocket_plane_temp.y, 11.57f,  4 * Time.deltaTime);
			
			tutorial_rocket_plane.transform.position = tutorial_rocket_plane_temp;
			StartCoroutine("stopMoving_rocket");
			}
		}
		
		// The exit prompt's yes button starts this countdown; after 31 counted frames control
		// passes to BlankPage.
		if(IsCounter)
		{
			counter ++;
		}
		
		if(counter > 30 && IsCounter)
		{	
			enabled = false;
			
			
			GetComponent<BlankPage>().enabled = true;
			
		}
    }
	
	/// <summary>
	/// First step of the fun tutorial: after 1 s it spawns the finger and rocket guides and sets
	/// the flags that let Update move them. Then stopMoving_finger/rocket, stopMoving_rocket_1,
	/// TutorialRocket_Prefab and drag_fun_prompt_routine run in turn.
	/// </summary>
	IEnumerator funEffects_tutorial()
	{
		yield return new WaitForSeconds(1);
		
		finger_plane = Instantiate(Resources.Load("Tools/fun_finger_prefab"), new Vector3(-4.37f, -0.99f, -8.3f), 
										Quaternion.Euler(7.15f, 113.69f, -125)) as GameObject;
		
		finger_plane_temp = finger_plane.transform.position;
		
		tutorial_rocket_plane = Instantiate(Resources.Load("Tools/tutorial_rocket_prefab"), new Vector3(-5.18f, -0.30f, -6f), 
										Quaternion.Euler(57.47f, -43.31f, 111.56f)) as GameObject;
		
		tutorial_rocket_plane_temp = tutorial_rocket_plane.transform.position;
		fun_tutorial_instantiate = true;
		fun_tutorial = true;
		rocket_tutorial_bool = true;
		StopCoroutine("funEffects_tutorial");
	}
	
	IEnumerator stopMoving_finger()
	{
		yield return  new WaitForSeconds(2.9f);
		fun_tutorial = false;
		StartCoroutine("stopMoving_rocket_1");
		StopCoroutine("stopMoving_finger");
	}
	
	IEnumerator stopMoving_rocket()
	{
		yield return new WaitForSeconds(2.9f);
		rocket_tutorial_bool = false;
		StartCoroutine("stopMoving_rocket_1");
		StopCoroutine("stopMoving_rocket");
	}
	
	/// <summary>
	/// Once a guide stops, the flame goes out, the firework made by the first fun press plays and
	/// both guides are destroyed.
	/// </summary>
	IEnumerator stopMoving_rocket_1()
	{
		yield return new WaitForSeconds(0.4f);
		flame.flame_bool = false;
		flame.flame_int = 0;
		p_rocket.Play();
		Destroy(tutorial_rocket_plane);
		Destroy(finger_plane);
		StartCoroutine("TutorialRocket_Prefab");
		StopCoroutine("funEffects_tutorial");
		StopCoroutine("stopMoving_rocket_1");
	}
	
	/// <summary>
	/// The tutorial firework runs for 8 s, then is cleared and destroyed; a second later the drag
	/// prompt appears.
	/// </summary>
	IEnumerator TutorialRocket_Prefab()
	{
		yield return new WaitForSeconds(8);
		p_rocket.Stop();
		p_rocket.Clear();
		Destroy(firework_object);
		StartCoroutine("drag_fun_prompt_routine");
		StopCoroutine("TutorialRocket_Prefab");
	}
	
	IEnumerator drag_fun_prompt_routine()
	{
		yield return new WaitForSeconds(1);
		drag_fun_prompt = true;
		StopCoroutine("drag_fun_prompt_routine");
	}
	
	/// <summary>
	/// After half a second it hides the spark and smoke children, stops the emitter and puts the
	/// igniter scale and spark x back to their starting values.
	/// </summary>
	private IEnumerator false_emmiter()
	{
		yield return new WaitForSeconds(0.5f);
		d_spark.transform.FindChild("dynamiteSpark(good)").active = false;
		explo1.particleEmitter.emit = false;
		d_spark.transform.FindChild("dynamite_smoke").active = false;
		igniter_s.x = -6.98f;
		spark_p.x = 0.57f;
		once1 = false;
		d_spark.transform.position = spark_p;
		igniter.transform.localScale = igniter_s;
		StopCoroutine("false_emmiter");
	}
	
	/// <summary>
	/// Lets the close button appear only after the side buttons have had 0.7 s to slide out.
	/// </summary>
	IEnumerator goON_true()
	{
		yield return new WaitForSeconds(0.7f);
		go_ON = true;
		StopCoroutine("goON_true");
	}
	

    /// <summary>
    /// Called several times per frame, once for each GUI event; pointed_fun runs first so the
    /// highlight rectangles are rebuilt before funButtons_Show shifts them.
    /// </summary>
    void OnGUI()
    {
		pointed_fun();
		
        Screen.orientation = ScreenOrientation.Portrait;

        // On the first GUI pass movingValue 1 starts the side buttons sliding in.
        if (!ok_bool)
        {
            movingValue = 1;
            movingCounter = 1;
            ok_bool = true;
        }

        // The fun button sets both quit_bool and onFunClick, so the exit prompt stays hidden while
        // fun mode is on.
        if (quit_bool && !onFunClick)
        {
            GUI.enabled = true;
            exit_prompt();
        }
        else 
		{
			Game_gui();
        }
	}

    /// <summary>
    /// Window callback with the GUI.Window signature. It shows message, and OK clears it, which
    /// resumes Update's sliding.
    /// </summary>
    public void NoteWindow(int id)
    {
        GUI.Label(new Rect(Screen.width * 4f / 480f, Screen.height * 24f / 800f, Screen.width * 280f / 480f, Screen.height * 120f / 800f), message, customskin.customStyles[15]);
        GUI.SetNextControlName("MyPassField");
        if (GUI.Button(new Rect(Screen.width * 100 / 480f, Screen.height * 150 / 800f, Screen.width * 100 / 480f, Screen.height * 38 / 800f),
                    "OK", buttonStyle))
        {
            message = string.Empty;
        }
    }

	/// <summary>
	/// Chooses font assets by screen width in bands: under 400, 400 to 499, 500 to 699, 700 to
	/// 1079, and 1080 or more.
	/// </summary>
	private void checkResolution()
	{
		if(Screen.width < 400)
		{
			myFont1 = Resources.Load("Arial 2") as Font;
			policyFont = Resources.Load("Arial 18") as Font;
			policyPromptFont = Resources.Load("Arial 2") as Font;
		}
		else if(Screen.width >= 400 && Screen.width < 500)
		{
			myFont1 = Resources.Load("Arial 14") as Font;
			policyFont = Resources.Load("Arial 25") as Font;
			policyPromptFont = Resources.Load("Arial 14") as Font;
		}
		else if(Screen.width >= 500 && Screen.width < 700)
		{
			myFont1 = Resources.Load("Arial 15") as Font;
			policyFont = Resources.Load("Arial 21") as Font;
			policyPromptFont = Resources.Load("Arial 15") as Font;
		}
		else if(Screen.width >= 700 && Screen.width < 1080)
		{
			myFont1 = Resources.Load("Arial 16") as Font;
			policyFont = Resources.Load("Arial 22") as Font;
			policyPromptFont = Resources.Load("Arial 16") as Font;
		}
		else if(Screen.width >= 1080)
		{
			myFont1 = Resources.Load("Arial 25") as Font;
			policyFont = Resources.Load("Arial 24") as Font;
			policyPromptFont = Resources.Load("Arial 25") as Font;
		}
		else
		{
			myFont1 = Resources.Load("Arial 25") as Font;
			policyFont = Resources.Load("Arial 24") as Font;
			policyPromptFont = Resources.Load("Arial 25") as Font;
		}
	}

	/// <summary>
	/// By screen width, sets where the candle is dropped and its smoke spawned (smoke_p) and the
	/// slider thumb's size and overflow on LighterTextureSkin.
	/// </summary>
	private void CheckResolution_c()
	{
		if(Screen.width < 400)
		{
			smoke_p = new Vector3(7.3f, 6.54f, 0);
			LighterTextureSkin.horizontalSliderThumb.fixedWidth = 25;
			LighterTextureSkin.horizontalSliderThumb.fixedHeight = 20;
			LighterTextureSkin.horizontalSliderThumb.overflow.left = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.right = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.top = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.bottom = 2;
		}
		else if(Screen.width >= 400 && Screen.width < 500)
		{
			smoke_p = new Vector3(6.58f, 6.54f, 0);
			LighterTextureSkin.horizontalSliderThumb.fixedWidth = 35;
			LighterTextureSkin.horizontalSliderThumb.fixedHeight = 35;
			LighterTextureSkin.horizontalSliderThumb.overflow.left = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.right = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.top = 3;
			LighterTextureSkin.horizontalSliderThumb.overflow.bottom = 0;
		}
		else if(Screen.width >= 500 && Screen.width < 700)
		{
			smoke_p = new Vector3(6.58f, 6.54f, 0);
			LighterTextureSkin.horizontalSliderThumb.fixedWidth = 40;
			LighterTextureSkin.horizontalSliderThumb.fixedHeight = 40;
		}
		else if(Screen.width >= 700 && Screen.width < 800)
		{
			smoke_p = new Vector3(6.2f, 6.54f, 0);
			LighterTextureSkin.horizontalSliderThumb.fixedWidth = 45;
			LighterTextureSkin.horizontalSliderThumb.fixedHeight = 45;
			LighterTextureSkin.horizontalSliderThumb.overflow.left = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.right = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.top = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.bottom = 2;
		}
		else if(Screen.width >= 800 && Screen.width < 1080)
		{
			smoke_p = new Vector3(6.88f, 6.54f, 0);
			LighterTextureSkin.horizontalSliderThumb.fixedWidth = 45;
			LighterTextureSkin.horizontalSliderThumb.fixedHeight = 45;
			LighterTextureSkin.horizontalSliderThumb.overflow.left = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.right = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.top = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.bottom = 2;
		}
		else if(Screen.width >= 1080)
		{
			smoke_p = new Vector3(6.26f, 6.54f, 0);
			LighterTextureSkin.horizontalSliderThumb.fixedWidth = 65;
			LighterTextureSkin.horizontalSliderThumb.fixedHeight = 65;
			LighterTextureSkin.horizontalSliderThumb.overflow.left = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.right = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.top = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.bottom = 5;
		}
		else
		{
			smoke_p = new Vector3(6.26f, 6.54f, 0);
			LighterTextureSkin.horizontalSliderThumb.fixedWidth = 65;
			LighterTextureSkin.horizontalSliderThumb.fixedHeight = 65;
			LighterTextureSkin.horizontalSliderThumb.overflow.left = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.right = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.top = 0;
			LighterTextureSkin.horizontalSliderThumb.overflow.bottom = 5;
		}
	}

	/// <summary>
	/// Relights by lighter type. Types 0, 1 and 4 open the lid (tarRot 130), 8 turns its wheel to
	/// 330, 3, 5 and 9 set their auto flags. Every other type, 2 and 7 included, resets tarRot.
	/// Each path starts FlameON, which lights after 0.4 s.
	/// </summary>
	private void AutoStart_Flame()
	{
		if(adjustvalue == 0 || adjustvalue == 1 || adjustvalue == 4)
		{
			lighter1.tarRot = 130f;
			StartCoroutine("FlameON");
		}
		else if(adjustvalue == 8)
		{
			lighter1.lighter9_rotation = 330f;
			StartCoroutine("FlameON");
		}
		else if(adjustvalue == 9)
		{
			auto_9_bool = true;
			StartCoroutine("FlameON");
		}
		else if(adjustvalue == 5)
		{
			auto_5_bool = true;
			StartCoroutine("FlameON");
		}
		else if(adjustvalue == 3)
		{
			auto_3_bool = true;
			StartCoroutine("FlameON");
		}
		else if(adjustvalue == 6)
		{
			auto_6_bool = true;
			// Type 6 toggles: if the flame is out it shows the pressed trigger and relights,
			// otherwise it shows the released trigger and starts no relight.
			if(!flame.flame_bool)
			{
				trigger.mainTexture = ResourceManager.L7_trigger[1];
				StartCoroutine("FlameON");
			}
			else
			{
				trigger.mainTexture = ResourceManager.L7_trigger[0];
			}
		}
		else
		{
			lighter1.tarRot = 0;
			StartCoroutine("FlameON");
		}
		lighter1.lighter_closed = false;
	}

	/// <summary>
	/// Draws the toolbar, prompts, panels and hints; each button click only sets state, and Update
	/// or later GUI passes act on it.
	/// </summary>
	private void Game_gui()
	{
		if(fun_tutorial_instantiate)
		{
			// Skip ends the fun tutorial at any point: it destroys the guides and firework, stops
			// every tutorial coroutine and relights.
			if(GUI.Button(skip_rect, "", ToolSkin.customStyles[51]))
			{
				_isPromptAds = false;
				_isFunTutorial = false;
				check_bool = false;
				skip_button_bool = true;
				drag_it_bool = true;
				onFunClick = false;
				quit_bool = false;
				for_FunTutorial = false;
				fun_tutorial_instantiate = false;
				Destroy(tutorial_rocket_plane);
				Destroy(finger_plane);
				fun_tutorial = false;
				rocket_tutorial_bool = false;
				drag_fun_prompt = false;
				p_rocket.Stop();
				p_rocket.Clear();
				Destroy(firework_object);
				StopCoroutine("funEffects_tutorial");
				StopCoroutine("stopMoving_finger");
				StopCoroutine("stopMoving_rocket");
				StopCoroutine("stopMoving_rocket_1");
				StopCoroutine("drag_fun_prompt_routine");
				StopCoroutine("TutorialRocket_Prefab");
				StartCoroutine("FlameON");
			}
		}

		if(drag_fun_prompt)
		{
			// Shown after the tutorial firework; OK lights the flame directly instead of going
			// through FlameON.
			_isPromptAds = true;
			GUI.DrawTexture(drag_fun_prompt_rect, ResourceManager.drag_fun_prompt);
			if(GUI.Button(prompt_okS_rect, "", ToolSkin.customStyles[46]))
			{
				if(soundStatus == 1)
				{
					audio.PlayOneShot(ResourceManager.s_tap);
				}
				if(vibStatus == 1)
				{
					Handheld.Vibrate();
				}
				onFunClick = false;
				quit_bool = false;
				for_FunTutorial = false;
				drag_it_bool = true;
				fun_tutorial_instantiate = false;
				flame.flame_bool = true;
				flame.flame_int = 1;
				drag_fun_prompt = false;
				_isFunTutorial = false;
				check_bool = false;
				_isPromptAds = false;
			}
		}

		gui_mouse_y = Screen.height - Input.mousePosition.y;

		GUI.skin = ToolSkin;

		if(temp_for_candle == 1)
		{
			GUI.DrawTexture(move_candle_rect, ResourceManager.candle_stand);
			GUI.DrawTexture(candle_rect, ResourceManager.FunBigTex[4]);
		}

		// The blow button toggles blow mode and blowVal. The first press also sets the tutorial
		// message that opens the blow prompt; later presses relight once blow_counter is 1.
		if(GUI.Button(new Rect(blowRect.x + move_to_right, blowRect.y, blowRect.width, blowRect.height), "", ToolSkin.customStyles[blow_index]))
		{
			jalvonixAdsObj.getFullAds("203");
			if(!_isBlowTutorial && message == string.Empty)
			{
				_isBlowTutorial = true;
				message = "Hello";
			}
			blowButton = !blowButton;
			if(blowVal == 0)
			{
				blowVal = 1;
			}
			else if(blowVal == 1)
			{
				blowVal = 0;
			}
			drag_it_bool = false;
			lighter1.lighter_value_bool = false;
			back_ground.active = true;
			ButtonClick = 1;
			funTypeVal = 0;
			lighterTypeVal = 0;
			skinTypeVal = 0;
			settingVal = 0;
			if(blow_counter == 1)
			{
				AutoStart_Flame();
			}
		}

		// The two conditions cover every case, so blow_index is always 0 (lit and blowing) or 38.
		if(flame.flame_bool && blowButton)
		{
			blow_value = 1;
			blow_index = 0;
		}
		if(!flame.flame_bool || !blowButton)
		{
			blow_value = 0;
			blow_index = 38;
		}

		// Flashlight, engrave and menu only arm a PromptHold flag; Update performs the scene load.
		if(GUI.Button(new Rect(flashLightRect.x + move_to_right, flashLightRect.y, flashLightRect.width, flashLightRect.height), "", ToolSkin.customStyles[1]))
		{
			jalvonixAdsObj.getFullAds("203");
			if(soundStatus == 1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus == 1)
			{
				Handheld.Vibrate();
			}
			back_ground.active = true;
			ButtonClick = 2;
			lighter1.lighter_value_bool = false;
			drag_it_bool = false;
			PromptHold2 = true;
		}

		if(GUI.Button(new Rect(engraveRect.x + move_to_left, engraveRect.y, engraveRect.width, engraveRect.height), "", ToolSkin.customStyles[2]))
		{
			jalvonixAdsObj.getFullAds("202");
			jalvonixAdsObj.RequestBanner(1);
			if(soundStatus == 1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus == 1)
			{
				Handheld.Vibrate();
			}
			back_ground.active = true;
			ButtonClick = 3;
			drag_it_bool = false;
			lighter1.lighter_value_bool = false;
			PromptHold3 = true;
			to_engrave = true;
		}

		// The lighter-type button toggles its list. Opening it sets movingValue 2, shows every
		// hint again and puts the flame out until the user relights.
		if(GUI.Button(new Rect(lighterTypeRect.x + move_to_left, lighterTypeRect.y, lighterTypeRect.width, lighterTypeRect.height), "", ToolSkin.customStyles[3]))
		{
			jalvonixAdsObj.getFullAds("202");
			jalvonixAdsObj.RequestBanner(0);
			if(soundStatus == 1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus == 1)
			{
				Handheld.Vibrate();
			}
			skip_button_bool = false;
			back_ground.active = true;
			ButtonClick = 4;
			lighter1.lighter_value_bool = false;
			drag_it_bool = false;
			funTypeVal = 0;
			skinTypeVal = 0;
			settingVal = 0;
			blowVal = 0;
			GM_int = 0;
			if(lighterTypeVal == 0)
			{
				movingValue = 2;
				movingCounter = 0;
				lighterTypeVal = 1;
				flick_image1 = false;
				flick_image2 = false;
				flick_image3 = false;
				flick_image4 = false;
				flick_image5 = false;
				flick_image6 = false;
				flick_image7 = false;
				flick_image8 = false;
				flick_image9 = false;
				flick_image10 = false;
				flame.flame_int = 0;
				flame.flame_bool = false;
			}
			else if(lighterTypeVal == 1)
			{
				lighterTypeVal = 0;
			}
			// lighters_updown 2 to 1 shows the lighter list and resets the other two bars' states;
			// 1 to 2 hides it.
			if(lighters_updown == 2)
			{
				show_lighters = true;
				lighters_updown = 1;
				fun_updown = 2;
				UpDown_value = 2;
			}
			else if(lighters_updown == 1)
			{
				show_lighters = false;
				lighters_updown = 2;
			}
		}

		if(GUI.Button(new Rect(menuRect.x + move_to_right, menuRect.y, menuRect.width, menuRect.height), "", ToolSkin.customStyles[4]))
		{
			jalvonixAdsObj.getFullAds("203");
			jalvonixAdsObj.RequestBanner(1);
			if(soundStatus == 1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus == 1)
			{
				Handheld.Vibrate();
			}
			back_ground.active = true;
			ButtonClick = 5;
			drag_it_bool = false;
			lighter1.lighter_value_bool = false;
			PromptHold1 = true;
		}

		// The skin button toggles the skin bar the same way and closes the lighter and fun states.
		if(GUI.Button(new Rect(skinTypeRect.x + move_to_left, skinTypeRect.y, skinTypeRect.width, skinTypeRect.height), "", ToolSkin.customStyles[5]))
		{
			jalvonixAdsObj.getFullAds("202");
			jalvonixAdsObj.RequestBanner(0);
			if(soundStatus == 1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus == 1)
			{
				Handheld.Vibrate();
			}
			back_ground.active = true;
			ButtonClick = 6;
			drag_it_bool = false;
			lighter1.lighter_value_bool = false;
			funTypeVal = 0;
			lighterTypeVal = 0;
			settingVal = 0;
			blowVal = 0;
			check = 1;
			if(skinTypeVal == 0)
			{
				movingValue = 2;
				movingCounter = 0;
				skinTypeVal = 1;
			}
			else if(skinTypeVal == 1)
			{
				skinTypeVal = 0;
			}
			if(UpDown_value == 2)
			{
				UpDown_value = 1;
				lighters_updown = 2;
				fun_updown = 2;
			}
			else if(UpDown_value == 1)
			{
				UpDown_value = 2;
			}
		}

		// The fun button hides the backdrop, toggles the fun bar and always relights through
		// AutoStart_Flame.
		if(GUI.Button(new Rect(funRect.x + move_to_left, funRect.y, funRect.width, funRect.height), "", ToolSkin.customStyles[37]))
		{
			jalvonixAdsObj.getFullAds("202");
			jalvonixAdsObj.RequestBanner(0);
			if(soundStatus == 1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus == 1)
			{
				Handheld.Vibrate();
			}
			ButtonClick = 10;
			skip_button_bool = true;
			back_ground.active = false;
			lighter1.lighter_value_bool = false;
			if(funTypeVal == 0)
			{
				funTypeVal = 1;
				movingValue = 2;
				movingCounter = 0;
				// fun_effect_launch is static, so the tutorial firework and the fun_once trigger
				// happen only the first time the fun bar opens while it is unset.
				if(!fun_effect_launch)
				{
					fun_once = true;
					onFunClick = true;
					quit_bool = true;
					firework_object = Instantiate(Resources.Load("firework/prefabs/firework_prefab"), 
												 new Vector3(0, -22.94852f, 156.8169f), Quaternion.Euler(270, 0, 0)) as GameObject;
					g_rocket = firework_object;
					p_rocket = g_rocket.particleSystem;
					fun_effect_launch = true;
				}
			}
			else if(funTypeVal == 1)
			{
				funTypeVal = 0;
				onFunClick = false;
				quit_bool = false;
			}
			if(fun_updown == 2)
			{
				fun_updown = 1;
				lighters_updown = 2;
				UpDown_value = 2;
				drag_it_bool = false;
			}
			else if(fun_updown == 1)
			{
				fun_updown = 2;
				drag_it_bool = false;
			}
			AutoStart_Flame();
		}

		if(GUI.Button(new Rect(settingRect.x + move_to_right, settingRect.y, settingRect.width, settingRect.height), "", ToolSkin.customStyles[6]))
		{
			jalvonixAdsObj.getFullAds("203");
			jalvonixAdsObj.RequestBanner(0);
			if(soundStatus == 1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus == 1)
			{
				Handheld.Vibrate();
			}
			back_ground.active = true;
			ButtonClick = 7;
			lighter1.lighter_value_bool = false;
			skinTypeVal = 0;
			funTypeVal = 0;
			lighterTypeVal = 0;
			blowVal = 0;
			drag_it_bool = false;
			if(settingVal == 0)
			{
				movingValue = 2;
				movingCounter = 0;
				settingVal = 1;
			}
			else if(settingVal == 1)
			{
				settingVal = 0;
			}
			AutoStart_Flame();
		}

		// The tap (close) button appears once goON_true has run. It stops all fun effects, slides
		// the side buttons back in and closes every panel; the fun bar state is kept when fun mode
		// was last.
		if(go_ON)
		{
			if(GUI.Button(new Rect(tapRect.x, tapRect.y, tapRect.width, tapRect.height), "", ToolSkin.customStyles[28]))
			{
				jalvonixAdsObj.getFullAds("203");
				jalvonixAdsObj.RequestBanner(1);
				no_bool = false;
				if(soundStatus == 1)
				{
					audio.PlayOneShot(ResourceManager.s_tap);
				}
				if(vibStatus == 1)
				{
					Handheld.Vibrate();
				}
				flick_image1 = true;
				flick_image2 = true;
				flick_image3 = true;
				flick_image4 = true;
				flick_image5 = true;
				flick_image6 = true;
				flick_image7 = true;
				flick_image8 = true;
				flick_image9 = true;
				flick_image10 = true;
				lighter1.lighter_value_bool = false;
				if(ButtonClick == 10)
				{
					audio.Stop();
				}
				stopFunPrefabs();
				back_ground.active = true;
				movingValue = 1;
				movingCounter = 0;
				skinTypeVal = 0;
				lighterTypeVal = 0;
				funTypeVal = 0;
				settingVal = 0;
				drag_it_bool = false;
				if(ButtonClick != 10)
				{
					fun_updown = 2;
				}
				lighters_updown = 2;
				UpDown_value = 2;
			}
		}

		GUI.enabled = true;
		GUI.enabled = true;

		// The blow tutorial prompt; OK clears message, relights and sets blow_counter so later
		// blow presses relight too.
		if(_isBlowTutorial && !quit_bool && message != string.Empty)
		{
			GUI.enabled = true;
			_isPromptAds = true;
			check_bool = true;
			GUI.DrawTexture(transparent_rect, ResourceManager.transparent);
			GUI.DrawTexture(prompt_text_rect_1, ResourceManager.prompt_text_1);
			if(GUI.Button(prompt_okS_rect, "", ToolSkin.customStyles[46]))
			{
				message = string.Empty;
				check_bool = false;
				_isPromptAds = false;
				AutoStart_Flame();
				blow_counter = 1;
			}
		}

		// An invisible button over the lighter body; x is 2 only on the frame it reports a click,
		// which stops the rocket image moving that frame.
		if(GUI.Button(hide_rect1, "", ToolSkin.customStyles[36]))
		{
			x = 2;
		}
		else
		{
			x = 1;
		}

		// Escape is ignored during the fun tutorial. With a panel open it acts like the tap
		// button; otherwise it raises the exit prompt.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(!for_FunTutorial)
			{
				if(TapButtonShow)
				{
					audio.Stop();
					stopFunPrefabs();
					
					flick_image1 = true;
					flick_image2 = true;
					flick_image3 = true;
					flick_image4 = true;
					flick_image5 = true;
					flick_image6 = true;
					flick_image7 = true;
					flick_image8 = true;
					flick_image9 = true;
					flick_image10 = true;
					
					movingValue = 1;
					movingCounter = 0;
					
					skinTypeVal = 0;
					lighterTypeVal = 0;
					funTypeVal = 0;
					settingVal = 0;
					
					drag_it_bool = false;
					skip_button_bool = false;
					
					back_ground.active = true;
				}
				else
				{
					quit_bool = true;
					check_bool = true;
				}
			}
			
			touch_cancal = true;
		}
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(touch_cancal)
			{
				touch_cancal = false;
			}
		}

		// The lighter, skin and settings panels use LighterTextureSkin for defaults; each Show
		// method returns at once unless ButtonClick matches.
		GUI.skin = null;
		GUI.skin = LighterTextureSkin;

		LighterTexture_Show();
		LighterSkin_Show();
		LighterSetting_Show();

		GUI.skin = null;

		currentPosition.x = Input.mousePosition.x;
		// currentPosition is the pointer position offset up by 80 units.
		currentPosition.y = Event.current.mousePosition.y - Screen.height * 80f / 800f;

		GUI.skin = FunButtonsSkin;

		drag_FunButtons();
		funButtons_Show();

		// The first fun press with fun_once set starts the tutorial chain exactly once.
		if(ButtonClick == 10 && fun_once)
		{
			StartCoroutine("funEffects_tutorial");
			_isFunTutorial = true;
			for_FunTutorial = true;
			fun_once = false;
		}

		if(_isFunTutorial)
		{
			check_bool = true;
		}

		if(drag_it_bool)
		{
			GUI.DrawTexture(drag_it_rect, ResourceManager.drag_it);
		}

		// Each gesture hint shows only for the selected type, while the lighter list is open and
		// until it is dismissed. Types 0, 1 and 4 also need the lid open, and type 8 needs its
		// wheel unturned.
		if(adjustvalue == 0 && !lighter1_glow && lighter1.tarRot == 130f && show_lighters && !flick_image1)
		{
			GUI.DrawTexture(flick_rect1, ResourceManager.slide_down);
		}
		if(adjustvalue == 1 && !lighter2_glow && lighter1.tarRot == 130f && show_lighters && !flick_image2)
		{
			GUI.DrawTexture(flick_rect2, ResourceManager.slide_down);
		}
		if(adjustvalue == 2 && !lighter3_glow && show_lighters && !flick_image3)
		{
			GUI.DrawTexture(flick_rect3, ResourceManager.slide_right);
		}
		if(adjustvalue == 3 && !lighter4_glow && show_lighters && !flick_image4)
		{
			GUI.DrawTexture(flick_rect4, ResourceManager.press_right);
		}
		if(adjustvalue == 4 && !lighter5_glow && lighter1.tarRot == 130f && show_lighters && !flick_image5)
		{
			GUI.DrawTexture(flick_rect5, ResourceManager.slide_down);
		}
		if(adjustvalue == 5 && !lighter6_glow && show_lighters && !flick_image6)
		{
			GUI.DrawTexture(flick_rect6, ResourceManager.move_up);
		}
		if(adjustvalue == 6 && !lighter7_glow && show_lighters && !flick_image7)
		{
			GUI.DrawTexture(flick_rect7, ResourceManager.tap_here);
		}
		if(adjustvalue == 7 && !lighter8_glow && show_lighters && !flick_image8)
		{
			GUI.DrawTexture(flick_rect8, ResourceManager.slide_right);
		}
		if(adjustvalue == 8 && lighter1.lighter9_rotation == 0 && !lighter9_glow && show_lighters && !flick_image9)
		{
			GUI.DrawTexture(flick_rect9, ResourceManager.flick_here);
		}
		if(adjustvalue == 9 && !lighter10_glow && show_lighters && !flick_image10)
		{
			GUI.DrawTexture(flick_rect10, ResourceManager.move_down);
		}

		GUI.skin = null;
	}

	/// <summary>
	/// Modal exit prompt drawn instead of Game_gui. Yes starts the BlankPage countdown; No closes
	/// the panels and slides the side buttons back in.
	/// </summary>
	private void exit_prompt()
	{
		_isPromptAds = true;
		GUI.DrawTexture(transparent_rect, ResourceManager.transparent);
		GUI.DrawTexture(exit_text_rect, ResourceManager.exit_text);

		if(GUI.Button(exit_yes_rect, "", ToolSkin.customStyles[42]))
		{
			if(soundStatus == 1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus == 1)
			{
				Handheld.Vibrate();
			}
			IsCounter = true;
			counter = 0;
			check_bool = false;
			_isPromptAds = false;
		}

		if(GUI.Button(exit_no_rect, "", ToolSkin.customStyles[43]))
		{
			if(soundStatus == 1)
			{
				audio.PlayOneShot(ResourceManager.s_tap);
			}
			if(vibStatus == 1)
			{
				Handheld.Vibrate();
			}
			quit_bool = false;
			skinTypeVal = 0;
			funTypeVal = 0;
			lighterTypeVal = 0;
			movingCounter = 0;
			movingValue = 1;
			if(!no_bool)
			{
				movingCounter = 0;
				movingValue = 1;
				no_bool = true;
			}
			check_bool = false;
			_isPromptAds = false;
		}
	}

	/// <summary>
	/// Moves the dragged fun item with the finger and runs its Part method, then clears drag and
	/// hit state when the mouse button is released.
	/// </summary>
	private void drag_FunButtons()
	{
		if(fun_dragging[ix])
		{
			float mouse_x = Input.mousePosition.x;
			float mouse_y = Input.mousePosition.y;
			// Input.mousePosition y counts from the bottom, so dragging only follows the finger
			// above the bottom fifth of the screen.
			if(mouse_x > Screen.width * 0f && mouse_x < Screen.width && mouse_y > Screen.height * 0.2f && mouse_y < Screen.height * 1f)
			{
				float touch_x = Input.mousePosition.x;
				float touch_y = Screen.height - Input.mousePosition.y;

				if(!collide_result)
				{
					// Centres the large image on the finger; at 480 wide a 100 px image touched at
					// x 240 gets x 190. The image stays put after a hit.
					funButtonRect_touch[ix].x = touch_x - Screen.width * ResourceManager.FunBigTex[ix].width / 2 / 480f;
					funButtonRect_touch[ix].y = touch_y - Screen.height * ResourceManager.FunBigTex[ix].height / 2 / 800f;
				}

				Matrix4x4 rotation = GUI.matrix;
				// Every item except the dynamite is drawn rotated 30 degrees about a point 25
				// units right and down from its corner; GUI.matrix is restored afterwards.
				if(ix != 2)
				{
					GUIUtility.RotateAroundPivot(30, new Vector2(funButtonRect_touch[ix].x + (Screen.width * 50/480f)*0.5f, funButtonRect_touch[ix].y + (Screen.height * 50/800f)*0.5f));
				}

				// Rocket, popcorn and candle draw at texture size unless popcorn_bool is set. With
				// it set, candle draws nothing and rocket and popcorn draw at 120 by 130 units,
				// the size always used for dynamite and cigarette.
				if(!popcorn_bool && ix != 3 && ix != 2)
				{
					GUI.DrawTexture(new Rect(funButtonRect_touch[ix].x, funButtonRect_touch[ix].y,
											Screen.width * ResourceManager.FunBigTex[ix].width / 480f,
												Screen.height * ResourceManager.FunBigTex[ix].height / 800f), ResourceManager.FunBigTex[ix]);
				}
				else if(ix != 4)
				{
					GUI.DrawTexture(new Rect(funButtonRect_touch[ix].x, funButtonRect_touch[ix].y,
											Screen.width * 120f / 480f,
												Screen.height * 130 / 800f), ResourceManager.FunBigTex[ix]);
				}
				GUI.matrix = rotation;

				if(ix == 0)
				{
					Rocket_Part();
				}
				else if(ix == 1)
				{
					Popcorn_Part();
				}
				else if(ix == 2)
				{
					Dynamite_Part();
				}
				else if(ix == 3)
				{
					Cigarette_Part();
				}
				else if(ix == 4)
				{
					Candle_Part();
				}
			}
		}

		float up_x = Input.mousePosition.x;
		float up_y = Input.mousePosition.y;
		if(up_x > Screen.width * 0f && up_x < Screen.width && up_y > Screen.height * 0.2f && up_y < Screen.height * 1f)
		{
			// On release, fun_dragging[ix] is kept while a candle exists (candle_once 1), so
			// Candle_Part can handle its own release; the loop body resets the same fields on each
			// pass.
			if(Input.GetMouseButtonUp(0))
			{
				for(int i = 0; i < 5; i++)
				{
					selection = false;
					if(candle_once == 0)
					{
						fun_dragging[ix] = false;
					}
					collide_value = 0;
					rocket_bool = false;
					collide_result = false;
				}
			}
		}
	}

	/// <summary>
	/// Relights 0.4 s after starting. Types 0, 1 and 4 light only if the lid is open (tarRot 130);
	/// every other type lights unconditionally.
	/// </summary>
	IEnumerator FlameON()
	{
		yield return new WaitForSeconds(0.4f);
		if(lighter1.tarRot == 130f && (adjustvalue == 0 || adjustvalue == 1 || adjustvalue == 4))
		{
			flame.flame_bool = true;
			flame.flame_int = 1;
		}
		else if(adjustvalue != 0 && adjustvalue != 1 && adjustvalue != 4)
		{
			flame.flame_bool = true;
			flame.flame_int = 1;
		}
		StopCoroutine("FlameON");
	}
	
	/// <summary>
	/// Delays the first rocket sound 1.4 s after the hit; Update then plays it and
	/// RocketSound_again re-arms it.
	/// </summary>
	IEnumerator RocketSound()
	{
		yield return new WaitForSeconds(1.4f);
        collide_rocket = true;
		StopCoroutine("RocketSound");
	}
	
	IEnumerator RocketSound_again()
	{
		yield return new WaitForSeconds(1.73f);
        collide_rocket = true;
		StopCoroutine("RocketSound_again");
	}

    /// <summary>
    /// Ends the rocket sound loop 10 s after the hit, and stop_firework removes the firework 2.6 s
    /// later and relights.
    /// </summary>
    IEnumerator RocketSound_stop()
    {
		yield return new WaitForSeconds(10f);
        collide_rocket = false;
		StopCoroutine("RocketSound_again");
		StartCoroutine("stop_firework");
		StopCoroutine("RocketSound_stop");

    }
	
	IEnumerator stop_firework()
	{
		yield return new WaitForSeconds(2.6f);
		if(p_rocket != null)
		{
			p_rocket.Stop();
      		p_rocket.Clear();
		}
		Destroy(firework_object);
		StartCoroutine("FlameON");
		StopCoroutine("stop_firework");
	}


    IEnumerator PopcornSound_again()
    {
		yield return new WaitForSeconds(0.2f);
        collide_popcorn = true;
		StopCoroutine("PopcornSound_again");
	}
	
	/// <summary>
	/// Popcorn runs 8 s from the hit, then its particles are cleared, the sound loop ends and the
	/// flame relights.
	/// </summary>
	IEnumerator PopcornSound_stop()
	{
		yield return new WaitForSeconds(8f);
		p_popcorn.Stop();
      	p_popcorn.Clear();
		Destroy(popcorn_object);
        collide_popcorn = false;
		popcorn_active = false;
		
		StartCoroutine("FlameON");
		StopCoroutine("PopcornSound_again");
		StopCoroutine("PopcornSound_stop");
	}
	
	/// <summary>
	/// Removes whatever fun effect is running and resets its state, so starting a new effect or
	/// closing the panel leaves nothing behind. Rocket and popcorn are only removed while their
	/// particles are playing.
	/// </summary>
	private void stopFunPrefabs()
	{
		if(firework_object != null)
		{
			if(p_rocket.isPlaying)
			{
				StopCoroutine("RocketSound");
			   	StopCoroutine("RocketSound_again");
				StopCoroutine("RocketSound_stop");
				StopCoroutine("stop_firework");
				p_rocket.Stop();
				p_rocket.Clear();
				Destroy(firework_object);
			}
		}
		if(popcorn_object != null)
		{
			if(p_popcorn.isPlaying)
			{
				p_popcorn.Stop();
				p_popcorn.Clear();
				StopCoroutine("PopcornSound_again");
				StopCoroutine("PopcornSound_stop");
				Destroy(popcorn_object);
			}
		}
		// Any surviving dynamite part triggers a full reset: the blast timer stops and the fuse
		// scale and spark x go back to starting values.
		if(dynamite != null || dynamite_string != null || 
					  dynamiteSpark_f != null|| explosion2_dynamite != null)
		{
			StopCoroutine("destroy_explosion");
			collide_dynamite1 = false;
			is_dynamite = false;
			igniter_s.x = -6.08f;
			spark_p.x = -0.29f;
			dynamite_one = 0;
			dynamite_val = 0;
			dynamite_once = 0;
			Destroy(dynamite);
			Destroy(dynamite_string);
			Destroy(dynamiteSpark_f);
			Destroy(explosion2_dynamite);
		}
		if(new_cigar_object != null || new_smoke_object != null)
		{
			StopCoroutine("off_cigar_effect");
			cigar_anim_bool = false;
			anim = 9;
			new_cigar_one = 0;
			new_cigar_bool = false;
			dynamite_bool = false;
			Destroy(new_cigar_object);
			Destroy(new_smoke_object);
		}
		if(candle_flame != null)
		{
			StopCoroutine("candle_false_7");
			StopCoroutine("smoke_false");
			StopCoroutine("candle_false_l");
			StopCoroutine("candle_false_3");
			candle_once = 0;
			temp_for_candle = 0;
			// Parks the candle stand just past the right edge again.
			move_candle_rect.x = Screen.width * 480 / 480f;
			Destroy(candle_flame);
		}
	}
	
	/// <summary>
	/// The rocket rectangle trails the finger by 20 units right and 13 down; at 480 by 800 a touch
	/// at (240, 400) gives (260, 413). The hit test itself uses the dragged image rectangle.
	/// </summary>
	private void Rocket_Part()
	{
		if(!collide_result)
		{
			rocket_x = Input.mousePosition.x + Screen.width * (20) / 480f;
			rocket_y = (Screen.height) - Input.mousePosition.y + Screen.height * (13) / 800f;
		}
		
		rocket_rect = new Rect(rocket_x, rocket_y, 
										 Screen.width * 40 / 480f,
											 Screen.height * 8/ 800f);
		
		// The rotation is applied and undone with nothing drawn between, so it has no effect on
		// output.
		Matrix4x4 rotation = GUI.matrix;
		GUIUtility.RotateAroundPivot(30, new Vector2(funButtonRect_touch[ix].x + (Screen.width * 50/480f)*0.5f, funButtonRect_touch[ix].y + (Screen.height * 50/800f)*0.5f)); 
		GUI.matrix = rotation;
		
		if(collide_value == 0 && flame.flame_bool)
		{
			// Only a lit flame can be hit. At 480 by 800 flame_rect is (215, 110, 40, 200), so an
			// image whose rectangle overlaps x 215 to 255 and y 110 to 310 counts.
			collide_result = collideCode (flame_rect.x, flame_rect.y, flame_rect.width, flame_rect.height, 
											funButtonRect_touch[0].x, funButtonRect_touch[0].y, 
												funButtonRect_touch[0].width, funButtonRect_touch[0].height);
			
			if(collide_result)
			{
				
				if(soundStatus == 1)
				{
					audio.PlayOneShot(ResourceManager.s_rocket);
				}
				
				// Clears any other effect first, then spawns a fresh firework and restarts its
				// three timers: sound after 1.4 s, flame off after 1 s, stop after 10 s.
				stopFunPrefabs();
				
				rocket_bool = true;
			
				firework_object = Instantiate(Resources.Load("firework/prefabs/firework_prefab"), 
											 new Vector3(0, -22.94852f, 156.8169f), Quaternion.Euler(270, 0, 0)) as GameObject;
				
				g_rocket = firework_object;
				
				p_rocket = g_rocket.particleSystem;
				
				p_rocket.Play();
				
				StopCoroutine("RocketSound");
				StopCoroutine("off_flame");
				StopCoroutine("RocketSound_stop");
				StartCoroutine("RocketSound");
				StartCoroutine("off_flame");
				StartCoroutine("RocketSound_stop");
				collide_value = 1;				
				
			}
		
			if(collide_value == 1)
			{
				collide_value = 2;
				
			}
		}
	}
	
	private void Popcorn_Part()
	{
		if(!collide_result)
		{
			// The popcorn rectangle sits 15 units left of and 45 units above the finger and
			// measures 100 by 70 units.
			popcorn_x = Input.mousePosition.x - Screen.width * (15) / 480f;
			popcorn_y = (Screen.height) - Input.mousePosition.y - Screen.height * (45) / 800f;
		}
		
		popcorn_rect = new Rect(popcorn_x, popcorn_y, 
										 Screen.width * 100 / 480f,
											 Screen.height * 70 / 800f);
		
		
		
		Matrix4x4 rotation = GUI.matrix;
		GUIUtility.RotateAroundPivot(30, new Vector2(funButtonRect_touch[ix].x + (Screen.width * 50/480f)*0.5f, funButtonRect_touch[ix].y + (Screen.height * 50/800f)*0.5f)); 
		GUI.matrix = rotation;
		
		if(collide_value == 0 && flame.flame_bool)
		{
		
			collide_result = collideCode (flame_rect.x, flame_rect.y, flame_rect.width, flame_rect.height, 
											popcorn_rect.x, popcorn_rect.y, 
												popcorn_rect.width, popcorn_rect.height);
			
			if(collide_result)
			{
			
				// Unlike the rocket, the sound is armed at once, so it starts on the next Update.
				collide_popcorn = true;
			
				popcorn_bool = true;
	
				collide_value = 1;
	
				stopFunPrefabs();
		
		
				popcorn_object = Instantiate(Resources.Load("popcorn/popcorn_prefab"), 
											 new Vector3(0, 12.10107f, 0), Quaternion.Euler(270, 0, 0)) as GameObject;
				
				g_popcorn = popcorn_object;
				
				p_popcorn = g_popcorn.particleSystem;
				
				p_popcorn.Play();
				
				StopCoroutine("off_flame");
				StopCoroutine("PopcornSound_stop");
				StartCoroutine("off_flame");
				StartCoroutine("PopcornSound_stop");
				popcorn_active = true;
			}
		
			if(collide_value == 1)
			{
				collide_value = 2;
				
			}
		}
	}
	
	/// <summary>
	/// The candle is lit by touching its tip (a 10 by 50 unit rectangle up and right of the finger)
	/// to the flame. It follows the finger while held and is set on the stand when released.
	/// </summary>
	private void Candle_Part()
	{
        if (Input.GetMouseButton(0))
        {
            candle_secret_rect_X = Input.mousePosition.x + Screen.width * (30) / 480f;
            candle_secret_rect_Y = (Screen.height) - Input.mousePosition.y - Screen.height * (120) / 800f;

            candle_secret_rect = new Rect(candle_secret_rect_X, candle_secret_rect_Y,
                                                                Screen.width * 10 / 480f,
                                                                        Screen.height * 50 / 800f);
        }

		if(flame.flame_bool && candle_once == 0)
        {
            candle_bool = collideCode(candle_secret_rect.x, candle_secret_rect.y, candle_secret_rect.width,
                                                        candle_secret_rect.height, behind_flame_rect.x, behind_flame_rect.y,
                                                                    behind_flame_rect.width, behind_flame_rect.height);
        }

        if (candle_bool && candle_once== 0)
        {
            stopFunPrefabs();

            candle_show = true;
            StartCoroutine("off_flameForCandle");
            candle_flame = Instantiate(Resources.Load("candle_prefabs/candle_flame"),
                                            new Vector3(7.5f, 6.1f, 13.4f), Quaternion.Euler(14.69f, 2, 0)) as GameObject;
            candle_once= 1;
        }

        // While held, the lit candle follows the finger at the near clip plane; candle_false_3 (3
        // s burn-out) is started and the drop timer cancelled.
        if (Input.GetMouseButton(0) && candle_once== 1)
        {
            candle_flame.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x + 32f, Input.mousePosition.y + (10),
                                                                                                Camera.main.nearClipPlane));
            candle_bool = false;
            StartCoroutine("candle_false_3");
            StopCoroutine("candle_false_7");
        }

        else if (Input.GetMouseButtonUp(0))
        {

            // On release the stand slides in, the flame moves to smoke_p on the stand and
            // candle_false_7 burns it out after 4 s.
            if (candle_flame != null && candle_flame.active)
            {
                StopCoroutine("candle_false_3");
                temp_for_candle = 1;
                
                fun_dragging[4] = false;
                candle_flame.transform.position = smoke_p;
                StartCoroutine("candle_false_7");
            }
        }
	}

    /// <summary>
    /// One hit test per drag frame while the flame is lit; the drag ends after that first test, hit
    /// or not, so the cigarette has to be over the flame when the test runs.
    /// </summary>
    private void Cigarette_Part()
    {
        if (flame.flame_bool && new_cigar_one == 0)
        {
            new_cigar_bool = collideCode(funButtonRect_touch[3].x, funButtonRect_touch[3].y, funButtonRect_touch[3].width,
                                                        funButtonRect_touch[3].height, behind_flame_rect.x, behind_flame_rect.y,
                                                                    behind_flame_rect.width, behind_flame_rect.height);
			fun_dragging[3] = false;
        }
        if (new_cigar_bool && new_cigar_one == 0)
        {
            stopFunPrefabs();

			
            // Spawns the cigarette and its smoke, starts the burn animation, the half-second
            // flame-off and the 6 s cleanup. Setting dynamite_bool blocks new drags until cleanup.
            new_cigar_object = Instantiate(Resources.Load("cigarette/cigarette_prefab"), new Vector3(-4.4f, 13, 0.0f), Quaternion.Euler(-90, 4.7200f, 0)) as GameObject;
            new_smoke_object = Instantiate(Resources.Load("cigarette/cigarette_smoke"), new Vector3(0,13 , 0.0f), Quaternion.Euler(0, 0, 0)) as GameObject;

            fun_dragging[3] = false;
            cigar_anim_bool = true;
            new_cigar_one = 1;
            StartCoroutine("off_flame_dynamite_cigar");
            StartCoroutine("off_cigar_effect");
            dynamite_bool = true;
        }
    }

    /// <summary>
    /// After 6 s it removes the cigarette and smoke, resets its counters and frame, and relights.
    /// </summary>
    private IEnumerator off_cigar_effect()
    {
        yield return new WaitForSeconds(6);
        new_cigar_one = 0;
        dynamite_bool = false;
        new_cigar_bool = false;
        cigar_anim_bool = false;
        anim = 9;
        Destroy(new_cigar_object);
        Destroy(new_smoke_object);
        AutoStart_Flame();
		StopCoroutine("off_cigar_effect");
    }

    /// <summary>
    /// Same pattern as the cigarette: one test per drag while lit. A hit spawns the four dynamite
    /// parts, puts the flame out after half a second and sets collide_dynamite1 so Update plays the
    /// fuse sound.
    /// </summary>
    private void Dynamite_Part()
    {
        if (flame.flame_bool && dynamite_one == 0)
        {
            dynamite_bool = collideCode(funButtonRect_touch[2].x, funButtonRect_touch[2].y, funButtonRect_touch[2].width,
                                                        funButtonRect_touch[2].height, behind_flame_rect.x, behind_flame_rect.y,
                                                                    behind_flame_rect.width, behind_flame_rect.height);
			fun_dragging[2] = false;
        }

        if (dynamite_bool && dynamite_one == 0)
        {
            stopFunPrefabs();

            dynamite = Instantiate(Resources.Load("dynamite/dynamite"), new Vector3(-4.59f, 13.52f, -8.18f), Quaternion.Euler(-12, 0, 0)) as GameObject;
            dynamite_string = Instantiate(Resources.Load("dynamite/dynamite_string"), new Vector3(-3f, 12.85f, 60.43f),
                                                                    Quaternion.Euler(-66.50f, -20, 0)) as GameObject;
            dynamiteSpark_f = Instantiate(Resources.Load("dynamite/dynamiteSpark_f"), new Vector3(-0.25f, 13.10f, 5),
                                                                    Quaternion.Euler(0, 90, 0)) as GameObject;
            explosion2_dynamite = Instantiate(Resources.Load("dynamite/explosion2_dynamite"), new Vector3(-5.5f, 12.59f, -0.1599998f),
                                                                    Quaternion.Euler(0, 0, 0)) as GameObject;

            StartCoroutine("off_flame_dynamite_cigar");

            fun_dragging[2] = false;
            collide_dynamite1 = true;
			dynamite_one= 1;
        }
    }

    /// <summary>
    /// Burns the fuse once dynamite has spawned: while its x scale is at or below -1.53 it grows 2
    /// per second and the spark moves 1 unit left per second. The blast fires on the first frame
    /// the x scale is -2 or above.
    /// </summary>
    private void D_string_burn()
    {
        if (dynamite_string != null && dynamite_one== 1)
        {
            if (dynamite_string.transform.localScale.x <= -1.53f)
            {
                igniter_s = dynamite_string.transform.localScale;
                spark_p = dynamiteSpark_f.transform.position;
                igniter_s.x = igniter_s.x + 2f * Time.deltaTime;
                spark_p.x = spark_p.x - 1f * Time.deltaTime;
                dynamiteSpark_f.transform.position = spark_p;
                dynamite_string.transform.localScale = igniter_s;
            }

            if (dynamite_string.transform.localScale.x >= -2)
            {
                explosion2_dynamite.particleEmitter.emit = true;
				if(soundStatus == 1)
				{
					audio.PlayOneShot(ResourceManager.s_dynamiteBlast);
				}

                // Destroy takes effect at the end of the frame, so from the next Update
                // dynamite_string is null and this block stops; destroy_explosion clears the blast
                // after 1 s.
                Destroy(dynamite);
                Destroy(dynamite_string);
                Destroy(dynamiteSpark_f);
                StartCoroutine("destroy_explosion");
            }
        }
    }

    /// <summary>
    /// Removes the blast after one second, allows another dynamite and relights.
    /// </summary>
    private IEnumerator destroy_explosion()
    {
        yield return new WaitForSeconds(1);
        Destroy(explosion2_dynamite);
        dynamite_bool = false;
        dynamite_one = 0;
        AutoStart_Flame();
    }
    /// <summary>
    /// Applies the current burn frame to the cigarette material: offset cigar_offsets[anim], scale
    /// d. With anim 9 that is offset 0.9 and scale 0.1, the last tenth of the strip.
    /// </summary>
    public void aniSprite(int columnSize, int rowSize, int colFrameStart, int rowFrameStart, int totalFrames, float framesPerSecond)
    {

        int index = (int)(Time.time * framesPerSecond);
        index = index % totalFrames;

        int frameX = index % columnSize;
        int frameY = index / columnSize;


        Vector2 offset =
           new Vector2(cigar_offsets[anim], 0);

        new_cigar_object.renderer.material.mainTextureOffset = offset;
        new_cigar_object.renderer.material.mainTextureScale =
           new Vector2(d, 1);
    }
	
	/// <summary>
	/// Burns out a placed candle after 4 s: destroys the flame, spawns smoke at smoke_p for 1.2 s
	/// and sets popcorn_bool, which hides the candle image. candle_false_l hides the stand 2 s
	/// later and relights.
	/// </summary>
	private IEnumerator candle_false_7()
    {
		yield return new WaitForSeconds(4f);
        candle_show = false;
		popcorn_bool = true;
		candle_once = 0;
		Destroy(candle_flame);

		candle_smoke =	Instantiate(Resources.Load("candle_prefabs/candle_smoke"),
											 smoke_p , Quaternion.Euler(-90, 2, 0)) as GameObject;
		// The flame object is still reachable here because Destroy only takes effect at the end of
		// the frame.
		candle_flame.particleEmitter.emit = false;
		StopCoroutine("candle_false_7");
		StartCoroutine("smoke_false");
		StartCoroutine("candle_false_l");
    }
	
	private IEnumerator smoke_false()
	{
		yield return new WaitForSeconds(1.2f);
		Destroy(candle_smoke);
	}

    private IEnumerator candle_false_l()
    {
        yield return new WaitForSeconds(2f);
        temp_for_candle = 0;
        move_candle_rect.x = Screen.width * 480 / 480f;
        StartCoroutine("FlameON");
		StopCoroutine("candle_false_l");
    }

    /// <summary>
    /// Burns out a candle still held in the hand after 3 s: smoke appears where the flame was, the
    /// stand is parked off screen, and the candle image is hidden a second later.
    /// </summary>
    private IEnumerator candle_false_3()
    {
        yield return new WaitForSeconds(3f);
        temp_for_candle = 0;
        candle_once = 0;
        Destroy(candle_flame);

        candle_smoke = Instantiate(Resources.Load("candle_prefabs/candle_smoke"), 
                                                candle_flame.transform.position, Quaternion.Euler(-90, 0, 0)) as GameObject;
        move_candle_rect.x = Screen.width * 480 / 480f;
        StartCoroutine("candle_touch_down");
        StopCoroutine("candle_false_3");
		StopCoroutine("candle_false_7");
        StartCoroutine("smoke_false");
    }

    private IEnumerator candle_touch_down()
    {
        yield return new WaitForSeconds(1);
        popcorn_bool = true;
    }

    /// <summary>
    /// Rectangle overlap test, with shared edges counting as a hit: (0,0,10,10) and (10,0,5,5)
    /// overlap because neither x_1 &gt; 15 nor 10 &lt; 10 holds.
    /// </summary>
    private bool collideCode(float x_1, float y_1, float width_1, float height_1, float x_2, float y_2, float width_2, float height_2)
    {
        return !(x_1 > x_2 + width_2 || x_1 + width_1 < x_2 || y_1 > y_2 + height_2
                        || y_1 + height_1 < y_2);
    }

    /// <summary>
    /// Lays out the five fun buttons 120 units apart from x 30 (30, 150, 270, 390, 510) at y 620.
    /// Their large drag images share those x values at y 700.
    /// </summary>
    private void funButtons_Rects()
    {
        float a = Screen.width * 30f / 480f;
        float b = Screen.height * 620f / 800f;
		
        LH_touch = Screen.height * 700f / 800f;
		
        for (int i = 0; i < 5; i++)
        {
            funButtonRect[i] = new Rect(a,
                                        b,
                                            Screen.width * ResourceManager.FunTex[i].width / 480f,
                                                Screen.height * ResourceManager.FunTex[i].height / 800f);
			
			funButtonRect_touch[i] = new Rect(a,
                                        LH_touch,
                                            Screen.width  * ResourceManager.FunBigTex[i].width/480f,
                                                 Screen.height * ResourceManager.FunBigTex[i].height/800f);

            a = a + Screen.width * 120f / 480f;
			
        }
    }

    /// <summary>
    /// The fun bar: a scroll view 1.3 screens wide (624 units at 480), so the fifth button at 510
    /// can be scrolled into view.
    /// </summary>
    private void funButtons_Show()
    {
        if (ButtonClick == 10 && funTypeVal == 1)
        {
            GUI.DrawTexture(new Rect(LowerBarRect.x, LowerBarRect.y + move_fun_types, LowerBarRect.width, LowerBarRect.height),
                                            ResourceManager.LowerBar);
			
            fun_scrollPosition = GUI.BeginScrollView(new Rect(Screen.width * 0f / 480f, Screen.height * 115f / 800f,
                        Screen.width, Screen.height * 710f / 800f), fun_scrollPosition, 
							new Rect(Screen.width * 0f / 480f, Screen.height * 10f / 800f, Screen.width * 1.3f, Screen.height * 0f));

            // Touch drags in the bottom 15% of the screen scroll the bar by hand, except while a
            // prompt has set check_bool.
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    if (!check_bool)
                    {
                        if (gui_mouse_y > Screen.height * 0.85f)
                        {
                            Vector2 delta = Input.GetTouch(0).deltaPosition;
                            fun_scrollPosition.x -= delta.x;
                        }
                    }
                }
            }
			for(int i = 0;  i < 5; i++)
			{
				// RepeatButton is true on every frame it is held, so the press picks ix and arms
				// selection. The index check covers all of 0 to 4, so any press clears
				// dynamite_bool and candle_show.
				if(GUI.RepeatButton(new Rect(funButtonRect[i].x, funButtonRect[i].y + move_fun_types 
					, funButtonRect[i].width, funButtonRect[i].height), " ", FunButtonsSkin.customStyles[i]))
					{
						tapButton = true;
						
						drag_it_bool = false;
						
						LT_indexShift = i;
												
						ix = i;

						popcorn_bool = false;
						
						selection = true;

		             	if(i == 0 || i == 1 || i == 2 || i == 3 || i == 4 )
                        {
                            dynamite_bool = false;
                            candle_show = false;
                        }

						// The dynamite can be armed again only when none of its parts still
						// exists.
						if(i == 2 && dynamite == null && dynamite_string == null && 
										dynamiteSpark_f == null && explosion2_dynamite == null)
						{
							dynamite_one = 0;
						}
						// Pressing the candle button while a candle exists cancels its timers and
						// removes it at once.
						if(candle_flame != null && i == 4)
						{
							candle_once= 0;
							temp_for_candle = 0;
							StopCoroutine("candle_false_7");
							StopCoroutine("smoke_false");
							StopCoroutine("candle_false_l");
							StopCoroutine("candle_false_3");
							move_candle_rect.x = Screen.width * 480 / 480f;
							candle_secret_rect.x = 0;
							Destroy(candle_flame);
						}
					}						
				
				
				// A held press on a selected item starts dragging unless a cigarette or dynamite
				// effect (dynamite_bool) is running.
				if(Input.GetMouseButton(0))
				{
					if(selection)
					{
						if(!dynamite_bool)
						{
					  		fun_dragging[ix] = true;
						}
					}
				}
				
				if (Input.GetMouseButtonUp(0))
				{ 
					fun_dragging[ix] = false;
					selection = false;
				}
					
				// Shifts this pass's freshly rebuilt highlight by the bar's slide offset;
				// pointed_fun resets it each OnGUI call, so the shift does not build up.
				pointed_rect[i].y = pointed_rect[i].y + move_fun_types;
				GUI.DrawTexture(pointed_rect[i], ResourceManager.L_select);
			}
			if(Input.GetMouseButtonUp(0))
			{
				tapButton = false;
			}
            GUI.EndScrollView();
        }
    }
	
	/// <summary>
	/// Ten lighter-type slots 100 units apart from x 40 at y 614, sized from each lighter texture.
	/// </summary>
	private void LighterTexture_Rect()
    {

        float x = Screen.width * 40f / 480f;
        float y = Screen.height * 614f / 800f;

        for (int i = 0; i < 10; i++)
        {
            LighterPosRect[i] = new Rect(x,
                                        y,
                                            Screen.width * ResourceManager.LighterTex[i].width / 480f,
                                                Screen.height * ResourceManager.LighterTex[i].height / 800f);

            x = x + Screen.width * 100f / 480f;
        }
    }
	
	/// <summary>
	/// The lighter-type list: a scroll view 2.12 screens wide (1017.6 units at 480), enough for the
	/// last slot at 940. Choosing a slot sets adjustvalue, resets type-specific lighter state and
	/// puts the flame out.
	/// </summary>
	private void LighterTexture_Show()
    {
        if (ButtonClick == 4 && lighterTypeVal == 1)
        {
            GUI.skin = LighterTypeSkin;
            GUI.DrawTexture( new Rect (LowerBarRect.x, LowerBarRect.y + move_lighter_types, LowerBarRect.width, LowerBarRect.height), 
				ResourceManager.LowerBar);
			
            texscrollPos= GUI.BeginScrollView(new Rect(Screen.width * 10f / 480f,
                        Screen.height * 115f / 800f, Screen.width, Screen.height * 710f / 800f), 
							texscrollPos, new Rect(Screen.width * 10 / 480f,
                        Screen.height * 10f / 800f, Screen.width * 2.12f, Screen.height * 0));
			
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					if(gui_mouse_y > Screen.height * 0.85f)
					{
						Vector2 delta = Input.GetTouch(0).deltaPosition;
						texscrollPos.x -= delta.x;
					}
				}
			}
			
			for(int i = 0; i < 10; i++)
			{
				if (GUI.Button(new Rect(LighterPosRect[i].x, LighterPosRect[i].y + move_lighter_types, LighterPosRect[i].width, LighterPosRect[i].height),
                        " ", LighterTypeSkin.customStyles[i]))
                        {
							if(soundStatus == 1)
							{
								audio.PlayOneShot(ResourceManager.s_tap);
							}
							if(vibStatus == 1)
							{
								Handheld.Vibrate();
							}
							LT_indexShift = i;

							once_6 = false;
							once_8 = false;
							adjustvalue = i;
				
							lighter1.lighter7_Active = false;
							lighter1.lighter9_rotation = 0;
							lighter1.lighter_value_bool = false;

							movingCounter = 0;
			
							if (flame.flame_bool)
							{
								flame.flame_bool = false;
							}
			
                        }				
			}
			
            // The highlight is placed from LT_Sx by adjustvalue, so it follows the selected type
            // even when the choice came from elsewhere.
            GUI.DrawTexture(new Rect(LT_Sx[adjustvalue], LT_rect.y + move_lighter_types, LT_rect.width,
                                                        LT_rect.height), ResourceManager.L_select);
            GUI.EndScrollView();
        }
    }
	
	/// <summary>
	/// Sixty-two skin slots 85 units apart from x 30 at y 619.5; the last starts at 5215 units.
	/// </summary>
	private void LighterSkin_Rect()
    {
        float x = Screen.width * 30f / 480f;
        float y = Screen.height * 619.5f / 800f;

        for (int i = 0; i < 62; i++)
        {
          	extra_skin[i] = new Rect(x,
                                        y,
                                            Screen.width * ResourceManager.SkinTex[i].width / 480f,
                                                Screen.height * ResourceManager.SkinTex[i].height / 800f);
			
            x = x + Screen.width * 85f / 480f;
        }
    }

	/// <summary>
	/// The skin bar: a scroll view 11.05 screens wide (5304 units at 480). Each button's style
	/// index is skin_value plus the slot, and a press stores the slot as selectskin, which Update
	/// puts on the bottom material.
	/// </summary>
	private void LighterSkin_Show()
    {
        if (ButtonClick == 6 && skinTypeVal == 1)
        {
            GUI.DrawTexture(new Rect(LowerBarRect.x, LowerBarRect.y + move_to_up, LowerBarRect.width, LowerBarRect.height), 
				ResourceManager.LowerBar);

            skinscrollPos = GUI.BeginScrollView(new Rect(Screen.width * 10f / 480f,
                        Screen.height * 115f / 800f, Screen.width, Screen.height * 710f / 800f),
							 skinscrollPos, new Rect(Screen.width * 10 / 480f,
                        Screen.height * 10f / 800f, Screen.width * 11.05f, Screen.height * 0));

            if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					if(gui_mouse_y > Screen.height * 0.85f)
					{
						Vector2 delta = Input.GetTouch(0).deltaPosition;
						skinscrollPos.x -= delta.x;
					}
				}
			}
			
            for (int i = 0; i < 62; i++)
            {	

					if (GUI.Button(new Rect(extra_skin[i].x, extra_skin[i].y + move_to_up, extra_skin[i].width, extra_skin[i].height),
                        " ", LighterTextureSkin.customStyles[skin_value + i]))
                    {
						if(soundStatus == 1)
						{
							audio.PlayOneShot(ResourceManager.s_tap);
						}
						if(vibStatus == 1)
						{
							Handheld.Vibrate();
						}
						
                        LS_indexShift = i;
                        selectskin = i;
                        GM_int = 0;
                        more_skin_button = false;
						
                    }
            }

            GUI.DrawTexture(new Rect(LS_Sx[LS_indexShift], LS_rect.y + move_to_up, LS_rect.width,
                                                        LS_rect.height), ResourceManager.L_select);
            GUI.EndScrollView();
        }
    }

	/// <summary>
	/// With the settings panel open and the flame lit, shows the flame hue slider.
	/// </summary>
	private void LighterSetting_Show()
    {
        if (ButtonClick == 7)
        {
			sliderCount = 2;

            if (settingVal == 1 && flame.flame_bool)
            {
				FColorValue = GUI.HorizontalSlider(FSliderRect, FColorValue, FC_Start, FC_End);
			}
        }
    }
	
    /// <summary>
    /// Window callback with the GUI.Window signature; its button does nothing when pressed.
    /// </summary>
    public void ChangeSettingsWindow(int id)
    {
        if (GUI.Button(new Rect(Screen.width * 90 / 480f, Screen.height * 320 / 800f, Screen.width * 155 / 480f, Screen.height * 50 / 800f),
                    "Change Settings", buttonStyle))
        {
        }
    }

    /// <summary>
    /// Window callback: OK does nothing, Exit removes the banner ad and quits the application.
    /// </summary>
    public void ExitWindow(int id)
    {
        if (GUI.Button(new Rect(Screen.width * 30 / 480f,
                                    Screen.height * 150 / 800f,
                                        Screen.width * 100 / 480f,
                                            Screen.height * 38 / 800f),
                    "OK", buttonStyle))
        {
        }

        if (GUI.Button(new Rect(Screen.width * 170 / 480f,
                                    Screen.height * 150 / 800f,
                                        Screen.width * 100 / 480f,
                                            Screen.height * 38 / 800f),
                    "Exit", buttonStyle))
        {
			jalvonixAdsObj.destoryBannerAds();
			Application.Quit();
        }
    }

    /// <summary>
    /// Rebuilds the five fun-bar highlight rectangles 120 units apart from x 22 at y 605.
    /// </summary>
    void pointed_fun()
    {
        float x = Screen.width * 22f / 480f;
        float y = Screen.height * 605f / 800f;

        for (int i = 0; i < 5; i++)
        {
            pointed_rect[i] = new Rect(x,
                                        y,
                                            Screen.width * ResourceManager.L_select.width / 480f,
                                                Screen.height * ResourceManager.L_select.height / 800f);

            x = x + Screen.width * 120f / 480f;
        }
    }
	
	/// <summary>
	/// Loads the saved prompt choice. If that prompt's "not show" flag is saved as 1, the choice
	/// becomes 4 and is stored. Otherwise, for 1, 2 or 3, it creates an AllPrompts and starts the
	/// buy, review or more-apps prompt.
	/// </summary>
	void promptstart()
	{
		if(PlayerPrefs.HasKey("ShowPromptOnce"))
		{
			showPrompts = PlayerPrefs.GetInt("ShowPromptOnce");
		}
		
		if(PlayerPrefs.HasKey("BuyPromptNotShow"))
		{
			BuypromptnotShow = PlayerPrefs.GetInt("BuyPromptNotShow");
		}
		if(PlayerPrefs.HasKey("RevpromptnotShow"))
		{
			RevpromptnotShow = PlayerPrefs.GetInt("RevpromptnotShow");
		}
		if(PlayerPrefs.HasKey("MorepromptnotShow"))
		{
			MorepromptnotShow = PlayerPrefs.GetInt("MorepromptnotShow");
		}
		
		if(showPrompts == 1)
		{
			if(PlayerPrefs.HasKey("BuyPromptNotShow"))
			{
				if(PlayerPrefs.GetInt ("BuyPromptNotShow") == 1)
				{
					showPrompts = 4;
					PlayerPrefs.SetInt("ShowPromptOnce", 4);
				}
			}
		}
		if(showPrompts == 2)
		{
			if(PlayerPrefs.HasKey("RevpromptnotShow"))
			{
				if(PlayerPrefs.GetInt ("RevpromptnotShow") == 1)
				{
					showPrompts = 4;
					PlayerPrefs.SetInt("ShowPromptOnce", 4);
				}
			}
		}
		if(showPrompts == 3)
		{
			if(PlayerPrefs.HasKey("MorepromptnotShow"))
			{
				if(PlayerPrefs.GetInt ("MorepromptnotShow") == 1)
				{
					showPrompts = 4;
					PlayerPrefs.SetInt("ShowPromptOnce", 4);
				}
			}
		}
		
		if(showPrompts==1|| showPrompts == 2 || showPrompts ==3)
		{
			
			 obj_Allprompt = new AllPrompts(); 
		}
		
		if(showPrompts == 1)
		{
			
			obj_Allprompt.buyApp_Start();
		}

		else if(showPrompts == 2)
		{
			obj_Allprompt.ReviewApp_Start(); 
		}
		else if(showPrompts == 3)
		{
			obj_Allprompt.MoreApp_Start();
		}
	}
	
	/// <summary>
	/// x is written by the hide_rect1 button and read by Update; check is set to 1 by the skin
	/// button.
	/// </summary>
	private int x = 1,check = 1;
	
	 public float touchSpeed;
	        public float coastSpeed;
	        private float scrollMax;
	        public float marginSpringiness;
	
	        private float resistance;
	        private float marginPressure;
	        private float deltaY;
	        private float startTime;
			bool touchCancel ;
			bool scrolling;
			float scrollMargin = 50;
			/// <summary>
			/// Vertical scroll limits for checkscrolling: scrollMax is set to 2.375 screen heights
			/// each call, and up to scrollMargin (50 px) of overscroll is allowed at either end.
			/// </summary>
			float scrollMin = Screen.height * 1.9f;
			bool hazSkrollin = true;
			Vector2 scrollPos = Vector2.zero;
			
	
	 /// <summary>
	 /// Rubber-band vertical scrolling. Past either limit, resistance falls from 1 toward 0 across
	 /// the 50 px margin and marginPressure pushes back. Touch moves scroll by touchSpeed times
	 /// resistance, and after release the last delta eases to 0 at coastSpeed.
	 /// </summary>
	 public void checkscrolling()
        {
            if (hazSkrollin)
            {
                resistance = 1;
                marginPressure = 0;
				scrollMax = Screen.height *1900/800f;
				
                if (scrollPos.y >= scrollMax)
                {
                    // At 10 px past scrollMax, resistance is Lerp(1, 0, 10 / 50) = 0.8, so a drag
                    // moves 80% as far and the pushback uses the remaining 0.2.
                    resistance = Mathf.Lerp(1, 0, Mathf.Abs((Mathf.Abs(scrollPos.y) - (scrollMax)) / scrollMargin));
                    marginPressure = -((1 - resistance) * marginSpringiness * Time.deltaTime);
               	}
					

                if (scrollPos.y <= -Screen.height * 0.9f)
                {
                    resistance = Mathf.Lerp(1, 0, Mathf.Abs((Mathf.Abs(scrollPos.y) - (scrollMin)) / scrollMargin));
                    marginPressure = (1 - resistance) * marginSpringiness * Time.deltaTime;
                }

                if (Input.touchCount > 0)
                {
                    Touch touch = Input.GetTouch(0);
                    if (touch.phase == TouchPhase.Moved)
                    {
                        float touchDeltaMove = -touch.deltaPosition.y;

                        deltaY = touchDeltaMove * touchSpeed * resistance;
                        scrollPos.y = Mathf.Clamp(scrollPos.y + deltaY, -(scrollMin + scrollMargin), scrollMax + scrollMargin);
                        startTime = Time.time;
                    }
                }

                if (Input.touchCount < 1)
                {
                    deltaY = Mathf.Lerp(deltaY, 0, (Time.time - startTime) * coastSpeed) * resistance;
                    scrollPos.y = Mathf.Clamp(scrollPos.y + deltaY, -(scrollMin + scrollMargin), scrollMax + scrollMargin) + marginPressure;
                }
            }
        }
	 
	public static bool more_skin_bool;
	Rect more_skin_rect;
	
	bool once_6, once_8;
	
}
