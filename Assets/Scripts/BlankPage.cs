/*
 * Shows a full-screen splash texture, then quits once Update has counted ten frames.
 */
using UnityEngine;
using System.Collections;

public class BlankPage : MonoBehaviour
{
	
	//BlankPage
	public Texture Splash;
	private Rect splash;	
	
	
	private int counter=0;
	private float frames;
	private float framePers=1;
	private float index;

	int counter1=0;
	// Use this for initialization
	void Start ()
	{
	 splash=new Rect(0,0,Screen.width, Screen.height);
		
	 StartCoroutine("wait");	
	}
	
	IEnumerator wait() {
	    yield return new WaitForSeconds (3);
	}
	
	
	// Update is called once per frame
	
	
	
	void Update ()
	{
		frames = Time.time / framePers;
    	index = frames % 3;
	
	counter++;
	}
	
	void OnGUI ()
	{
	GUI.DrawTexture (splash,Splash);
	// Counter rises only in Update, so extra OnGUI calls within a frame do not hasten the quit.
	if(counter<10)
		
		return;
	
	 else{
		 
		 Application.Quit();
		 
	 }
	
	
	
	}
	/// <summary>
	/// Frees unused assets and forces a garbage collection when the object is destroyed.
	/// </summary>
	void OnDestroy()
	{
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
	}
}
