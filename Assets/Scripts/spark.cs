using UnityEngine;

public class spark : MonoBehaviour {
	public static bool spark_bool;

	// Update is called once per frame
	void Update () {
		if(spark_bool){
			particleEmitter.Emit();
			// Cleared here, so only the first spark instance to update emits.
			spark_bool = false;
		}
	}
}
