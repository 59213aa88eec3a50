/*
 * Drives the flame particle effect from shared static flags. Each frame it polls blow pitch
 * detection while ToolWindow.blow_index is 0 and the main camera's audio is not playing. It starts
 * emission when flame_bool is set and flame_int is 1, and clears the particles when flame_bool is
 * false. A coroutine puts the flame out after 180 seconds, and OnGUI tints it from the ToolWindow
 * hue value.
 */
using UnityEngine;
using System.Collections;

public class flame : MonoBehaviour {
	/// <summary>
	/// Emission can start only while this is 1, and blow, blow2 and the timeout all set it to 0.
	/// </summary>
	public static int flame_int =1;
	public static bool flame_bool;
	GameObject staticFlame;
	GameObject staticFlameUse;
	GameObject upper_plane;
	GameObject clone;
	bool isShow;

	public Material flame_mat;
	private Color m_color;

	public static float hue_value;

	public static ParticleEmitter elipsoid_value;
	public static ParticleAnimator animator;
	public static ParticleRenderer render;

	public static GameObject final_flame;

	private ParticleRenderer flame_renderer;

	private blow bl;
	private AudioSource my_audio;

	void Start () {
		bl = GetComponent <blow> ();
		final_flame = GameObject.Find ("final_FLAME");

		flame_renderer = transform.GetComponent<ParticleRenderer>();

		animator = GetComponent <ParticleAnimator> ();
		elipsoid_value = GetComponent <ParticleEmitter>();
		flame_renderer.enabled = false;
		m_color = new Color(1,1,1,1);

		my_audio = Camera.main.GetComponent<AudioSource> ();
	}

	void Update () {

		if( ToolWindow.blow_index == 0 ){
			if(!my_audio.isPlaying){
				bl.startRec();
			}
		}

		// The emit check keeps the timer from restarting every frame, and stopping before starting
		// leaves only one timeout running.
		if( flame_bool && flame_int == 1 && !final_flame.particleEmitter.emit ){
				flame_renderer.enabled = true; 
                final_flame.particleEmitter.emit = true;
                StopCoroutine("automatically_off");
                StartCoroutine("automatically_off");
        }

        if (flame_bool == false) {
            final_flame.particleEmitter.emit = false;
			flame_renderer.enabled = false;
			if(ToolWindow.blow_index==0){
				ToolWindow.blowButton = false;
			}
            final_flame.particleEmitter.ClearParticles(); 
            StopCoroutine("automatically_off");
        }
	}

	IEnumerator automatically_off() { 
        yield return new WaitForSeconds(180f);
        	flame_int =0;
			flame_bool = false;
			ToolWindow.blowButton = false;
			final_flame.particleEmitter.emit = false;
            final_flame.particleEmitter.ClearParticles();
            StopCoroutine("automatically_off");
    }




	void OnGUI(){
		if (ToolWindow.sliderCount == 2) {
			m_color = new Color (1, 1, 1, 1);

			// Hues above 210 up to 280 leave the tint unchanged, while values of 4 or less apply
			// plain white.
			if (((ToolWindow.FColorValue <= 210 || ToolWindow.FColorValue > 280))) {
				hue_value = ToolWindow.FColorValue;
				if (ToolWindow.FColorValue > 4)
					m_color = HueToColor (m_color, hue_value);
				final_flame.renderer.material.SetColor ("_TintColor", m_color);
			}
		}
	}


	//convert the hue to color
	public Color HueToColor(Color a, float hue){
		return HSBColor.FromColor (a, hue).ToColor ();
	}
}
