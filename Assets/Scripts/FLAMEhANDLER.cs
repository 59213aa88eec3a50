/*
 * Drives a legacy particle flame from device tilt and touch. Each frame, Update sets the
 * animator's rotation from the accelerometer's x axis and eases the emitter's upward velocity
 * toward a target. It also keeps a hidden sphere at the touch point, and a horizontal swipe starts
 * flicker repeating every 0.2 s. Update's own clock cancels flicker two seconds after the last
 * swipe and clears the force.
 */
using UnityEngine;

[System.Serializable]
public class FLAMEhANDLER : MonoBehaviour
{
	 private ParticleAnimator animator;
	 private ParticleEmitter emitter;
	 private GameObject sphere;
	 /// <summary>
	 /// Tilt dead zone: readings between -0.1 and 0.1 count as level.
	 /// </summary>
	 private float minLimit = 0.1f;
	 private float currentTime;
	 private float t;
	 private int count;
	 public virtual void  Start (){
		animator = GetComponent<ParticleAnimator>();
		emitter = GetComponent<ParticleEmitter>();
		
		sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
		sphere.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
		sphere.transform.renderer.enabled = false;
		
		
	}
	
	 public virtual void  Update (){
		float x = Input.acceleration.x;
		
		// Tilt of 0.5 or more either way eases velocity y toward 8; a milder tilt only lowers it
		// to 6; level raises it toward 10, all at 10 units per second. Example: x = -0.3 gives a
		// rotation axis of (0,0,0.9).
		if(x < -minLimit){
			
			animator.localRotationAxis = new Vector3(0,0,-3*x);
			if(x <= -0.5f){
				if(emitter.localVelocity.y > 8){
						emitter.localVelocity = emitter.localVelocity - new Vector3(0,10*Time.deltaTime,0);
					}else if(emitter.localVelocity.y < 8){
						emitter.localVelocity = emitter.localVelocity + new Vector3(0,10*Time.deltaTime,0);
					}
			}else{
				if(emitter.localVelocity.y > 6){
					emitter.localVelocity = emitter.localVelocity - new Vector3(0,10*Time.deltaTime,0);
				}
			}
		}else if(x > minLimit){
			
			animator.localRotationAxis = new Vector3(0,0,-3*x);
			if(x >= 0.5f){
				if(emitter.localVelocity.y > 8){
						emitter.localVelocity = emitter.localVelocity - new Vector3(0,10*Time.deltaTime,0);
					}else if(emitter.localVelocity.y < 8){
						emitter.localVelocity = emitter.localVelocity + new Vector3(0,10*Time.deltaTime,0);
					}
			}else{
				if(emitter.localVelocity.y > 6){
					emitter.localVelocity = emitter.localVelocity - new Vector3(0,10*Time.deltaTime,0);
				}
			}
		}else{
			animator.localRotationAxis = Vector3.zero;
			
			if(emitter.localVelocity.y < 10){
				emitter.localVelocity = emitter.localVelocity + new Vector3(0,10*Time.deltaTime,0);
			}
			
		}
		Vector2 screenPos = new Vector2();
		if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				sphere.active = true;
			}
		}
		if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				
				// The swipe test uses touch movement scaled by frame time, so a reading over 0.1
				// counts as a swipe.
				Vector2 deltaPosition = Input.GetTouch(0).deltaPosition * Time.deltaTime;
						if(deltaPosition.x > 0.1f){
								// The deadline is set two seconds ahead, and count's parity picks
								// the first push. With count 0, flicker raises it to 1, so the
								// force is positive.
								t = currentTime + 2;
								count = 0;
								if(!IsInvoking("flicker")){
									InvokeRepeating("flicker",0,0.2f);
								}
						}else if(deltaPosition.x < -0.1f){
								t = currentTime + 2;
								count = 1;
								if(!IsInvoking("flicker")){
									InvokeRepeating("flicker",0,0.2f);
								}
						}else{
				// A depth of 10 places the sphere 10 units in front of the main camera.
				sphere.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y,10));
						}
				
			}
		}
		if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				sphere.active = false;
			}
		}
		
		// A zero t means no flicker is pending.
		if(t != 0){
			if(t < currentTime){
				t=0;
				CancelInvoke("flicker");
				animator.force = Vector3.zero;
			}
		}
		currentTime += Time.deltaTime;
		
	}
	
	 /// <summary>
	 /// Flips the force's sign on each call. The integer Random.Range gives a magnitude from 5 to
	 /// 8.
	 /// </summary>
	 public virtual void  flicker (){
		count++;
		if(count%2==0){
			animator.force = new Vector3(-Random.Range(5,9),0,0);
		}else{
			animator.force = new Vector3(Random.Range(5,9),0,0);
		}
	}
}
