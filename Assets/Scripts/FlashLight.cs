/*
 * Runs a flashlight screen. A single on-screen button switches the Android camera torch through
 * Java calls. If no camera opens, the button instead lights the scene by enabling three lights and
 * swapping a black plane for a white one. Start finds the scene objects, sizes the buttons and
 * reads the sound and vibration settings, OnGUI handles taps and Escape, ToggleAndroidFlashlight
 * opens the camera on first use and then flips its flash mode, and OnDestroy releases the camera.
 * The static getflash flag, set in Start and cleared when the camera fails to open, picks which
 * mode OnGUI shows.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Holds a color as hue, saturation, brightness and alpha, each in 0..1, where hue is a fraction of
/// a full turn.
/// </summary>
public struct HSBColor
{
    public float h;
    public float s;
    public float b;
    public float a;
 
    public HSBColor(float h, float s, float b, float a)
    {
        this.h = h;
        this.s = s;
        this.b = b;
        this.a = a;
    }
 
    public HSBColor(float h, float s, float b)
    {
        this.h = h;
        this.s = s;
        this.b = b;
        this.a = 1f;
    }
 
    /// <summary>
    /// Takes the hue in degrees and scales it by 1/360, so 180 becomes 0.5. Saturation and
    /// brightness are set to 1, and only the alpha comes from color.
    /// </summary>
    public static HSBColor FromColor(Color color,float hue)
    {
        HSBColor ret = new HSBColor(0f, 0f, 0f, color.a);
 
        ret.h = hue;
        ret.h *= 0.0027777778f;
 
        ret.s = 1f;
 
        ret.b = 1f;
 
        return ret;
    }
 
    /// <summary>
    /// Picks one of six 60-degree hue sectors and ramps one channel between min and max inside it.
    /// For h=0.5, s=1, b=1, max is 1 and min is 0, and h becomes 180. The fourth branch then gives
    /// r=0, g=-(180-240)*1/60+0=1 and b=1, which is cyan.
    /// </summary>
    public static Color ToColor(HSBColor hsbColor)
    {
        float r = hsbColor.b;
        float g = hsbColor.b;
        float b = hsbColor.b;
        // With zero saturation, all three channels stay at the brightness value, which gives a
        // grey.
        if (hsbColor.s != 0)
        {
            float max = hsbColor.b;
            float dif = hsbColor.b * hsbColor.s;
            float min = hsbColor.b - dif;
 
            float h = hsbColor.h * 360f;
 
            if (h < 60f)
            {
                r = max;
                g = h * dif / 60f + min;
                b = min;
            }
            else if (h < 120f)
            {
                r = -(h - 120f) * dif / 60f + min;
                g = max;
                b = min;
            }
            else if (h < 180f)
            {
                r = min;
                g = max;
                b = (h - 120f) * dif / 60f + min;
            }
            else if (h < 240f)
            {
                r = min;
                g = -(h - 240f) * dif / 60f + min;
                b = max;
            }
            else if (h < 300f)
            {
                r = (h - 240f) * dif / 60f + min;
                g = min;
                b = max;
            }
            else if (h <= 360f)
            {
                r = max;
                g = min;
                b = -(h - 360f) * dif / 60 + min;
            }
            else
            {
                // Hues above 360 degrees give black.
                r = 0;
                g = 0;
                b = 0;
            }
        }
 
        // Clamping keeps each channel in 0..1 when brightness or saturation lie outside that
        // range.
        return new Color(Mathf.Clamp01(r), Mathf.Clamp01(g), Mathf.Clamp01(b), hsbColor.a);
    }
 
    public Color ToColor()
    {
        return ToColor(this);
    }
 
    public override string ToString()
    {
        return "H:" + h + " S:" + s + " B:" + b;
    }
 
    public static HSBColor Lerp(HSBColor a, HSBColor b, float t)
    {
        // LerpAngle goes the short way round, so 350 to 10 degrees at t=0.5 gives 360. The loops
        // leave 360 as is, and ToColor maps it to red.
        float angle = Mathf.LerpAngle(a.h * 360f, b.h * 360f, t);
        while (angle < 0f)
            angle += 360f;
        while (angle > 360f)
            angle -= 360f;
        return new HSBColor(
            angle / 360f,
            Mathf.Lerp(a.s, b.s, t),
            Mathf.Lerp(a.b, b.b, t),
            Mathf.Lerp(a.a, b.a, t)
       );
    }
}
 
public class FlashLight : MonoBehaviour
{
	
	public GUISkin ToolSkin;
	Rect f_lightRect;
	public static bool getflash = false;
	Rect f_BlueRect,f_GreenRect,f_GreyRect,f_WhiteRect;
	/// <summary>
	/// Indexes ToolSkin.customStyles for the button look: 11 when off, 14 when the screen light is
	/// on, and 12 when the torch is on.
	/// </summary>
	int index=11;
	int index2=12;
	int once=1;
	
	GameObject light1,light2,light3;
	/// <summary>
	/// True while the torch is off; each torch tap flips it.
	/// </summary>
	bool flashbool = true;
	
	int loopValue;
	int displaySeconds;
	GameObject blackPlane;
	GameObject whitePlane;
	
	int soundStatus;
	int vibStatus;
	
	
	
	AndroidJavaObject camera;
    AndroidJavaObject cameraParameters;
    
	
	void Start()
	{
		light1 = GameObject.Find("final_light");
		light2 = GameObject.Find("final_light1");
		light3 = GameObject.Find("final_light2");
		light1.light.enabled = false;
		light2.light.enabled = false;
		light3.light.enabled = false;
		// Torch mode is tried first, and ToggleAndroidFlashlight clears this flag if no camera
		// opens.
		FlashLight.getflash = true;
		whitePlane=GameObject.Find("Plane");
		blackPlane=GameObject.Find("Plane1");
		ResourceManager.FlashLightResources();
		// Positions and sizes are scaled from a 480 by 800 layout, so a 100-pixel-wide texture on
		// a 960-wide screen gets a 200-wide button.
		f_BlueRect = new Rect(Screen.width*90/480f,Screen.height * 245/800f,Screen.width*ResourceManager.f_blue.width/480f,Screen.height*ResourceManager.f_blue.height/800f);
		f_GreenRect = new Rect(Screen.width*90/480f,Screen.height * 245/800f,Screen.width*ResourceManager.f_green.width/480f,Screen.height*ResourceManager.f_green.height/800f);
		f_GreyRect = new Rect(Screen.width*90/480f,Screen.height * 245/800f,Screen.width*ResourceManager.f_grey.width/480f,Screen.height*ResourceManager.f_grey.height/800f);
		f_WhiteRect = new Rect(Screen.width*90/480f,Screen.height * 245/800f,Screen.width*ResourceManager.f_white.width/480f,Screen.height*ResourceManager.f_white.height/800f);
		blackPlane.renderer.enabled=true;
		whitePlane.renderer.enabled=false;
		
		
		// With no stored key the status stays 0, so taps play no sound and do not vibrate.
		if(PlayerPrefs.HasKey("Sound"))
		{
		  soundStatus =	PlayerPrefs.GetInt("Sound"); 
		}
		
		
		if(PlayerPrefs.HasKey("Vibration"))
		{
			vibStatus=PlayerPrefs.GetInt("Vibration");
		}
	}
	
	
	void Update()
	{
		
	}

	
	void OnGUI()
	{
		GUI.skin = ToolSkin;
		if(!(getflash))
		{
			if(GUI.Button(f_BlueRect,string.Empty,ToolSkin.customStyles[(index)]))
			{
				if(soundStatus==1)
				{
				audio.Stop();
				audio.PlayOneShot(ResourceManager.s_tap);
				}
				
				if(vibStatus==1)
				{
				Handheld.Vibrate();
				}
				
				// Both checks read the light state before the toggle below, so exactly one of them
				// runs per tap.
				if(!(light1.light.enabled))
				{
					index=14;
					blackPlane.renderer.enabled=false;
					whitePlane.renderer.enabled=true;
				}
				if((light1.light.enabled))
				{
					index=11;
					blackPlane.renderer.enabled=true;
					whitePlane.renderer.enabled=false;
				}
				
				
				light1.light.enabled=!(light1.light.enabled);
				light2.light.enabled=!(light2.light.enabled);
				light3.light.enabled=!(light3.light.enabled);
				
			}
			
		}
		else
		{
			if(GUI.Button(f_GreenRect,string.Empty,ToolSkin.customStyles[(index)]))
	        {	
				if(soundStatus==1)
				{
				audio.Stop();
				audio.PlayOneShot(ResourceManager.s_tap);
				}
				if(vibStatus==1)
				{
				Handheld.Vibrate();
				}
				
				flashbool =!(flashbool);
				// A tap that turns the torch on waits 0.1 s in onFlash before switching, while
				// turning it off switches at once.
				if(!(flashbool))
				{
				  	StartCoroutine("onFlash");
				  	index=12;
				}
				if(flashbool)
				{
				   ToggleAndroidFlashlight();
				   index=11;
				}
	        }
		
		}
			
			// Escape is checked on every OnGUI event and leaves for the ToolWindow scene.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				lighter1.lighter_value_bool=false;
				Application.LoadLevel("ToolWindow");
			}
			GUI.skin=null;
		
	
	}
	
	
	
	IEnumerator onFlash()
	{
		
		yield return new WaitForSeconds(0.1f);
		ToggleAndroidFlashlight();
		StopCoroutine("onFlash");
	}
	
	void OnDestroy()
    {
        // Release cached AndroidJavaObjects
		ReleaseAndroidJavaObjects();
		// Resets the torch state so the button shows as off.
		if(!(flashbool))
		{
			index=11;
			flashbool=true;
		}
        
    }
	
	void ToggleAndroidFlashlight()
    {
        // The first call opens camera 0 and turns the torch on, and later calls reuse that camera.
        if (camera == null)
        {
            AndroidJavaClass cameraClass = new AndroidJavaClass("android.hardware.Camera");           
            camera = cameraClass.CallStatic<AndroidJavaObject>("open", 0);
            if (camera != null)
            {
                cameraParameters = camera.Call<AndroidJavaObject>("getParameters");
                cameraParameters.Call("setFlashMode", "torch");
                camera.Call("setParameters", cameraParameters);
            }
			else
			{
				// From the next OnGUI on, the button uses screen lighting.
				FlashLight.getflash = false;
				
			}
        }
        else
        {
            cameraParameters = camera.Call<AndroidJavaObject>("getParameters");
           
            // Flips between torch and off by reading the current mode back from the camera.
            string flashMode = cameraParameters.Call<string>("getFlashMode");          
           
            if (flashMode != "torch")
            {
                cameraParameters.Call("setFlashMode", "torch");
            }
            else
            {
                cameraParameters.Call("setFlashMode", "off");
            }
            camera.Call("setParameters", cameraParameters);
        }
    }
	
	void ReleaseAndroidJavaObjects()
    {
        if (camera != null)
        {
            // Releasing frees the camera for other apps, and clearing the field makes the next
            // toggle reopen it.
            camera.Call("release");
            camera = null;
        }
    }
	
	
	
	
	
}
