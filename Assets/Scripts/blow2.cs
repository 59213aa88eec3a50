using System.Linq;
using Microsoft.Win32;
using UnityEngine;

public class blow2 : MonoBehaviour {

	private float volume = 0.0f;
	private bool inRecord;
	
	public void startMic(){
		// Recording starts only once; later calls just sample the muted clip already playing.
		if(audio.isPlaying == false){
			inRecord = true;
			recordSound();
		}else{
			inRecord = false;
		}

		volume = analyzeSound();
		
		// Crossing the threshold puts out the flame and zeroes the reading shown by the label.
		if(volume > 0.038f){//阀值
			flame.flame_bool =false;
			flame.flame_int = 0;
			volume = 0;
		}
	}
	
	void recordSound(){
		audio.loop = true; // Set the AudioClip to loop
		audio.mute = true; // Mute the sound, we don't want the player to hear it
		audio.clip=Microphone.Start(string.Empty,true,1,41000);		
      	while (!(Microphone.GetPosition(string.Empty) > 0)){}//用以检测音频获取是否完成。功能不能省略
      	 // Wait until the recording has started
       	audio.Play();       
	}
	
	
	float analyzeSound(){
		float[] spectrum = new float[256];		
		float correcVoldegree =0;
       	/******统计计算*******/
		audio.GetSpectrumData(spectrum,0,FFTWindow.Rectangular);
		
		for(int k=0; k < 256; k++){
			// analyzing volume from the Spectrum data
			correcVoldegree+=Mathf.Abs(spectrum[k]);
		}		
		spectrum=null;		
		// Mean over the 256 bins, so the bins must sum above 9.728 (0.038 × 256) to cross the
		// threshold.
		return correcVoldegree/256;
		
	}
	/*******
	 * Shows how much likely volume received from mic
	*******/
	void  OnGUI  (){
		GUI.Label(new Rect(0,0,100,100), "" + volume +  "   " + inRecord);
	}

}
