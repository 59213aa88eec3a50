/*
 * Estimates the dominant pitch of a muted, looping microphone clip; startRec clears the static
 * flame flags and calls getFullAds when that pitch exceeds 750.
 */
using Microsoft.Win32;
using UnityEngine;


[RequireComponent (typeof (AudioSource))]
public class blow : MonoBehaviour
{
	public float frequency;
	public int samplerate = 11024;
	bool draw;
	float max;
	JalvonixAdsENGINE jalvonixAdsObj;


	void Start()
	{	
		jalvonixAdsObj = GameObject.Find ("Camera").GetComponent<JalvonixAdsENGINE> ();
		audio.clip=Microphone.Start(null,true,1,samplerate);
		audio.loop = true;
		audio.mute = true;
		// Spins until the microphone has written samples, so playback starts on recorded audio.
		while (!(Microphone.GetPosition(null) > 0)){}
		audio.Play();
	}
	
	public void startRec(){
		frequency = GetFundamentalFrequency();
		if(frequency>max){
			max=frequency;
		}
		if(frequency>750){
			draw = true;
			flame.flame_bool =false;
			flame.flame_int = 0;
			frequency =0;
			max=0;
			jalvonixAdsObj.getFullAds("101");
		}else{
			draw = false;
		}
	}
	
	float GetFundamentalFrequency()
	{
		float fundamentalFrequency = 0.0f;
		float[] data = new float[256];
		audio.GetSpectrumData(data,0,FFTWindow.Rectangular);

		float s = 0.0f;
		int i = 0; 
		// Skips bin 0; a bin must exceed 0.1 to count, so i stays 0 when none qualifies.
		for (int j = 1; j < 256; j++)
		{
			if (s < data[j] && data[j] > 0.1)
			{
				s = data[j];
				i = j;
			}
		}
		if (i != 0)
		{
			// Integer arithmetic: bin 10 gives 10*11024/512 = 215.
			fundamentalFrequency = i * samplerate / 512;
		}

		return fundamentalFrequency;
	}

}
