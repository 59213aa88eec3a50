/*
 * Drives a set of on-screen lighter models chosen by ToolWindow.adjustvalue. It lays out shared
 * scene objects for the chosen model, lights or puts out the flame from touch drags, taps and
 * device tilt, and animates two caps. Start finds or instantiates every object and reads
 * preferences. Each Update applies the automatic trigger poses and the glow hint, plays queued
 * sounds, runs the one-time layout block, reads touches and the accelerometer, and then calls
 * touchStart, touchMoving, touchEnd, rotateCap2 and rotate_lighter9 in that order. Selection flags
 * set when a touch begins decide what that gesture may do, and they are cleared when it ends;
 * state is shared with other classes through static fields such as flame.flame_bool, tarRot and
 * the ToolWindow glow flags.
 */
using UnityEngine;

/// <summary>
/// Every sound below goes through this.audio, so the attribute makes Unity add an AudioSource when
/// this component is attached.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class lighter1 : MonoBehaviour
{
	private Vector3 v3To = new Vector3 (-1.49f, -1.77f, 130f);
	private Vector2 scrollPos = Vector2.zero;
	private Ray myray;
	private bool touchUp = false;
	private RaycastHit myhit;
	/// <summary>
	/// Euler angles given to the cap clone when it is created; from the first frame rotateCap2
	/// rewrites the rotation as (0, 0, angle), so only the z part matters after that.
	/// </summary>
	public Vector3 v3Current = new Vector3 (3.6f, 5.18f, 0f);
	/// <summary>
	/// lighter_value_bool gates the layout block in Update, which runs only while it is false and
	/// sets it true at the end; being static, it is one value shared by every instance and by any
	/// class.
	/// </summary>
	public  static  bool lighter_value_bool, lighter_closed;
	private int dam;
	private Vector3 v3To_9 = new Vector3 (-1.49f, -1.77f, 130f);
	public Vector3 v3Current_9 = new Vector3 (3.6f, 5.18f, 0f);
	/// <summary>
	/// Low-pass settings: one sample per 1/60 s smoothed over a 1 s window, which Start turns into
	/// a per-frame blend factor of (1/60)/1, about 0.0167.
	/// </summary>
	private float accelerometerUpdateInterval = 1.0f / 60.0f;
	private float lowPassKernelWidthInSeconds = 1.0f;
	/// <summary>
	/// Squared in Start, so it holds 4 after initialization.
	/// </summary>
	private float shakeDetectionThreshold = 2.0f;
	/// <summary>
	/// Running smoothed accelerometer reading; Start seeds it with the current acceleration so the
	/// first deltaAcceleration starts near zero instead of jumping from zero.
	/// </summary>
	private Vector3 lowPassValue = Vector3.zero;
	private float a = 1;

	/// <summary>
	/// position1 is written to the trigger in the adjustvalue 0 layout; the trigger scale for that
	/// model is set inline there.
	/// </summary>
	private	Vector3 position1 = new Vector3 (2f, 8.46f, 9.5f);
	private Vector3 Rotation1 = new Vector3 (40.01f, 97.52609f, 260.746f);
	private Vector3 Scale1 = new Vector3 (0.25f, 0.1f, 0.25f);


	/// <summary>
	/// position2 is the trigger position used by the adjustvalue 1 layout.
	/// </summary>
	private Vector3 position2 = new Vector3 (2.04f, 8.21f, 9.4f);
	private	Vector3 Rotation2 = new Vector3 (40.01f, 97.52609f, 260.746f);
	private	Vector3 Scale2 = new Vector3 (0.25f, 1f, 0.25f);

  
	/// <summary>
	/// position5 places the trigger for adjustvalue 4; scales6 and rotationT6 give the trigger its
	/// scale and rotation for adjustvalue 5, and the negative z scale mirrors the mesh along that
	/// axis.
	/// </summary>
	private Vector3 position5 = new Vector3 (1.85f, 8.22f, 9.5f);
    private Vector3 scales6 = new Vector3(0.3f, 0.9f, -0.28f);
    private Vector3 rotationT6 = new Vector3(270f, 0, 0);
   

    /// <summary>
    /// Trigger pose for adjustvalue 6, applied as position, euler rotation and scale in that layout
    /// branch.
    /// </summary>
    private Vector3 position7 = new Vector3 (0.21f, 7.32f, -1f);
    private Vector3 Rotation7 = new Vector3 (90f, 180f, 0f);
    private Vector3 Scale7 = new Vector3 (0.35f, 0.35f, 0.35f);

    /// <summary>
    /// Pose for cylinder_trigger in the adjustvalue 7 layout.
    /// </summary>
    private Vector3 position8 = new Vector3(2.87f, 6.95f, -1f);
    private Vector3 Rotation8 = new Vector3(0, 0, 0);
    private Vector3 Scale8 = new Vector3(1.6f, 1.6f, 1.6f);

    /// <summary>
    /// Position and a much larger scale for cylinder_trigger_touch in the adjustvalue 7 layout, so
    /// it spans a wider area than cylinder_trigger itself.
    /// </summary>
    private Vector3 position8_touch = new Vector3(2.81f, 6.95f, -1.1f);
    private Vector3 Scale8_touch = new Vector3(9f, 5.5f, 1.6f);

    private Vector3 position9 = new Vector3(-0.21f, 3.91f, 0f);
    private Vector3 Rotation9 = new Vector3(90f, 180f, 0f);
    private Vector3 Scale9 = new Vector3(1f, 2.43f, 1.15f);

	/// <summary>
	/// Prefab asset loaded from Resources; the scene only uses the instance held in clone, never
	/// this asset directly.
	/// </summary>
	private GameObject upper_plane;
	private GameObject trig ;
	public static GameObject trig4;
	private GameObject trig3 ;
	private GameObject cylinder_trigger;
	/// <summary>
	/// Instances of the two cap prefabs; rotateCap2 turns clone and rotate_lighter9 turns clone9,
	/// each around z only.
	/// </summary>
	public  static  GameObject clone,clone9;
	private GameObject upper_plane9;
	private GameObject find_foot9;

	public static GameObject lower_plane;
	private GameObject cylinder_trigger_touch;
	public static GameObject mid ;
	public static GameObject cap;
	public static GameObject b_plane;
	public static GameObject lower_plane_9;


	/// <summary>
	/// Working copies of positions and scales. A Vector3 read from a transform is a copy, so the
	/// layout branches fill these components and then assign the whole vector back; editing a copy
	/// alone would move nothing.
	/// </summary>
	private Vector3 clone_p, mid_p, clone_p9;
	public static  bool rotate_bool1;
	private bool trigger_bol;
	private Vector3 mid_s;
	/// <summary>
	/// Set from the touch direction in Update; trigger3_bool_l and trigger3_bool_r stay true until
	/// the touch ends.
	/// </summary>
	public static bool trigger3_bool_l, trigger3_bool_r;
	private bool f_bool;
	public static bool trigger4_bool;
	public static bool rotate_bool2;
	private Vector3 foot_p, foot_s, clone_s, clone_s9, trigger_p;
	private Vector3 flame_p, Lfoot_pos, Lfoot_scale;
	private Vector3 Lfoot_pos_9, Lfoot_scale_9;

	
	private int count;
	/// <summary>
	/// Alternates between 0 and 1 on each qualifying drag frame for models 2 and 7 to flip between
	/// two trigger textures; the same counter serves both.
	/// </summary>
	private int anim;


	private bool check;
	private int on_off;
	private Vector2 speed;
	private float min_energy = 0.1f;
	private float max_energy = 5.0f;
	private Color modifiedColors;
	private bool isTouch;
	private float max = 4.5f;
	private float lowPassFilterFactor;
	private Vector3 acceleration;
	private Vector3 deltaAcceleration;
	/// <summary>
	/// Records which touch target the current gesture began on. touchStart sets exactly one of
	/// these when its ray hits a tagged object and touchEnd clears all of them.
	/// </summary>
	private bool capSelected = false;
	private bool startSelected = false;
	private bool start1Selected = false;
	private bool start2Selected = false;
	private bool cylinderSelected = false;
	private bool capSelected9 = false;

	/// <summary>
	/// Target z angle for the main cap: 130 when opened, 0 when closed, set by cap drags and by
	/// tilting. rotateCap2 eases clone toward it, and GlowPlane_Values shows the hint for
	/// adjustvalue 0, 1 and 4 only at 130.
	/// </summary>
	public static float tarRot;
	/// <summary>
	/// Target z angle for the clone9 cap, either 0 or 330, set by drags on the cap9 target in
	/// touchMoving.
	/// </summary>
	public static float lighter9_rotation;

	private AudioClip s_openNclose;
	private AudioClip s_trigger;

    /// <summary>
    /// Copied from the Sound preference in Start; every sound in this class plays only when it
    /// equals 1, so a missing key leaves sound off.
    /// </summary>
    private int soundStatus  = 0; 
    private int vibStatus = 0;


    /// <summary>
    /// Pair that limits the trigger click to once per gesture; see the playback check in Update and
    /// the reset in touchEnd.
    /// </summary>
    private bool trigger_sound  = false;
    private bool touch_endSound = false;
	public static bool isTrigger =  false;
	/// <summary>
	/// Pair that makes a tilt toggle play the open/close clip once: the tilt sets forAccelerate and
	/// clears the block, and playback sets the block.
	/// </summary>
	private bool forAccelerate;
	private bool forAccelerate_block;
	/// <summary>
	/// State of the adjustvalue 6 switch, 0 for unlit and 1 for lit, kept in step with
	/// flame.flame_bool by the auto branch and flipped by taps.
	/// </summary>
	private int SwitchValue;
	/// <summary>
	/// Hint plane that marks the selected model's control; GlowPlane_Values moves it per model and
	/// hides it once that model has been lit.
	/// </summary>
	private GameObject glowPlaneObject;
	private Vector3 glowPlaneObject_pos;
	private Vector3 glowPlaneObject_rot;
	private Vector3 glowPlaneObject_scale;
    public static bool lighter1_Active, lighter7_Active, lighter9_Active;

	// Use this for initialization
	void Start ()
	{
		// Resources.Load returns null when nothing is stored at the path, and the as cast also
		// gives null for an asset of another type.
		s_openNclose =  Resources.Load("Sounds/Open_lighter_soundN") as AudioClip;
		s_trigger =  Resources.Load("Sounds/Trigger_soundN") as AudioClip;

		upper_plane = Resources.Load("cap_p") as GameObject;
		// GameObject.Find returns null when no active object has the name, and each result here is
		// used later without a check, so every named object must exist and be active in the scene
		// when Start runs.
		lower_plane = GameObject.Find("foot");
		

		// lighter9
		upper_plane9 = Resources.Load("cap_p9") as GameObject;
		
		b_plane = GameObject.Find("b_foot");
		mid = GameObject.Find ("mid");

        // A scene copy of the cap prefab is made so it can be moved, scaled and rotated without
        // touching the asset.
        clone = Instantiate(upper_plane) as GameObject;
		clone.transform.eulerAngles = v3Current;

		// The plane's scene transform is cached as the initial values; GlowPlane_Values overwrites
		// these fields per model.
		glowPlaneObject = GameObject.Find("GlowPlane");
		glowPlaneObject_pos = glowPlaneObject.transform.position;
		glowPlaneObject_rot = glowPlaneObject.transform.eulerAngles;
		glowPlaneObject_scale = glowPlaneObject.transform.localScale;


		clone9 = Instantiate (upper_plane9) as GameObject;
		clone9.transform.eulerAngles = v3Current_9;
		
		trig = GameObject.Find ("trigger");
		trig3 = GameObject.Find ("trigger3");
		trig4 = GameObject.Find ("trigger4");
		cylinder_trigger = GameObject.Find ("cylinder_trigger");
		cylinder_trigger_touch = GameObject.Find("cylinder_trigger_touch");

		// The optional triggers start hidden; each layout branch enables only the ones its model
		// uses.
		trig3.transform.active = false;
		trig4.transform.active = false;
		cylinder_trigger.transform.active = false;
		cylinder_trigger_touch.transform.active = false;
		// The lighter always starts unlit, whatever the flame class held before.
		flame.flame_bool = false;
		
		// Blend factor for the accelerometer Lerp: (1/60) / 1 is about 0.0167, so each frame moves
		// the smoothed value about 1.7% of the way toward the raw reading.
		lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
		shakeDetectionThreshold *= shakeDetectionThreshold;
		lowPassValue = Input.acceleration;
		clone_p =clone.transform.position;
		clone.transform.position = clone_p;
		// clone9 ends Start at zero rotation, the angle that matches lighter9_rotation 0, so
		// rotate_lighter9 does not animate on the first frame.
		clone9.transform.eulerAngles = new Vector3(0 ,0,0);
		// Snapshot of the current transforms; the layout branches later overwrite most of these
		// with constants.
		mid_p = mid.transform.position ;

		mid_s = mid.transform.localScale;
		Lfoot_pos = lower_plane.transform.position;
		Lfoot_scale = lower_plane.transform.localScale ;
		clone_s = clone.transform.localScale;
		
		trigger_p  = trig4.transform.position;
		
		clone_p9 =clone9.transform.position;
		clone9.transform.position = clone_p9;
		clone_s9 = clone9.transform.localScale;

        // Start mutes the source unless blow_index is 38, but Update replaces this rule from its
        // first frame on.
        if (ToolWindow.blow_index == 38)
        {
            this.audio.mute = false;
        }
        else
        {
            this.audio.mute = true;
        }

        // Preferences are read only when present, so soundStatus and vibStatus stay 0 without the
        // keys.
        if (PlayerPrefs.HasKey("Sound"))
        {
            soundStatus = PlayerPrefs.GetInt("Sound");
        }
        
        if (PlayerPrefs.HasKey("Vibration"))
        {
            vibStatus = PlayerPrefs.GetInt("Vibration");
        }

    }

	// Update is called once per frame
	void Update ()
	{


			
		    // The mute state is recomputed every frame: muted only when blow_index is 0 and
		    // unmuted for any other value.
		    if(ToolWindow.blow_index == 0){
				this.audio.mute = true;
			}else{
				this.audio.mute = false;
			}

			
	      // With the flame out, trig4 is pushed to x = -3 every frame; the auto block and the
	      // adjustvalue 3 layout below can move it again in the same frame, and the last write
	      // wins.
	      if(!flame.flame_bool)
	    	{
	    		 Vector3 temp =  trig4.transform.position;
			     temp.x =-3f;
			     trig4.transform.position = temp;

	    	}

			// lighter 4

			 

			   if(!capSelected || !startSelected || !start1Selected || !start2Selected || !cylinderSelected || !capSelected9){
			   	 // The enclosing check passes whenever at least one of the six selection flags is
			   	 // false. In auto mode for adjustvalue 3, trig4 is posed from the flame state: lit
			   	 // at (-2.36, 8.91, 9.74) and unlit at (-3.12, 8.91, 4.6), the same poses
			   	 // touchMoving uses.
			   	 if(ToolWindow.auto_3_bool && ToolWindow.adjustvalue == 3)
			   	 {
			   	      if(flame.flame_bool)
			   	      {    
                          trig4.transform.position = new Vector3(-2.36f, 8.91f, 9.74f);
			           trig4.transform.localScale = new Vector3(0.2f, 0.2f,0.085f) ;
			          }else{
			            trig4.transform.position = new Vector3(-3.12f, 8.91f, 4.6f);
			           trig4.transform.localScale = new Vector3(0.2f, 0.2f,0.085f) ;
			          }     
			   	 }
			   }

			   
		       // In auto mode for adjustvalue 9 the trigger drops to y 6.54 when lit and rises to
		       // 7.7 when unlit; a lit flame also sets lighter10_glow, so GlowPlane_Values keeps
		       // the hint hidden from then on.
		       if(!capSelected || !startSelected || !start1Selected || !start2Selected || !cylinderSelected || !capSelected9){   
			   	 // lighter10
		            if (ToolWindow.auto_9_bool && ToolWindow.adjustvalue == 9) {
			            
			            if (flame.flame_bool) {            
			                
			                trig.transform.position = new Vector3(3.93f, 6.54f, -3.47f);

			                if(ToolWindow.adjustvalue == 9 )
                            {
			                      ToolWindow.lighter10_glow = true;
			                }
			                glowPlaneObject.active = false;
			            } else {
			              
			                trig.transform.position = new Vector3 (3.93f, 7.7f, -3.47f);
			            }
			        }
		   	   }

		         // In auto mode for adjustvalue 5 the trigger height follows the flame, 8.79 lit
		         // and 7.53 unlit, matching the heights touchMoving sets for that model.
		         if(!capSelected || !startSelected || !start1Selected || !start2Selected || !cylinderSelected || !capSelected9){
		          
		          // lighter 6
			           if(ToolWindow.auto_5_bool && ToolWindow.adjustvalue == 5)
			           {
			             if(flame.flame_bool)
			             {
			               trig.transform.position = new Vector3(0.2f , 8.79f , -3.47f);
			             }
			             else{
			                trig.transform.position = new Vector3(0.2f , 7.53f , -3.47f);
			             }
			           }

			           // lighter 7

			           if(ToolWindow.auto_6_bool && ToolWindow.adjustvalue == 6)
			           {
                         
                         // In auto mode for adjustvalue 6, SwitchValue is set equal to the flame
                         // state and the matching L7_trigger texture is shown, so the next tap in
                         // touchMoving toggles from the actual state.
                         if (!flame.flame_bool)
                         {
                            SwitchValue = 0;
                            ToolWindow.trigger.mainTexture = ResourceManager.L7_trigger[0];
			             }
			             else{
                            SwitchValue = 1;
                            ToolWindow.trigger.mainTexture = ResourceManager.L7_trigger[1];
			             }
			           }
                }

	    	// Runs every frame before the layout block, so the hint follows the current
	    	// adjustvalue and the glow flags even when the layout does not run again.
	    	GlowPlane_Values();
            // touchMoving raises trigger_sound and touch_endSound together; this clears
            // trigger_sound after playing, and touchMoving cannot raise the pair again until
            // touchEnd clears touch_endSound, giving one click per gesture.
            if (soundStatus == 1 && trigger_sound && touch_endSound && ToolWindow.blow_index == 38)          
            {
                this.audio.PlayOneShot(s_trigger);
                trigger_sound = false;
            }
         
			// Plays the open/close clip once per tilt toggle, skipped if the source is already
			// playing, and then blocks further plays until the next tilt toggle clears the block.
			if (soundStatus == 1 && forAccelerate && !forAccelerate_block)
			{
				if(!this.audio.isPlaying)
				{
					this.audio.PlayOneShot(s_openNclose);
				}
			
				forAccelerate = false;	
				forAccelerate_block = true;
			}
		
		// deltaAcceleration is the gap between the raw reading and the smoothed trend. Example:
		// smoothed x 0 and raw x -2 give a new smoothed value of about -0.033 and a delta of about
		// -1.967.
		acceleration = Input.acceleration;
		lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
		deltaAcceleration = acceleration - lowPassValue;
		// The layout block repositions the shared objects and sets lighter_value_bool at its end,
		// so it runs once and runs again only when the flag is found false.
		if (!lighter_value_bool) {	
			// Each branch activates the parts its model uses and hides the rest, then fills the
			// working vectors with fixed values and assigns them to the transforms.
			if (ToolWindow.adjustvalue == 0) {
				lower_plane.transform.active = true;
				mid.transform.active = true;
				trig.transform.active = true;
				clone.active = true;
				clone.transform.FindChild ("cap_c").active = true;
				clone9.active = false;
				clone9.transform.FindChild ("cap_c9").active = false;
				clone9.transform.FindChild ("cap_c9/foot_9").active = false;
				cylinder_trigger.transform.active = false;
				cylinder_trigger_touch.transform.active = false;
				trig4.transform.active = false;

				mid_p = mid.transform.position;
				mid_s = mid.transform.localScale;
				mid_s.x = 0.6f;
				mid_s.y = 1f;
				
				mid_s.z = 0.29f;
				mid_p.x = 0.16f;
				
				mid_p.y = 8.24f;
				mid_p.z = 9.4f;
				
				clone_p.x = -4.17f;
				clone_p.y = 6.5f;
				clone_p.z = 0f;
				foot_p.x = 0.18f;
				foot_p.y = 3.35f;
				foot_p.z = 0f;

				foot_s.x = 0.91f;
				foot_s.y = 0.1f;
				foot_s.z = 0.72f;

				clone_s.x = 9.14f;
				clone_s.y = 6.2f;
				clone_s.z = 16.1f;

				flame_p.x = 0.035f;
				flame_p.y = 7.75f;
				flame_p.z = 0f;

				Lfoot_pos = new Vector3(0.25f, 3.11f, -0.1f);
				Lfoot_scale = new Vector3(0.5f, 0.5f, 0.5f);
				
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;
				mid.transform.position = mid_p;
				
				mid.transform.localScale = mid_s;
				
				clone.transform.position = clone_p;
				
				trig3.transform.active = false;
				
				lower_plane.transform.position = Lfoot_pos;
				
				lower_plane.transform.localScale = Lfoot_scale;
				
				clone.transform.localScale = clone_s;
				
				// flame.final_flame is moved to this model's flame position, so each branch has to
				// set flame_p.
				flame.final_flame.transform.position = flame_p;

				// The trigger takes position1 and a thin 0.2 x 0.1 x 0.2 scale for this model.
				trig.transform.position = position1;
				trig.transform.localScale = new Vector3 (0.2f, 0.1f, 0.2f);
				
			} else if (ToolWindow.adjustvalue == 1) {

				lower_plane.transform.active = true;
				 mid.transform.active = true;
				cylinder_trigger.transform.active = false;
				cylinder_trigger_touch.transform.active = false;
				
				trig3.transform.active = false;
				
				trig.transform.active = true;
				
				clone.active = true;
				clone.transform.FindChild ("cap_c").active = true;
				clone9.active = false;
				clone9.transform.FindChild ("cap_c9").active = false;
				clone9.transform.FindChild ("cap_c9/foot_9").active = false;
				trig4.transform.active = false;
				
				
				mid_s.x = 0.57f;
				
				mid_s.y = 0.1f;
				
				mid_s.z = 0.26f;
				mid_p.x = 0.29f;
				
				mid_p.y = 8.08f;
				mid_p.z = 9.4f;
				
				clone_p.x = -3.34f;
				clone_p.y = 6.22f;
				clone_p.z = 0f;
				foot_p.x = 0.33f;
				foot_p.y = 3.33f;
				foot_p.z = 0f;

				foot_s.x = 0.78f;
				foot_s.y = 0.1f;
				foot_s.z = 0.71f;
				clone_s.x = 7.9f;
				clone_s.y = 5.5f;
				clone_s.z = 17.34f;

				flame_p.x = 0.1f;
				flame_p.y = 7.54f;
				flame_p.z = 0f;

				Lfoot_pos = new Vector3(0.25f, 3.15f, -0.5f);
				Lfoot_scale = new Vector3(0.5f, 0.5f, 0.5f);
				lower_plane.transform.position = Lfoot_pos;
				
				lower_plane.transform.localScale = Lfoot_scale;
				mid.transform.position = mid_p;
				
				mid.transform.localScale = mid_s;
				clone.transform.position = clone_p;
				
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;

				clone.transform.localScale = clone_s;
				
				flame.final_flame.transform.position = flame_p;

				trig.transform.position = position2;
				trig.transform.localScale = new Vector3 (0.2f, 0.1f, 0.2f);
			} else if (ToolWindow.adjustvalue == 2) {

				// In the adjustvalue 2 layout both caps and the main trigger are hidden and trig3
				// is the only trigger shown; with no cap active, lighter_closed is cleared.
				lighter_closed = false;
				lower_plane.transform.active = true;
				 mid.transform.active = true;
				cylinder_trigger.transform.active = false;
				cylinder_trigger_touch.transform.active = false;
				
				// clone is disabled here, so clone_p and clone_s are left as they are and not
				// applied.
				clone.active = false;
				clone.transform.FindChild ("cap_c").active = false;
				clone9.active = false;
				clone9.transform.FindChild ("cap_c9").active = false;
				clone9.transform.FindChild ("cap_c9/foot_9").active = false;
				trig.transform.active = false;
				trig4.transform.active = false;
				trig3.transform.active = true;


				trig.transform.active = false;
				
				mid_s.x = 0.3f;
				
				mid_s.y = 1f;
				
				mid_s.z = 0.2f;
				
				mid_p.x = 0.13f;
				
				mid_p.y = 9.76f;
				mid_p.z = 9.4f;
				
				foot_p.x = 0.25f;
				foot_p.y = 3.62f;
				foot_p.z = 10.69f;

				foot_s.x = 0.81f;
				foot_s.y = 0.1f;
				foot_s.z = 0.7695f;


				flame_p.x = 0.13f;
				flame_p.y = 8f;
				flame_p.z = 0f;
				
				
				Lfoot_pos = new Vector3(0.17f, 3.42f, -0.5f);
				Lfoot_scale = new Vector3(0.45f, 0.1f, 0.45f);
				
				lower_plane.transform.position = Lfoot_pos;
				
				lower_plane.transform.localScale = Lfoot_scale;
				mid.transform.position = mid_p;
				
				mid.transform.localScale = mid_s;
				
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;

				flame.final_flame.transform.position = flame_p;
				
				trig3.transform.position = new Vector3 (0.15f, 8.01f, 4.6486f);

			} else if (ToolWindow.adjustvalue == 3) {

				// The adjustvalue 3 layout shows trig4 as its only trigger and hides both caps.
				lighter_closed = false;
				lower_plane.transform.active = true;
				 mid.transform.active = true;
				cylinder_trigger.transform.active = false;
				cylinder_trigger_touch.transform.active = false;
				
				
				clone.active = false;
				clone.transform.FindChild ("cap_c").active = false;
				clone9.active = false;
				clone9.transform.FindChild ("cap_c9").active = false;
				clone9.transform.FindChild ("cap_c9/foot_9").active = false;
				trig.transform.active = false;
				trig3.transform.active = false;
				trig4.transform.active = true;

				
				mid_p = mid.transform.position ;
				mid_s.x = 0.44f;
				
				mid_s.y = 1f;
				
				mid_s.z = 0.376f;
				mid_p.x = 0.01f;
				
				mid_p.y = 9.22f;
				mid_p.z = 9.4f;
				
				foot_p.x = 0.06f;
				foot_p.y = 3.7f;
				foot_p.z = 0f;
				
				foot_s.x = 0.75f;
				foot_s.y = 0.1f;
				foot_s.z = 0.7695f;


				flame_p.x = 0.18f;
				flame_p.y = 8.23f;
				flame_p.z = 0f;

				Lfoot_pos = new Vector3(0.06f, 3.5f, -0.5f);
				Lfoot_scale = new Vector3(0.45f, 0.1f, 0.45f);

				lower_plane.transform.position = Lfoot_pos;
				
				lower_plane.transform.localScale = Lfoot_scale;
				mid.transform.position = mid_p;
				
				mid.transform.localScale = mid_s;
				
				
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;
				
				flame.final_flame.transform.position = flame_p;
				
				// trig4 is posed from the current flame state, the same two poses used by the auto
				// block and by touchMoving for this model.
				if(!flame.flame_bool)
		    	{
		    		   trig4.transform.position = new Vector3(-3.12f, 8.91f, 4.6f);
		    	     trig4.transform.localScale = new Vector3(0.2f, 0.2f,0.085f) ; 
		    	          

		    	}
		    	else{
                      trig4.transform.position = new Vector3(-2.36f, 8.91f, 9.74f);
			           trig4.transform.localScale = new Vector3(0.2f, 0.2f,0.085f) ;
		    	
		    	}    
				
			}
			
			
			
			
			// From here on the branches are separate if statements rather than else-if, but
			// adjustvalue holds one value, so at most one branch runs. The plane hidden here is
			// set again by GlowPlane_Values on the next frame.
			if (ToolWindow.adjustvalue == 4) {

				glowPlaneObject.active = false;
				lower_plane.transform.active = true;
				 mid.transform.active = true;
				cylinder_trigger.transform.active = false;
				cylinder_trigger_touch.transform.active = false;
				
				trig.transform.active = true;
				clone.active = true;
				clone.transform.FindChild ("cap_c").active = true;
				clone9.active = false;
				clone9.transform.FindChild ("cap_c9").active = false;
				clone9.transform.FindChild ("cap_c9/foot_9").active = false;
				trig4.transform.active = false;
				
				
				mid_p = mid.transform.position ;
				mid_s = mid.transform.localScale;
				mid_s.x = 0.58f;
				
				mid_s.y = 0.4f;
				
				mid_s.z = 0.28f;
				mid_p.x = 0.19f;
				
				mid_p.y = 8f;
				
				
				mid_p.z = 9.4f;
				
				clone_p.x = -3.95f;
				clone_p.y = 6.1f;
				clone_p.z = 0f;
				
				foot_p.x = -0.1f;
				foot_p.y = 3.31f;
				foot_p.z = 0f;

				foot_s.x = 0.9f;
				foot_s.y = 0.1f;
				foot_s.z = 0.67f;

				clone_s.x = 8.57f;
				clone_s.y = 7.6f;
				clone_s.z = 19f;
				
				Lfoot_pos = new Vector3(0.25f, 3.18f, -0.5f);
				Lfoot_scale = new Vector3(0.5f, 0.5f, 0.5f);
				flame_p.x = 0.09f;
				flame_p.y = 7.53f;
				flame_p.z = 0f;
				
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;
				
				mid.transform.position = mid_p;
				
				mid.transform.localScale = mid_s;
				clone.transform.position = clone_p;
				
				trig3.transform.active = false;
				
				lower_plane.transform.position = Lfoot_pos;
				
				lower_plane.transform.localScale = Lfoot_scale;
				clone.transform.localScale = clone_s;
				
				flame.final_flame.transform.position = flame_p;
				trig.transform.position = position5;
				trig.transform.localScale = new Vector3 (0.2f, 0.1f, 0.2f);
			}
			
			
			// In the adjustvalue 5 layout mid is hidden, and mid_p and mid_s are read back from
			// its transform, so writing them back leaves mid where it was.
			if (ToolWindow.adjustvalue == 5) {


				lighter_closed = false;
				lower_plane.transform.active = true;
				 trig.transform.active = true;
				
				cylinder_trigger.transform.active = false;
				cylinder_trigger_touch.transform.active = false;
				trig3.transform.active = false;
				trig4.transform.active = false;
				
				
				clone.active = false;
				clone.transform.FindChild ("cap_c").active = false;
				clone9.active = false;
				clone9.transform.FindChild ("cap_c9").active = false;
				clone9.transform.FindChild ("cap_c9/foot_9").active = false;
				
				 mid.transform.active = false;
				mid_p = mid.transform.position;
				
				
				mid_s = mid.transform.localScale;
				
				foot_p.x = 0.18f;
				foot_p.y = 5.57f;
				foot_p.z = -0.22f;

				foot_s.x = 0.6f;
				foot_s.y = 0.1f;
				foot_s.z = 1.14f;

				flame_p.x = 0.1f;
				flame_p.y = 8.6f;
				flame_p.z = -9.51f;
				
				Lfoot_pos = new Vector3(0.17f, 3.61f, -0.5f);
				Lfoot_scale = new Vector3(0.4f, 0.4f, 0.4f);
				// The trigger starts at the lit or unlit height, 8.79 or 7.53, matching the flame
				// state.
				if (!flame.flame_bool) {
					trig.transform.position = new Vector3 (0.2f, 7.53f, -3.47f);
				} else {
					trig.transform.position = new Vector3 (0.2f, 8.79f, -3.47f);
				}
				
				trig.transform.eulerAngles = rotationT6;
				trig.transform.localScale = scales6;
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;
				mid.transform.position = mid_p;
				
				mid.transform.localScale = mid_s;
				clone.transform.position = clone_p;
				
				trig3.transform.active = false;
				
				lower_plane.transform.position = Lfoot_pos;
				
				lower_plane.transform.localScale = Lfoot_scale;
				clone.transform.localScale = clone_s;
				
				flame.final_flame.transform.position = flame_p;
			}
			
			
			// In the adjustvalue 6 layout the trigger texture is reset to L7_trigger[0] whatever
			// the flame state; SwitchValue is not changed here.
			if (ToolWindow.adjustvalue == 6) {


				// lighter 7
				lighter_closed = false;
				lower_plane.transform.active = true;
				 trig.transform.active = true;
				cylinder_trigger.transform.active = false;
				cylinder_trigger_touch.transform.active = false;
				 mid.transform.active = false;
				
				clone.active = false;
				clone.transform.FindChild ("cap_c").active = false;
				clone9.active = false;
				clone9.transform.FindChild ("cap_c9").active = false;
				clone9.transform.FindChild ("cap_c9/foot_9").active = false;
				trig3.transform.active = false;
				trig4.transform.active = false;

				
				mid_p = mid.transform.position;
				
				
				mid_s = mid.transform.localScale;
				mid_s.x = 0.7f;
				
				mid_s.y = 1f;
				
				mid_s.z = 0.376f;
				mid_p.x = 0.19f;
				
				mid_p.y = 7.96f;
				mid_p.z = 9.4f;
				
				clone_p.x = -4.45f;
				clone_p.y = 5.77f;
				clone_p.z = 0f;
				foot_p.x = 0.16f;
				foot_p.y = 5.08f;
				foot_p.z = 0f;

				foot_s.x = 0.8f;
				foot_s.y = 0.1f;
				foot_s.z = 1.07f;

				clone_s.x = 9.7f;
				clone_s.y = 7.86f;
				clone_s.z = 18f;
				
				Lfoot_pos = new Vector3(0.24f, 2.8f, -0.5f);
				Lfoot_scale = new Vector3(0.45f, 0.1f, 0.45f);
				flame_p.x = 0.12f;
				flame_p.y = 8.3f;
				flame_p.z = 0f;
				
				
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;
				mid.transform.position = mid_p;

				mid.transform.localScale = mid_s;
				clone.transform.position = clone_p;

				lower_plane.transform.position = Lfoot_pos;

				lower_plane.transform.localScale = Lfoot_scale;
				clone.transform.localScale = clone_s;
				
				flame.final_flame.transform.position = flame_p;
				
				trig.transform.position = position7;
				trig.transform.eulerAngles = Rotation7;
				trig.transform.localScale = Scale7;
                
                ToolWindow.trigger.mainTexture = ResourceManager.L7_trigger[0];

			}
			
			
			// The adjustvalue 7 layout shows only the two cylinder objects as triggers; mid and
			// the main trigger are hidden.
			if (ToolWindow.adjustvalue == 7) {

				
				// lighter 8

				lighter_closed = false;
				lower_plane.transform.active = true;
				cylinder_trigger.transform.active = true;
				cylinder_trigger_touch.transform.active = true;
				
				
				trig.transform.active = false;
				mid.transform.active = false;
				
				clone.active = false;
				clone.transform.FindChild ("cap_c").active = false;
				clone9.active = false;
				clone9.transform.FindChild ("cap_c9").active = false;
				clone9.transform.FindChild ("cap_c9/foot_9").active = false;
				trig3.transform.active = false;
				trig4.transform.active = false;
				
				
				mid_p = mid.transform.position ;
				mid_s = mid.transform.localScale;
				mid_s.x = 0.7f;
				
				mid_s.y = 1f;
				
				mid_s.z = 0.376f;
				mid_p.x = 0.19f;
				
				mid_p.y = 7.96f;
				mid_p.z = 9.4f;
				
				clone_p.x = -4.45f;
				clone_p.y = 5.77f;
				clone_p.z = 0f;
				
				foot_p.x = 0.43f;
				foot_p.y = 5.22f;
				foot_p.z = 0f;

				foot_s.x = 0.7f;
				foot_s.y = 0.1f;
				foot_s.z = 1.06f;

				clone_s.x = 9.7f;
				clone_s.y = 7.86f;
				clone_s.z = 18f;
				
				Lfoot_pos = new Vector3(0.48f, 2.69f, -0.5f);
				Lfoot_scale = new Vector3(0.45f, 0.1f, 0.45f);
				flame_p.x = 0.24f;
				flame_p.y = 8.25f;
				flame_p.z = 0f;
				
				
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;
				
				mid.transform.position = mid_p;
				
				mid.transform.localScale = mid_s;
				clone.transform.position = clone_p;
				
				lower_plane.transform.position = Lfoot_pos;
				
				lower_plane.transform.localScale = Lfoot_scale;
				clone.transform.localScale = clone_s;
				
				flame.final_flame.transform.position = flame_p;
				
				cylinder_trigger.transform.position = position8;
				cylinder_trigger.transform.localScale = Scale8;
				cylinder_trigger_touch.transform.position = position8_touch;
				cylinder_trigger_touch.transform.localScale = Scale8_touch;


			}

            // The adjustvalue 8 layout uses clone9 and its children instead of clone and hides
            // lower_plane; the negative x scale of clone9 mirrors that cap.
            if (ToolWindow.adjustvalue == 8)
            {

               
				// lighter 9
				lighter_closed = false;
				lower_plane.transform.active = false;
				cylinder_trigger.transform.active = false;
				cylinder_trigger_touch.transform.active = false;
				
				trig.transform.active = false;
				mid.transform.active = false;
				
				clone.active = false;
				clone.transform.FindChild ("cap_c").active = false;
				
				clone9.active = true;
				clone9.transform.FindChild ("cap_c9").active = true;
				clone9.transform.FindChild ("cap_c9/foot_9").active = true;
				trig3.transform.active = false;
				trig4.transform.active = false;
				
				mid_p = mid.transform.position ;
				mid_s = mid.transform.localScale;
				mid_s.x = 0.7f;
				
				mid_s.y = 1f;
				
				mid_s.z = 0.376f;
				mid_p.x = 0.19f;
				
				mid_p.y = 7.96f;
				mid_p.z = 9.4f;
				
				clone_p9.x = 3.6f;
				clone_p9.y = 0.24f;
				clone_p9.z = -2f;
				
				foot_p.x = 0.52f;
				foot_p.y = 5.5f;
				foot_p.z = 0f;

				foot_s.x = 0.7f;
				foot_s.y = 3.02f;
				foot_s.z = 1.11f;

				clone_s9.x = -7f;
				clone_s9.y = 10.25f;
				clone_s9.z = 18f;
				
				flame_p.x = -0.75f;
				flame_p.y = 8.4f;
				flame_p.z = 0f;
				
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;
				
				mid.transform.position = mid_p;
				
				mid.transform.localScale = mid_s;

				clone9.transform.position = clone_p9;

				clone9.transform.localScale = clone_s9;
				
				flame.final_flame.transform.position = flame_p;
			}
			
			
			// The adjustvalue 9 layout poses the trigger from the flame state: y 6.54 when lit and
			// 7.7 when unlit, with the same scale and rotation either way.
			if (ToolWindow.adjustvalue == 9) {

				
				lighter_closed = false;
				lower_plane.transform.active = true;
				trig.transform.active = true;
				
				clone.active = false;
				clone.transform.FindChild ("cap_c").active = false;
				clone9.active = false;
				clone9.transform.FindChild ("cap_c9").active = false;
				clone9.transform.FindChild ("cap_c9/foot_9").active = false;
				cylinder_trigger.transform.active = false;
				cylinder_trigger_touch.transform.active = false;
				trig4.transform.active = false;
				
				
				trig3.transform.active = false;
				mid.transform.active = false;
				
				
				mid_p = mid.transform.position;
				
				
				mid_s = mid.transform.localScale;
				
				
				foot_p.x = 0.78f;
				foot_p.y = 5.44f;
				foot_p.z = -0.22f;

				foot_s.x = 0.7f;
				foot_s.y = 0.1f;
				foot_s.z = 1.1f;
				
				flame_p.x = -0.52f;
				flame_p.y = 8.3f;
				flame_p.z = -9.51f;
				
				Lfoot_pos = new Vector3(0.44f, 2.84f, -0.4f);
				Lfoot_scale = new Vector3(0.4f, 0.4f, 0.4f);
				if (!flame.flame_bool) {
					trig.transform.position = new Vector3 (3.93f, 7.7f, -3.47f);
					
					trig.transform.localScale = new Vector3 (0.15f, 0.33f, -0.5f);
					trig.transform.eulerAngles = new Vector3 (270f, 0f, 0f);
				} else {
					trig.transform.position = new Vector3 (3.93f, 6.54f, -3.47f);
					trig.transform.localScale = new Vector3 (0.15f, 0.33f, -0.5f);
					trig.transform.eulerAngles = new Vector3 (270f, 0f, 0f);
				}
				
				b_plane.transform.position = foot_p;
				
				b_plane.transform.localScale = foot_s;
				
				mid.transform.position = mid_p;
				
				mid.transform.localScale = mid_s;
				
				clone.transform.position = clone_p;
				lower_plane.transform.position = Lfoot_pos;
				
				lower_plane.transform.localScale = Lfoot_scale;
				clone.transform.localScale = clone_s;

				flame.final_flame.transform.position = flame_p;

			}
			
			// Set last, so every branch above completes its writes before the block is skipped on
			// later frames.
			lighter_value_bool = true;


		}
		myray = Camera.main.ScreenPointToRay (Input.mousePosition);

		// mouse down and mouse up handling 
		if (Input.touchCount > 0) {
			// Only the first touch is read. On Moved frames the raw pixel delta is tested in
			// order: left or up sets rotate_bool1, right sets rotate_bool2, down sets trigger_bol,
			// and a move with both deltas zero falls through to the x < 1 test and sets
			// trigger3_bool_l.
			switch (Input.GetTouch (0).phase) {
			case TouchPhase.Began:
				break;
			case TouchPhase.Moved:
				isTouch = true;
				scrollPos = Input.GetTouch (0).deltaPosition;
				if ((scrollPos.x < 0 || scrollPos.y > 0)) {
					rotate_bool1 = true;
					rotate_bool2 = false;
				} else if (scrollPos.x > 0) {
					rotate_bool1 = false;
					rotate_bool2 = true;
				} else if (scrollPos.y < 0) {
					trigger_bol = true;
					f_bool = false;
				}

				else if (scrollPos.x < 1) {
					trigger3_bool_l = true;
				}
				else if (scrollPos.x > 1) {
					trigger3_bool_r = true;
					f_bool = false;
				}
				break;
			case TouchPhase.Ended:
				break;
			}
		}
		
		// On Ended the stored delta and both trigger3 flags are reset; until then they keep
		// whatever the last Moved frame set.
		if (Input.touchCount > 0) {
			switch (Input.GetTouch (0).phase) {
			case TouchPhase.Began:
				break;
			
			case TouchPhase.Ended:
				scrollPos.x = 0f;
				scrollPos.y = 0f;
				trigger3_bool_r = false;
				trigger3_bool_l = false;
				break;
			}
		}
		
		float mouseX = Input.mousePosition.x;
		float mouseY = Input.mousePosition.y;
		
		// code ended here 
		
		if (ToolWindow.adjustvalue == 0 || ToolWindow.adjustvalue == 1 || ToolWindow.adjustvalue == 4) {

			// For models 0, 1 and 4 a tilt opens the cap when x acceleration is at most -1.75 and
			// below the trend by more than 0.02, and closes it when x is at least 1.1 and above
			// the trend by more than 0.3. The tarRot checks let each tilt act only from the
			// opposite state, and closing also puts out the flame.
			if (((acceleration.x <= -1.75f) && deltaAcceleration.x < -.02f) && tarRot == 0f) {
				if (tarRot == 0f) {
					tarRot = 130f;
					if(tarRot == 130f)
					{
						forAccelerate = true;
						forAccelerate_block = false;
					}
				}
			
			} else if (acceleration.x >= 1.100f && deltaAcceleration.x>.3f && tarRot == 130f) {
				if (tarRot == 130f) {
				
					tarRot = 0f;
				
					if(tarRot == 0f)
					{
						forAccelerate = true;
						forAccelerate_block = false;
					}
				}
				
				flame.flame_bool = false;
				flame.flame_int = 0;
			

			}
		}
		
		
		// touphase code for lighter 4 and 9 for touch  
		touchStart ();
		// The order matters: touchStart records the target on Began, touchMoving acts on Moved
		// frames, and touchEnd clears the flags on Ended; the two cap rotations then ease toward
		// any target changed this frame.
		touchMoving ();
		touchEnd ();
		
		rotateCap2 ();
		rotate_lighter9 ();

	}


	
	/// <summary>
	/// Shows the hint plane for the selected model while its lighterN_glow flag is false,
	/// show_lighters is true and its flick_image flag is false; otherwise it hides the plane. The
	/// glow flags are set when a model is lit, which hides the hint. For adjustvalue 0, 1 and 4 the
	/// cap must also be open, at tarRot 130.
	/// </summary>
	private void GlowPlane_Values()
	{
		
		// For an adjustvalue outside 0 to 9 no branch matches, and the plane keeps its current
		// active state and pose.
		if (ToolWindow.adjustvalue == 0)
		{
			if(!ToolWindow.lighter1_glow && tarRot == 130f && ToolWindow.show_lighters && !ToolWindow.flick_image1){
			glowPlaneObject.active=true;
			// The pose is stored in the cached fields before it is copied to the transform, so
			// those fields always hold the last pose applied.
			glowPlaneObject_pos = new Vector3(2.19f, 8.56f,9.19f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.34f,0.1f,0.34f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}else{
				glowPlaneObject.active=false;
			}
		}

		else if (ToolWindow.adjustvalue == 1)
		{	
			if(!ToolWindow.lighter2_glow && tarRot == 130f && ToolWindow.show_lighters  && !ToolWindow.flick_image2){
			glowPlaneObject.active=true;
			glowPlaneObject_pos = new Vector3(2.14f, 8.25f,9.19f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.34f,0.1f,0.34f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}
			else
			{
				glowPlaneObject.active=false;
			}
		}

		else if (ToolWindow.adjustvalue == 2)
		{
			if(!ToolWindow.lighter3_glow && ToolWindow.show_lighters && !ToolWindow.flick_image3){
			glowPlaneObject.active=true;
			glowPlaneObject_pos = new Vector3(0.2f, 7.96f,9.19f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.74f,0.1f,0.37f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}else{
				glowPlaneObject.active= false;
			}
		}
		
		else if (ToolWindow.adjustvalue == 3)
		{
			if(!ToolWindow.lighter4_glow && ToolWindow.show_lighters && !ToolWindow.flick_image4){
			glowPlaneObject.active=true;
			glowPlaneObject_pos = new Vector3(-2.97f, 9.01f,9.19f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.37f,0.1f,0.37f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}else{
				glowPlaneObject.active= false;
			}
		}

		else if (ToolWindow.adjustvalue == 4)
		{
			if(!ToolWindow.lighter5_glow && tarRot == 130f && ToolWindow.show_lighters && !ToolWindow.flick_image5){
			glowPlaneObject.active=true;
			glowPlaneObject_pos = new Vector3(2.02f, 8.25f,9.19f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.34f,0.1f,0.34f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}else{
				glowPlaneObject.active= false;
			}
		}
		
		else if (ToolWindow.adjustvalue == 5)
		{
			if(!ToolWindow.lighter6_glow && ToolWindow.show_lighters && !ToolWindow.flick_image6){
			glowPlaneObject.active=true;
			glowPlaneObject_pos = new Vector3(0.23f, 7.48f,-4f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.4f,0.1f,0.4f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}else{
				glowPlaneObject.active= false;
			}
		}
		
		else if (ToolWindow.adjustvalue == 6)
		{
			if(!ToolWindow.lighter7_glow && ToolWindow.show_lighters && !ToolWindow.flick_image7){
			glowPlaneObject.active=true;
			glowPlaneObject_pos = new Vector3(0.11f, 7.33f,-4.37f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.41f,0.1f,0.41f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}else{
				glowPlaneObject.active= false;
			}
		}
		
		else if (ToolWindow.adjustvalue == 7)
		{
			if(!ToolWindow.lighter8_glow && ToolWindow.show_lighters && !ToolWindow.flick_image8){

			glowPlaneObject.active=true;
			glowPlaneObject_pos = new Vector3(3f, 6.89f,-1f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.32f,0.1f,0.5f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}else{
				glowPlaneObject.active= false;
			}
		}
		
		else if (ToolWindow.adjustvalue == 8)
		{
			if(!ToolWindow.lighter9_glow && ToolWindow.show_lighters && !ToolWindow.flick_image9){
			glowPlaneObject.active=true;
			glowPlaneObject_pos = new Vector3(-2.22f, 5.1f,-3f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.38f,0.1f,0.38f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}else{
				glowPlaneObject.active= false;
			}
		}
		
		else if (ToolWindow.adjustvalue == 9)
		{
			if(!ToolWindow.lighter10_glow && ToolWindow.show_lighters && !ToolWindow.flick_image10){
			glowPlaneObject.active=true;
			glowPlaneObject_pos = new Vector3(3.73f, 7.66f,-1f);
			glowPlaneObject_rot = new Vector3(270f,0f,0f);
			glowPlaneObject_scale = new Vector3(0.38f,0.1f,0.6f);
			glowPlaneObject.transform.position = glowPlaneObject_pos;
			glowPlaneObject.transform.eulerAngles = glowPlaneObject_rot;
			glowPlaneObject.transform.localScale = glowPlaneObject_scale;
			}else{
				glowPlaneObject.active= false;
			}
		}
	}


	
	// touch started logics 
	public void touchStart(){
		// On the first touch's Began phase, a ray from the main camera through the touch point, up
		// to 400 units long, reads the hit object's tag. A known tag selects that target and
		// clears the other five flags; a miss or an unlisted tag leaves the flags unchanged.
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit = new RaycastHit ();
				if (Physics.Raycast (ray, out hit, 400)) {
					if (hit.transform.tag == "cap") {
						capSelected = true;
						startSelected = false;
						start1Selected = false;
						start2Selected = false;
						cylinderSelected = false;
						capSelected9 = false;
					} else if (hit.transform.tag == "start") {
						capSelected = false;
						startSelected = true;
						start1Selected = false;
						start2Selected = false;
						cylinderSelected = false;
						capSelected9 = false;
					} else if (hit.transform.tag == "start1") {
						capSelected = false;
						startSelected = false;
						start1Selected = true;
						start2Selected = false;
						cylinderSelected = false;
						capSelected9 = false;
					} else if (hit.transform.tag == "start2") {
						capSelected = false;
						startSelected = false;
						start1Selected = false;
						start2Selected = true;
						cylinderSelected = false;
						capSelected9 = false;
					} else if (hit.transform.tag == "cylinder_trigger_touch") {
						capSelected = false;
						startSelected = false;
						start1Selected = false;
						start2Selected = false;
						cylinderSelected = true;
						capSelected9 = false;
					} else if (hit.transform.tag == "cap9") {
						capSelected = false;
						startSelected = false;
						start1Selected = false;
						start2Selected = false;
						cylinderSelected = false;
						capSelected9 = true;
					}
				}
			}
		}
	}

	//touch moving logics
	
	public void touchMoving(){
		
		
		// Each drag test multiplies the pixel delta by the touch's deltaTime, so the thresholds
		// compare that product: a 2 pixel move over 0.016 s gives 0.032. For models 0, 1 and 4,
		// each Moved frame with a value below -0.01 spins the trigger at 550 degrees per second,
		// lights the flame, starts sparks and sets the model's glow flag. check_bool being true
		// blocks every drag action in this method.
		if (startSelected && Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				if (ToolWindow.adjustvalue == 0 || ToolWindow.adjustvalue == 1 || ToolWindow.adjustvalue == 4) {
					// condition for spark generation 
					if(!ToolWindow.check_bool)
					{
                        Vector2 deltaPosition = Input.GetTouch(0).deltaPosition; // delta in position since last update
                        Vector2 touchDeltaPosition = deltaPosition * Input.GetTouch(0).deltaTime;
                        if (touchDeltaPosition.y < -0.01)
                        {

                        // trigger sound 
                            isTrigger = true;
                            // The sound pair is raised only when both flags are clear, so a long
                            // drag queues one click, not one per frame.
                            if (!trigger_sound && !touch_endSound){
                                trigger_sound = true;
                                touch_endSound = true;
                            }


                        trig.transform.Rotate(-Vector3.up, 550 * Time.deltaTime);
						flame.flame_bool = true;
						flame.flame_int = 1;
						spark.spark_bool = true;
						if (ToolWindow.adjustvalue == 0 ){
							ToolWindow.lighter1_glow = true;
						}
						if (ToolWindow.adjustvalue == 1 ){
							ToolWindow.lighter2_glow = true;
						}
						if (ToolWindow.adjustvalue == 4 ){
							ToolWindow.lighter5_glow = true;
						}
						glowPlaneObject.active=false;
						

						}
					}
				}
			}
		} 
		
		// Model 5 acts as a two-way switch: an upward drag lights only when unlit and a downward
		// drag puts out only when lit, so holding a drag does not replay the sound each frame. The
		// trigger moves to the lit or unlit height.
		if (startSelected && Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved && ToolWindow.adjustvalue == 5 && !ToolWindow.check_bool) {
                Vector2 deltaPosition = Input.GetTouch(0).deltaPosition; // delta in position since last update
                Vector2 touchDeltaPosition = deltaPosition * Input.GetTouch(0).deltaTime;
                if (touchDeltaPosition.y > 0.001f){

                    if (!flame.flame_bool) {
						if (soundStatus == 1) {
							this.audio.PlayOneShot(ResourceManager.fouth_lighter_sound);
						}
						flame.flame_bool = true;
						flame.flame_int = 1;
						start2Selected = false;
						trig.transform.position = new Vector3 (0.2f, 8.79f, -3.47f);
						if (ToolWindow.adjustvalue == 5){
							ToolWindow.lighter6_glow = true;
						}
						glowPlaneObject.active= false;
					}
				} else if (touchDeltaPosition.y < -.001f &&  flame.flame_bool) {
					if (soundStatus == 1) {
						this.audio.PlayOneShot(ResourceManager.fouth_lighter_sound);
					}
					flame.flame_bool = false;
					flame.flame_int = 0;
					start2Selected = false;
					trig.transform.position = new Vector3 (0.2f, 7.53f, -3.47f);
				}
			}
		} 
		// lighter10 condition
		if (startSelected && Input.touchCount > 0) {
			// Model 9 uses the same switch with the directions reversed: a downward drag lights
			// the flame and lowers the trigger to y 6.54, and an upward drag puts it out and
			// raises the trigger to 7.7.
			if (Input.GetTouch (0).phase == TouchPhase.Moved && ToolWindow.adjustvalue == 9  && !ToolWindow.check_bool) {
                Vector2 deltaPosition = Input.GetTouch(0).deltaPosition; // delta in position since last update
                Vector2 touchDeltaPosition = deltaPosition * Input.GetTouch(0).deltaTime;
                if (touchDeltaPosition.y < -.001f){

                    if (!flame.flame_bool) {
						flame.flame_bool = true;
						flame.flame_int = 1;
						if (soundStatus == 1) {
							this.audio.PlayOneShot(ResourceManager.fouth_lighter_sound);
						}
						start2Selected = false;	
						
						trig.transform.position = new Vector3(3.93f, 6.54f, -3.47f);
						
						if(ToolWindow.adjustvalue == 9 ){
							ToolWindow.lighter10_glow = true;
						}
						glowPlaneObject.active=false;

					}
				} else if (touchDeltaPosition.y > .001f && flame.flame_bool) {
					flame.flame_bool = false;
					flame.flame_int = 0;
					if (soundStatus == 1) {
						this.audio.PlayOneShot(ResourceManager.fouth_lighter_sound);
					}
					start2Selected = false;
					trig.transform.position = new Vector3(3.93f, 7.7f, -3.47f);
					
				}
			}
		} 
		

        // it is operating the lighter7 trigger with the touch
        if(startSelected && ToolWindow.adjustvalue == 6 && !ToolWindow.check_bool){

			// Model 6 toggles on a mouse-button release while the start target is selected, using
			// SwitchValue as its state. The texture below is then set from flame_bool on every
			// frame the selection holds.
			if (Input.GetMouseButtonUp (0))
			{
                if (SwitchValue == 0)
                {
                    SwitchValue = 1;
                    flame.flame_bool = true;
                    flame.flame_int = 1;
					if (soundStatus == 1) {
						this.audio.PlayOneShot(ResourceManager.fouth_lighter_sound);
					}
					if (ToolWindow.adjustvalue == 6){
						ToolWindow.lighter7_glow = true;
					}
					glowPlaneObject.active=false;
				} else if(SwitchValue == 1){
                    SwitchValue = 0;
					flame.flame_bool = false;
					flame.flame_int = 0;
					if (soundStatus == 1) {
						this.audio.PlayOneShot(ResourceManager.fouth_lighter_sound);
					}
				}
			}

            if (!flame.flame_bool)
            {
                ToolWindow.trigger.mainTexture = ResourceManager.L7_trigger[0];
            }
            else
            {
                ToolWindow.trigger.mainTexture = ResourceManager.L7_trigger[1];
            }
            
    	}
        
	  else if (capSelected9 && ToolWindow.adjustvalue == 8) {

            // Model 8 opens the clone9 cap to 330 degrees and lights on a right or upward drag,
            // and closes it to 0 and puts out on a left or downward drag. The lighter9_rotation
            // checks allow each action only from the other state.
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved && !ToolWindow.check_bool)
                {


                    Vector2 deltaPosition = Input.GetTouch(0).deltaPosition; // delta in position since last update
                    Vector2 touchDeltaPosition = deltaPosition * Input.GetTouch(0).deltaTime;

                    if ((touchDeltaPosition.x > 0.01 || touchDeltaPosition.y > 0) && lighter9_rotation == 0f && capSelected9)
                    {
						if (soundStatus == 1) {
							this.audio.PlayOneShot(s_openNclose);
						}
						lighter9_rotation = 330f;
						flame.flame_bool = true;
						flame.flame_int = 1;
						if (ToolWindow.adjustvalue == 8){
							ToolWindow.lighter9_glow = true;
						}
						glowPlaneObject.active=false;
					} else if ((touchDeltaPosition.x < -0.1 || touchDeltaPosition.y < 0) && lighter9_rotation == 330f && capSelected9) {
						if (soundStatus == 1) {
							this.audio.PlayOneShot(s_openNclose);
						}
						lighter9_rotation = 0f;
						flame.flame_bool = false;
						flame.flame_int = 0;
					}
				}
			}
		} // condition to operate lighter8 with touch starts here 
		// Model 7: a rightward drag lights and a leftward drag puts out. Each qualifying frame
		// shows L8_trigger[anim] and flips anim, so a steady drag alternates the two textures:
		// anim 0 shows frame 0 and becomes 1, and the next frame shows frame 1 and becomes 0.
		if (cylinderSelected && Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved && ToolWindow.adjustvalue == 7 && !ToolWindow.check_bool ) {
                Vector2 deltaPosition = Input.GetTouch(0).deltaPosition; // delta in position since last update
                Vector2 touchDeltaPosition = deltaPosition * Input.GetTouch(0).deltaTime;
                if (touchDeltaPosition.x > 0.001){

                    isTrigger = true;
                    if (!trigger_sound && !touch_endSound){
                    trigger_sound = true;
                    touch_endSound = true;
                    }


                    
                    // anim reaches 1, so ResourceManager.L8_trigger must hold at least two
                    // textures.
                    ToolWindow.cylinder_trigger.mainTexture = ResourceManager.L8_trigger [anim];
					if (anim == 1) {
						anim--;
					} else {
						anim++;
					}
					flame.flame_bool = true;
					flame.flame_int = 1;
					if (ToolWindow.adjustvalue == 7){
						ToolWindow.lighter8_glow = true;
					}
					glowPlaneObject.active=false;
				} else if (touchDeltaPosition.x < -.001) {
                    isTrigger = true;
                    if (!trigger_sound && !touch_endSound){
                    trigger_sound = true;
                    touch_endSound = true;
                }
                    

				ToolWindow.cylinder_trigger.mainTexture = ResourceManager.L8_trigger [anim];
				if (anim == 1) {
					anim--;
				} else {
					anim++;
				}
				flame.flame_bool = false;
				flame.flame_int = 0;
			}
		}
		} // end of lighter8 touch operation
		
		// Model 2 uses the same alternating scheme with the trigger3 textures, which also need at
		// least two entries. Its leftward branch puts out the flame and pushes trig4 to x = -3.
		if (start1Selected && Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved && ToolWindow.adjustvalue == 2  && !ToolWindow.check_bool) {
                Vector2 deltaPosition = Input.GetTouch(0).deltaPosition; // delta in position since last update
                Vector2 touchDeltaPosition = deltaPosition * Input.GetTouch(0).deltaTime;
                if (touchDeltaPosition.x > 0.01){

                    isTrigger = true;
                    if (!trigger_sound && !touch_endSound){
                        trigger_sound = true;
                        touch_endSound = true;
                    }
                    
                    ToolWindow.trigger.mainTexture = ResourceManager.trigger3 [anim];
					if (anim == 1) {
						anim--;
					} else {
						anim++;
					}
					flame.flame_bool = true;
					flame.flame_int = 1;
					if (ToolWindow.adjustvalue == 2){
						ToolWindow.lighter3_glow = true;
					}
					glowPlaneObject.active=false;
				} else if (touchDeltaPosition.x < -.01) {
                    isTrigger = true;
                    if (!trigger_sound && !touch_endSound){
                        trigger_sound = true;
                        touch_endSound = true;
                    }
                    
                    ToolWindow.trigger.mainTexture = ResourceManager.trigger3 [anim];
				if (anim == 1) {
					anim--;
				} else {
					anim++;
				}
				flame.flame_bool = false;
				Vector3 temp  = trig4.transform.position;
				temp.x = -3f;
				trig4.transform.position = temp;
				
			}
		}
		} // condition to operate lighter3 with touch ends here
		
		// Model 3 toggles on any rightward drag: an unlit flame lights and a lit one goes out,
		// with trig4 moved between its two poses. Clearing start2Selected makes one touch toggle
		// once; another toggle needs a new touch on the start2 target.
		if (start2Selected && Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved && ToolWindow.adjustvalue == 3  && !ToolWindow.check_bool) {

                Vector2 deltaPosition = Input.GetTouch(0).deltaPosition; // delta in position since last update
                Vector2 touchDeltaPosition = deltaPosition * Input.GetTouch(0).deltaTime;
                if (touchDeltaPosition.x > 0.001f){

                    if (!flame.flame_bool) {
						if (soundStatus == 1) {
							this.audio.PlayOneShot(ResourceManager.fouth_lighter_sound);
						}
						start2Selected = false;
						flame.flame_bool = true;
						flame.flame_int = 1;
						trig4.transform.position = new Vector3 (-2.36f, 8.91f, 9.74f);
                        trig4.transform.localScale = new Vector3(0.2f, 0.2f, 0.085f);
						if (ToolWindow.adjustvalue == 3){
							ToolWindow.lighter4_glow = true;
						}
						glowPlaneObject.active=false;
					} else {
						if (soundStatus == 1) {
							this.audio.PlayOneShot(ResourceManager.fouth_lighter_sound);
						}
						start2Selected = false;
						flame.flame_bool = false;
						flame.flame_int = 0;
						trig4.transform.position = new Vector3 (-3.12f, 8.91f, 4.6f);
                        trig4.transform.localScale = new Vector3(0.2f, 0.2f, 0.085f);
					}
				}
			}
		} // condition to operate lighter4 with touch ends here
		// lighter1 touch movements 

		if (Input.touchCount > 0) {
			// Main cap drag, checked for any model while the cap target is selected: a left or
			// upward drag opens it to 130 when closed, and a right or downward drag closes it to 0
			// and puts out the flame. Clearing capSelected limits each touch to one toggle, and
			// any nonzero vertical movement passes the y tests.
			if (Input.GetTouch (0).phase == TouchPhase.Moved && !ToolWindow.check_bool) {
                Vector2 deltaPosition = Input.GetTouch(0).deltaPosition; // delta in position since last update
                Vector2 touchDeltaPosition = deltaPosition * Input.GetTouch(0).deltaTime;

                 if ((touchDeltaPosition.x < -0.1 || touchDeltaPosition.y > 0) && capSelected && (tarRot == 0) && !ToolWindow.check_bool){
						if (soundStatus == 1) {
							this.audio.PlayOneShot(s_openNclose);
						}
						lighter_closed = false;
						tarRot = 130f;
						capSelected = false;

				} else if ((touchDeltaPosition.x > 0.1 || touchDeltaPosition.y < 0) && capSelected && tarRot == 130f && !ToolWindow.check_bool) {
						if (soundStatus == 1) {
							this.audio.PlayOneShot(s_openNclose);
						}
						lighter_closed = true;
						tarRot = 0f;
						capSelected = false;
						flame.flame_bool = false;
				}
			}
		}
		
	} // touch Moving ends here 
	
/// <summary>
/// On the first touch's Ended phase every selection flag and touch_endSound are cleared, so the
/// next gesture must pick a target again and can queue a new trigger click.
/// </summary>
public void touchEnd(){
	if (Input.touchCount > 0) {
		if (Input.GetTouch(0).phase == TouchPhase.Ended){
			touch_endSound = false;
			capSelected = false;
			capSelected9 = false;
			startSelected = false;
			start1Selected = false;
			start2Selected = false;
			cylinderSelected=false;
		}
	}
}
	
/// <summary>
/// Eases the cap's z angle toward tarRot by at most 300 degrees per second along the shorter way
/// round; going from 0 to 130 takes about 0.43 s. x and y are rewritten as 0 every frame.
/// </summary>
public void rotateCap2(){	
	float rot = Mathf.MoveTowardsAngle(clone.transform.eulerAngles.z,tarRot,300* Time.deltaTime);
	clone.transform.eulerAngles = new Vector3(0,0,rot);
	
}
	
	/// <summary>
	/// Eases clone9 toward lighter9_rotation in the same way. MoveTowardsAngle takes the shortest
	/// arc, so going from 0 to 330 turns back 30 degrees and takes about 0.1 s.
	/// </summary>
	public void rotate_lighter9()
	{	
		float rot = Mathf.MoveTowardsAngle(clone9.transform.eulerAngles.z,lighter9_rotation,300* Time.deltaTime);
		clone9.transform.eulerAngles = new Vector3(0,0,rot);
		
	}

	private void OnGUI()
	{

	}

}
