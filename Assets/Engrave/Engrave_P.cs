using UnityEngine;

public class Engrave_P : MonoBehaviour {
    float hvalue;
	// Use this for initialization
	void Start () {
        // Copied once, so later hSliderValue changes never reach Update.
        hvalue = Engrave1.hSliderValue;
	}
	
	// Update is called once per frame
	void Update () {
        particleSystem.startSize = hvalue;
	}
}
