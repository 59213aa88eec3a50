/*
 * Runs a drawing screen where holding a touch spawns short-lived prefab pieces at the pointer's
 * world position, with edit, redraw, skip and size-slider controls drawn over it. Start scales
 * each control rectangle from a 480×800 layout, creates the tutorial cubes and reads the sound and
 * vibration settings. When ToolWindow.to_engrave is set, a guided tutorial moves the cubes along
 * three segments in Update, and the tutorial_start, line_1, line_2, line_3 and tutorial_stop
 * coroutines chain those segments. Free drawing runs only once ToolWindow.to_engrave1 is true,
 * which the end of the tutorial, the skip button or redraw sets. OnGUI sets the exclusion zones
 * (boundHeight, redraw_value_x/y, slider_x/y) that Update checks so touches on controls do not
 * draw, and the static hSliderValue carries the chosen size to Engrave_P.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class Engrave1 : MonoBehaviour
{
    /// <summary>
    /// Set once the tutorial has ended or been skipped, which hides the skip button for the rest of
    /// the scene.
    /// </summary>
    private bool skip_button_bool;

    private Rect skip_rect;
    private Rect sliderRect;
    private Rect editRect;
    private Rect sizeRect;

    private Rect redrawRect;
    private Rect liveWallpaperRect;

    public GUISkin ToolSkin;
    private Vector3 pos;
    
    /// <summary>
    /// Static, so the chosen size survives a reload of the Engrave scene; Engrave_P copies it into
    /// its particle start size in its own Start, so a change affects only objects started
    /// afterwards.
    /// </summary>
    public static float hSliderValue = 3;
    GameObject cube_prefab;

    private int displaySeconds;
    int E_Index = 8;
    
	int time = 1;
	int counter;

    private GameObject cube_prefab1;

    private GameObject par;
    
    private List<Vector3> pos_List = new List<Vector3>();

    float startValue;
    float endValue;
    
    string path;
    private bool clickEdit;

    private bool sliderShow;

    private bool showButtons = true;
    
    /// <summary>
    /// Lower edge, in GUI pixels from the top, of the area where touches may draw; it is always set
    /// to the full screen height.
    /// </summary>
    float boundHeight;
    
    /// <summary>
    /// 0 while the edit panel is closed, 1 while it is open; the edit button toggles between the
    /// two.
    /// </summary>
    private int editValue;

    Vector3[] pos_listarr;

    int timestart;

    float prefab_x;
    float prefab_y;

    private bool live_bool;
    private bool set_wallpaper;

    int ik;
    bool engrave_sound_t = true;
    /// <summary>
    /// Starts true, so the tutorial sound loop in Update can run as soon as the scene opens if the
    /// tutorial has not been completed.
    /// </summary>
    bool isTutorial = true;
    /// <summary>
    /// Toggled by Label_hide and Label_show to blink the "touch to draw" texture until the first
    /// drawing touch.
    /// </summary>
    bool isLabel = true;
    bool finger_move = true;

    float content_x;
    float content_y;

    public GUIStyle horizontalSliderThumb;
    public GUIStyle verticalSliderThumb;
    private int soundStatus;

    private int vibStatus;

    AudioClip s_engrave;

    bool engrave_sound;

    bool isEngrave;
    bool once;
        /// <summary>
        /// Right and bottom edges of the redraw button, copied when the edit panel opens; while
        /// both stay 0, the redraw exclusion in Update can never match because tm_x would have to
        /// be below 0.
        /// </summary>
        float redraw_value_y;
    float redraw_value_x;
    /// <summary>
    /// Left and bottom edges of the slider exclusion zone. While both are 0, the test needs tm_y
    /// below 0, which never happens, so nothing is excluded before the panel first opens.
    /// </summary>
    float slider_x;
    float slider_y;

    Vector3[] tutorial_array;

    private Rect minus_rect;
    private Rect plus_rect;

    GameObject cube1;
    GameObject cube2;
    GameObject cube3;
    GameObject cube4;
    GameObject cube5;

    GameObject finger_plane;

    /// <summary>
    /// Working copies of the cube positions; MoveTowards steps these and the result is written back
    /// to each transform every frame.
    /// </summary>
    Vector3 cube1_temp;
    Vector3 cube2_temp;
    Vector3 cube3_temp;
    Vector3 cube4_temp;
    Vector3 cube5_temp;
    Vector3 finger_plane_temp;

    /// <summary>
    /// Exactly one of these flags is true while a tutorial segment is animating; the line
    /// coroutines hand over from one to the next.
    /// </summary>
    bool first_line = false;
    bool second_line = false;
    bool third_line = false;

    /// <summary>
    /// World units per second, applied to each axis separately by MoveTowards.
    /// </summary>
    float speed = 20f;

    private Rect tutorial_label_rect;
    Rect finger_rect;

    private Rect touch_to_draw_rect;

    /// <summary>
    /// Set on the first drawing touch and never cleared, so the sound-stop check and the label
    /// hiding in OnGUI apply only after the user has drawn once.
    /// </summary>
    bool touchDown = false;

    Font labelFont;
    void Start()
    {


        ResourceManager.EngraveResources();
        s_engrave = Resources.Load<AudioClip>("Sounds/string_burn_soundN");

        // The font must be loaded before CheckResolution, which assigns it to custom style 49.
        labelFont = Resources.Load("Fonts/engrave_font") as Font;
        CheckResolution();

        // Each rectangle maps a position and a texture size from a 480×800 reference layout to the
        // current screen; for example, at 960 pixels wide the slider's x is 960 * 425 / 480 = 850.
        sliderRect = new Rect(Screen.width * 425f / 480f, Screen.height * 190f / 800f, Screen.width * ResourceManager.slider_v.width / 480f, Screen.height * ResourceManager.slider_v.height / 800f);
        editRect = new Rect(Screen.width * 400f / 480f, Screen.height * 60f / 800f, Screen.width * ResourceManager.editUN.width / 480f, Screen.height * ResourceManager.editS.height / 800f);

        redrawRect = new Rect(Screen.width * 310f / 480f, Screen.height * 62f / 800f, Screen.width * ResourceManager.redrawUN.width / 480f, Screen.height * ResourceManager.redrawUN.height / 800f);
        plus_rect = new Rect(Screen.width * 430f / 480f, Screen.height * 151f / 800f, Screen.width * ResourceManager.plus.width / 480f, Screen.height * ResourceManager.plus.height / 800f);
        minus_rect = new Rect(Screen.width * 430f / 480f, Screen.height * 675f / 800f, Screen.width * ResourceManager.minus.width / 480f, Screen.height * ResourceManager.minus.height / 800f);
        finger_rect = new Rect(Screen.width * 90f / 480f, Screen.height * 600f / 800f, Screen.width * ResourceManager.finger.width / 480f, Screen.height * ResourceManager.finger.height / 800f);
        skip_rect = new Rect(Screen.width * 360f / 480f, Screen.height * 660f / 800f, Screen.width * ResourceManager.skip_button.width / 480f, Screen.height * ResourceManager.skip_button.height / 800f);
        cube_prefab = Resources.Load("lighterPrefab/prefab") as GameObject;


        touch_to_draw_rect = new Rect(Screen.width * 135f / 480f, Screen.height * 690f / 800f, Screen.width * ResourceManager.touch_to_draw.width / 480f, Screen.height * ResourceManager.touch_to_draw.height / 800f);

        tutorial_label_rect = new Rect(Screen.width * 170f / 480f, Screen.height * 70f / 800f, Screen.width * ResourceManager.tutorial.width / 480f, Screen.height * ResourceManager.tutorial.height / 800f);

        // Full screen height means no part of the screen is excluded from drawing by its vertical
        // position alone.
        boundHeight = (Screen.height * 1);
        // The tutorial cubes are placed end to end: cube1 starts at the finger's x, and each of
        // the other cubes sits where the previous segment ends, so the three moves trace a
        // connected path.
        cube1 = Instantiate(Resources.Load("Engrave/engrave_prefabs/cube1_prefab") as GameObject, new Vector3(300.59f, 864f, -379f), Quaternion.Euler(0, 0, 0)) as GameObject;
        cube2 = Instantiate(Resources.Load("Engrave/engrave_prefabs/cube2_prefab") as GameObject, new Vector3(262f, 864f, -379.4f), Quaternion.Euler(0, 0, 0)) as GameObject;

        cube3 = Instantiate(Resources.Load("Engrave/engrave_prefabs/cube3_prefab") as GameObject, new Vector3(287.1f, 864f, -352.30f), Quaternion.Euler(0, 0, 0)) as GameObject;
        cube4 = Instantiate(Resources.Load("Engrave/engrave_prefabs/cube4_prefab") as GameObject, new Vector3(278.1f, 864f, -390.7f), Quaternion.Euler(0, 0, 0)) as GameObject;
        cube1_temp = cube1.transform.position;
        cube2_temp = cube2.transform.position;
        cube3_temp = cube3.transform.position;
        cube4_temp = cube4.transform.position;
        // The finger pointer exists only while the tutorial has not been completed; the Update
        // tutorial code moves it, so it relies on this object.
        if (!ToolWindow.to_engrave1)
        {
            finger_plane = Instantiate(Resources.Load("Engrave/engrave_prefabs/finger_prefab") as GameObject, new Vector3(300.59f, 871f, -371.1f), Quaternion.Euler(0, 50, 0)) as GameObject;
            finger_plane_temp = finger_plane.transform.position;
        }
        
        // Each setting keeps its default of 0, which means off, when the key has never been saved;
        // only the value 1 turns sound or vibration on.
        if (PlayerPrefs.HasKey("Sound"))
            soundStatus = PlayerPrefs.GetInt("Sound");
        if (PlayerPrefs.HasKey("Vibration"))
            vibStatus = PlayerPrefs.GetInt("Vibration");

        if (ToolWindow.to_engrave)
        {
            // The tutorial animation begins 0.2 s later, when tutorial_start raises first_line.
            StartCoroutine("tutorial_start");
        }
    }
    IEnumerator tutorial_start()
    {
        yield return new WaitForSeconds(0.2f);
        first_line = true;
        StopCoroutine("tutorial_start");
    }
    /// <summary>
    /// Picks the slider's value range and thumb size by screen-width band; for example, a
    /// 720-pixel-wide screen falls in the 700–1079 band and gets a range of 2 to 4.5 with a 50×45
    /// thumb. Because the skin is edited in place, the new values stay on the skin afterwards.
    /// </summary>
    void CheckResolution()
    {
        if (Screen.width < 400)
        {
            startValue = 2;
            endValue = 4;
            ToolSkin.verticalSliderThumb.fixedWidth = 23;
            ToolSkin.verticalSliderThumb.fixedHeight = 20;
            ToolSkin.verticalSliderThumb.overflow.left = 0;
            ToolSkin.verticalSliderThumb.overflow.right = 0;
            ToolSkin.verticalSliderThumb.overflow.top = 0;
            ToolSkin.verticalSliderThumb.overflow.bottom = 2;
            ToolSkin.customStyles[49].font = labelFont;
        }
        else if (Screen.width >= 400 && Screen.width < 500)
        {
            startValue = 2;
            endValue = 5;
            ToolSkin.verticalSliderThumb.fixedWidth = 35;
            ToolSkin.verticalSliderThumb.fixedHeight = 35;
            ToolSkin.verticalSliderThumb.overflow.left = 0;
            ToolSkin.verticalSliderThumb.overflow.right = 0;
            ToolSkin.verticalSliderThumb.overflow.top = 3;
            ToolSkin.verticalSliderThumb.overflow.bottom = 0;
            ToolSkin.customStyles[49].font = labelFont;
        }
        else if (Screen.width >= 500 && Screen.width < 700)
        {
            startValue = 2;
            endValue = 5;
            ToolSkin.verticalSliderThumb.fixedWidth = 40;
            ToolSkin.verticalSliderThumb.fixedHeight = 40;
            ToolSkin.customStyles[49].font = labelFont;
        }
        else if (Screen.width >= 700 && Screen.width < 1080)
        {
            startValue = 2;
            endValue = 4.5f;
            ToolSkin.verticalSliderThumb.fixedWidth = 50;
            ToolSkin.verticalSliderThumb.fixedHeight = 45;
            ToolSkin.verticalSliderThumb.overflow.left = 0;
            ToolSkin.verticalSliderThumb.overflow.right = 0;
            ToolSkin.verticalSliderThumb.overflow.top = 0;
            ToolSkin.verticalSliderThumb.overflow.bottom = 2;
            ToolSkin.customStyles[49].font = labelFont;
        }
        else if (Screen.width >= 1080)
        {
            startValue = 2;
            endValue = 6;
            ToolSkin.verticalSliderThumb.fixedWidth = 70;
            ToolSkin.verticalSliderThumb.fixedHeight = 70;
            ToolSkin.verticalSliderThumb.overflow.left = 0;
            ToolSkin.verticalSliderThumb.overflow.right = 13;
            ToolSkin.verticalSliderThumb.overflow.top = 0;
            ToolSkin.verticalSliderThumb.overflow.bottom = 2;
            ToolSkin.customStyles[49].font = labelFont;
        }
        else
        {
            startValue = 2;
            endValue = 6;
            ToolSkin.verticalSliderThumb.fixedWidth = 70;
            ToolSkin.verticalSliderThumb.fixedHeight = 70;
            ToolSkin.verticalSliderThumb.overflow.left = 0;
            ToolSkin.verticalSliderThumb.overflow.right = 13;
            ToolSkin.verticalSliderThumb.overflow.top = 0;
            ToolSkin.verticalSliderThumb.overflow.bottom = 2;
            ToolSkin.customStyles[49].font = labelFont;
        }
    }
    IEnumerator exit()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("ToolWindow");
        StopCoroutine("exit");
    }
    void Update()
    {
        var tm_x = Input.mousePosition.x;
        // Input.mousePosition counts y from the bottom and GUI rectangles count from the top, so y
        // is flipped; on an 800-pixel-high screen a pointer at y 700 becomes 100.
        var tm_y = Screen.height - Input.mousePosition.y;

        if (tm_x > Screen.width * 0f && tm_x < Screen.width && tm_y > Screen.height*0f && tm_y < boundHeight)
        {
            // Touches right of the edit button's left edge and above its bottom edge fall on the
            // top-right controls, so they never draw.
            if (tm_x > editRect.x && tm_x < Screen.width && tm_y > Screen.height * 0f && tm_y < (editRect.y+editRect.height))
                return;
            if (tm_x > redrawRect.x && tm_x < redraw_value_x && tm_y > Screen.height * 0f && tm_y < redraw_value_y)
                return;
            // Once the panel is open, slider_x is 85% of the width and slider_y is past the bottom
            // of the screen, so on a 480-wide screen every touch right of x 408 is ignored.
            if (tm_x > slider_x && tm_x < Screen.width && tm_y > Screen.height * 0f && tm_y < slider_y)
                return;

            if (ToolWindow.to_engrave1)
            {
                // Button 0 also reports the primary touch on handhelds, so holding a finger spawns
                // one piece per frame.
                if (Input.GetMouseButton(0))
                {
                    touchDown = true;
                    // Starts the sound loop only once per stroke; isEngrave is cleared when the
                    // last piece expires.
                    if (!isEngrave)
                    {
                        engrave_sound = true;
                        isEngrave = true;
                    }

                    pos = Input.mousePosition;
                    // Sets the depth at which ScreenToWorldPoint places the point, so pieces
                    // appear 45 units in front of the main camera.
                    pos.z = 45f;
                    pos = Camera.main.ScreenToWorldPoint(pos);

                    cube_prefab1 = Instantiate(cube_prefab, pos, Quaternion.identity) as GameObject;

                    // cube_prefab1 holds only the newest piece, so it reads as null 6 s after the
                    // last spawn, which is what the stop check below waits for.
                    Destroy(cube_prefab1, 6f);
                }
            }


        }
        // Plays the clip at most once per 0.8 s: the flag is cleared here and EngraveSoundPlay
        // raises it again, and PlayOneShot is skipped while the clip is still playing.
        if (soundStatus == 1)
        {
            if (engrave_sound)
            {
                if (!audio.isPlaying)
                {
                    audio.PlayOneShot(s_engrave);
                }
                engrave_sound = false;
                StartCoroutine("EngraveSoundPlay");
            }
            
            
        }
         
            
        // Stops the drawing sound once the newest piece has been destroyed; touchDown keeps this
        // from firing during the tutorial, where no touch has occurred yet.
        if(cube_prefab1 == null && touchDown)
        {
            StopCoroutine("EngraveSoundPlay");
            engrave_sound = false;
            isEngrave = false;
            audio.Stop();
        }
            
        if (soundStatus == 1)
        {
            if (isTutorial)
            {
                // The same 0.8 s sound loop as drawing, but driven by EngraveSoundPlay_t and
                // limited to the tutorial, before to_engrave1 is set.
                if (engrave_sound_t && !ToolWindow.to_engrave1)
                {
                    if (!audio.isPlaying)
                    {
                        audio.PlayOneShot(s_engrave);
                    }
                    engrave_sound_t = false;
                    StartCoroutine("EngraveSoundPlay_t");
                }
                
            }
        }

        //tutorial
        if (first_line)
        {
            // Steps each axis toward cube2's start at speed per second. In 1.77 s an axis moves at
            // most 20 * 1.77 = 35.4 units, while x has 38.59 to cover, so x ends near 265.2.
            cube1_temp.x = Mathf.MoveTowards(cube1_temp.x, 262f, speed * Time.deltaTime);
            cube1_temp.y = Mathf.MoveTowards(cube1_temp.y, 864f, speed * Time.deltaTime);
            cube1_temp.z = Mathf.MoveTowards(cube1_temp.z, -379.4f, speed * Time.deltaTime);
            // The finger follows the same target 7 units higher in y, so it appears to draw the
            // line.
            finger_plane_temp.x = Mathf.MoveTowards(finger_plane_temp.x, 262f, speed * Time.deltaTime);
            finger_plane_temp.y = Mathf.MoveTowards(finger_plane_temp.y, 871f, speed * Time.deltaTime);
            finger_plane_temp.z = Mathf.MoveTowards(finger_plane_temp.z, -371.1f, speed * Time.deltaTime);
            cube1.transform.position = cube1_temp;
            finger_plane.transform.position = finger_plane_temp;
            // Spawns a piece every frame at the moving cube, leaving a trail that lasts 8 s.
            cube_prefab1 = Instantiate(cube_prefab, cube1.transform.position, Quaternion.identity) as GameObject;
            Destroy(cube_prefab1, 8f);
            // Called every frame while the segment runs, so several line_1 coroutines are queued;
            // the first one to finish stops the rest by name.
            StartCoroutine("line_1");
        }
        if (second_line)
        {
            // Per-axis steps toward cube3's start: x moves 25.1 and z moves 27.1, so both finish
            // within about 1.36 s of the 1.4 s segment.
            cube2_temp.x = Mathf.MoveTowards(cube2_temp.x, 287.1f, speed * Time.deltaTime);
            cube2_temp.y = Mathf.MoveTowards(cube2_temp.y, 864f, speed * Time.deltaTime);
            cube2_temp.z = Mathf.MoveTowards(cube2_temp.z, -352.30f, speed * Time.deltaTime);
            finger_plane_temp.x = Mathf.MoveTowards(finger_plane_temp.x, 287.1f, speed * Time.deltaTime);
            finger_plane_temp.y = Mathf.MoveTowards(finger_plane_temp.y, 871f, speed * Time.deltaTime);
            finger_plane_temp.z = Mathf.MoveTowards(finger_plane_temp.z, -352.30f, speed * Time.deltaTime);
            cube2.transform.position = cube2_temp;
            finger_plane.transform.position = finger_plane_temp;
            cube_prefab1 = Instantiate(cube_prefab, cube2.transform.position, Quaternion.identity) as GameObject;
            Destroy(cube_prefab1, 8f);
            StartCoroutine("line_2");
        }
        if (third_line)
        {
            // Toward cube4's position: z moves 38.4, which takes about 1.92 s at 20 per second,
            // just inside the 1.95 s segment.
            cube3_temp.x = Mathf.MoveTowards(cube3_temp.x, 278.1f, speed * Time.deltaTime);
            cube3_temp.y = Mathf.MoveTowards(cube3_temp.y, 864f, speed * Time.deltaTime);
            cube3_temp.z = Mathf.MoveTowards(cube3_temp.z, -390.7f, speed * Time.deltaTime);
            finger_plane_temp.x = Mathf.MoveTowards(finger_plane_temp.x, 278.1f, speed * Time.deltaTime);
            finger_plane_temp.y = Mathf.MoveTowards(finger_plane_temp.y, 871f, speed * Time.deltaTime);
            finger_plane_temp.z = Mathf.MoveTowards(finger_plane_temp.z, -390.7f, speed * Time.deltaTime);
            cube3.transform.position = cube3_temp;
            finger_plane.transform.position = finger_plane_temp;
            cube_prefab1 = Instantiate(cube_prefab, cube3.transform.position, Quaternion.identity) as GameObject;
            Destroy(cube_prefab1, 8f);
            StartCoroutine("line_3");
        }
    }
    IEnumerator line_1()
    {
        yield return new WaitForSeconds(1.77f);
        first_line = false;
        second_line = true;
        // StopCoroutine with a name stops every coroutine of that name on this behaviour, ending
        // the duplicates that Update started later, so the flags flip only once.
        StopCoroutine("line_1");
    }
    IEnumerator line_2()
    {
        yield return new WaitForSeconds(1.4f);
        second_line = false;
        third_line = true;
        StopCoroutine("line_2");
    }
    IEnumerator line_3()
    {
        yield return new WaitForSeconds(1.95f);
        third_line = false;
        Destroy(finger_plane);
        // tutorial_stop waits 8 s, the same lifetime as the trail pieces, before it clears the
        // tutorial and enables free drawing.
        StartCoroutine("tutorial_stop");
        StopCoroutine("line_3");
    }
    IEnumerator tutorial_stop()
    {
        
        yield return new WaitForSeconds(8f);
        StopCoroutine("EngraveSoundPlay_t");
        audio.Stop();
        isTutorial = false;
        skip_button_bool = true;
        engrave_sound_t = false;
        Destroy(cube1);
        Destroy(cube2);
        Destroy(cube3);
        Destroy(cube4);
        // From here on, Update's free-drawing branch is active and the Start of a reloaded scene
        // skips the finger.
        ToolWindow.to_engrave1 = true;
        StopCoroutine("tutorial_stop");
    }
    IEnumerator EngraveSoundPlay()
    {
        // Sets the interval between repeats of the drawing sound; Update clears the flag each time
        // it plays the clip.
        yield return new WaitForSeconds(0.8f);
        engrave_sound = true;
        StopCoroutine("EngraveSoundPlay");
    }
    IEnumerator EngraveSoundPlay_t()
    {
        yield return new WaitForSeconds(0.8f);
        engrave_sound_t = true;
        StopCoroutine("EngraveSoundPlay_t");
    }
    /// <summary>
    /// Shows the label for 0.5 s and hides it for 0.5 s. OnGUI starts this coroutine on each pass,
    /// and the stop by name keeps only one cycle running.
    /// </summary>
    IEnumerator Label_hide()
    {
        yield return new WaitForSeconds(0.5f);
        isLabel = false;
        StartCoroutine("Label_show");
        StopCoroutine("Label_hide");
    }
    IEnumerator Label_show()
    {
        yield return new WaitForSeconds(0.5f);
        isLabel = true;
        StopCoroutine("Label_show");
    }
    void OnGUI()
    {
        // Set on every GUI pass so that only one touch acts as the pointer.
        Input.multiTouchEnabled = false;
        GUI.enabled = true;

        GUI.skin = ToolSkin;
        if (!skip_button_bool && !ToolWindow.to_engrave1)
        {
            
            if (GUI.Button(skip_rect, string.Empty, ToolSkin.customStyles[51]))
            {
                if (soundStatus == 1)
                    audio.PlayOneShot(ResourceManager.s_tap);

                if (vibStatus == 1)
                    Handheld.Vibrate();


                // Skipping does the same teardown as tutorial_stop at once, and also stops the
                // queued segment coroutines so none of them can restart an animation.
                skip_button_bool = true;
                audio.Stop();
                isTutorial = false;
                engrave_sound_t = false;
                first_line = false;
                second_line = false;
                third_line = false;
                ToolWindow.to_engrave1 = true;
                Destroy(finger_plane);
                Destroy(cube1);
                Destroy(cube2);
                Destroy(cube3);
                Destroy(cube4);
                Destroy(cube_prefab1);
                
                isTutorial = false;
                StopCoroutine("line_1");
                StopCoroutine("line_2");
                StopCoroutine("line_3");
                StopCoroutine("tutorial_start");
                StopCoroutine("tutorial_stop");
                StopCoroutine("EngraveSoundPlay_t");
                // Destroys every object carrying the "engrave" tag, which removes pieces that
                // cube_prefab1 no longer references.
                GameObject[] tutorial_prefabs = GameObject.FindGameObjectsWithTag("engrave");
                for (int i = 0; i < tutorial_prefabs.Length; i++)
                {
                    Destroy(tutorial_prefabs[i]);
                }
            }
        }
        if (isTutorial && ToolWindow.to_engrave)
        {
            GUI.DrawTexture(tutorial_label_rect, ResourceManager.tutorial);
        }
        else
            GUI.enabled = true;

        if (GUI.enabled)
        {
            if (ToolWindow.to_engrave)
            {
                if (isLabel)
                {
                    GUI.DrawTexture(touch_to_draw_rect, ResourceManager.touch_to_draw);
                    StartCoroutine("Label_hide");
                }
                // Once the user has drawn, the blinking label is hidden for good by stopping both
                // of its coroutines.
                if (touchDown)
                {
                    isLabel = false;
                    StopCoroutine("Label_hide");
                    StopCoroutine("Label_show");
                }
            }
        }
        if (showButtons)
        {
            if (GUI.Button(editRect, string.Empty, ToolSkin.customStyles[7]))
            {
                if (soundStatus == 1)
                    audio.PlayOneShot(ResourceManager.s_tap);

                if (vibStatus == 1)
                    Handheld.Vibrate();

                // Each of these three calls has an empty body.
                wait_timer_counter();
                broadcast_counter();
                navigation_Counter();


                if (editValue == 0)
                {
                    editValue = 1;
                    // Records the redraw button's far edges so Update ignores touches on the
                    // button while the panel is open.
                    redraw_value_x = redrawRect.x + redrawRect.width;
                    redraw_value_y = redrawRect.y + redrawRect.height;

                    slider_x = Screen.width * 0.85f;
                    slider_y = Screen.height*0.3f+Screen.height * 1f;

                    boundHeight = (Screen.height * 1);
                    sliderShow = true;
                }
                else if (editValue == 1)
                {
                    editValue = 0;

                    // Moves the slider exclusion to the right screen edge, which tm_x never
                    // exceeds, so it stops excluding. The redraw exclusion keeps its values.
                    slider_x = Screen.width * 1f;
                    slider_y = Screen.height * 1f;

                    boundHeight = (Screen.height * 1);
                }
            }
            if (editValue == 1)
            {
                // The minus and plus images are drawn only as textures and do not respond to
                // touches.
                GUI.DrawTexture(minus_rect, ResourceManager.minus);
                GUI.DrawTexture(plus_rect, ResourceManager.plus);

                if (GUI.Button(redrawRect, string.Empty, ToolSkin.customStyles[9]))
                {
                    if (soundStatus == 1)
                        audio.PlayOneShot(ResourceManager.s_tap);

                    if (vibStatus == 1)
                        Handheld.Vibrate();

                    wait_timer_counter();
                    broadcast_counter();
                    navigation_Counter();
                    sliderShow = false;
                    // Marks the tutorial as done before reloading, so the new Engrave scene starts
                    // in free-drawing mode with no finger and no tutorial; the reload also clears
                    // the drawing.
                    ToolWindow.to_engrave = false;
                    ToolWindow.to_engrave1 = true;
                    StopCoroutine("EngraveSoundPlay");
                    StopCoroutine("EngraveSoundPlay_t");
                    isTutorial = false;
                    engrave_sound = false;
                    engrave_sound_t = false;
                    audio.Stop();
                    Application.LoadLevel("Engrave");
                }
            }

            if (sliderShow && editValue == 1)
            {
                E_Index = 21;

                // VerticalSlider puts its first bound at the top, so dragging up moves the value
                // toward endValue and dragging down moves it toward startValue.
                hSliderValue = GUI.VerticalSlider(sliderRect, hSliderValue, endValue, startValue);
            }
            else
            {
                E_Index = 8;
            }

        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Clears lighter1.lighter_value_bool and to_engrave1 before returning to ToolWindow,
            // so entering this screen again creates the finger again.
            lighter1.lighter_value_bool = false;
            engrave_sound_t = false;
            ToolWindow.to_engrave1 = false;
            skip_button_bool = true;
            Application.LoadLevel("ToolWindow");
        }
        // Restores the default skin before the timer GUI call, so ToolSkin affects only this
        // screen's controls.
        GUI.skin = null;
        show_wait_timer_gui();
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
    void wait_timer_counter()
    {
    }
    void show_wait_timer_gui()
    {
    }
    void OnDestroy()
    {
        // Only the newest piece is referenced here; earlier pieces are removed by their timed
        // Destroy calls.
        Destroy(cube_prefab1);
    }
}
