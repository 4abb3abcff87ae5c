using UnityEngine;

public class MoveBus : MonoBehaviour {
	
	private float lastTouchTime;
	private float currentTouchTime;
	
	public float velocityVal;
	public  float torqueVal;
	public  float thresholdTime;
	
	/// <summary>
	/// Awake overwrites these public fields, so values set in the Inspector have no effect.
	/// </summary>
	void Awake() {
		velocityVal = 8f;
		torqueVal = 200;
		thresholdTime = 0.3f;
		
	}
	
	void Update(){
		moveFloppyAndroid();
	}
	
	//USE THIS FOR TESTING IN EDITOR ONLY
	void moveFloppy() {
		if (Input.GetMouseButtonDown(0)) {
			//start rotating the floppy disc
			startRotatingFloppyAndStopIt();
			
		} else if (Input.GetMouseButtonUp(0)){
			//stop rotating the floppy disc and push it along World 
			Vector3 worldVec = Camera.main.WorldToScreenPoint(transform.position);
			Vector3 touchVec = Input.mousePosition;
			
			Vector3 distanceVec = (touchVec - worldVec).normalized;
			stopRotatingFloppyAndMoveIt(distanceVec, velocityVal);
		}
	}
	
	//USE THIS ON TARGET DEVICE *ADROID*
	void moveFloppyAndroid() {
		foreach (Touch touch in Input.touches){
			Vector3 worldVec =Camera.main.WorldToScreenPoint(transform.position);
			Vector3 touchVec =touch.position;
			// Normalizing makes launch speed independent of how far the finger is from the
			// character.
			Vector3 distanceVec = (touchVec - worldVec).normalized;
			
			if (touch.phase == TouchPhase.Began) {
				//start rotating the floppy disc
				startRotatingFloppyAndStopIt();
				
			}else if (touch.phase == TouchPhase.Ended){
				
				//check if sprinting
				//give extra velocity if it is sprinting
				currentTouchTime = Time.time;
				

				// Releases less than 0.3 s apart double the speed: 8 becomes 16.
				if ((currentTouchTime-lastTouchTime) > thresholdTime) {
					lastTouchTime = Time.time;
					//if there is a long delay, normal velocity
					//stop rotating the floppy disc and push it along World 
					stopRotatingFloppyAndMoveIt(distanceVec, velocityVal);
					
				}else if ((currentTouchTime-lastTouchTime) < thresholdTime) {
					lastTouchTime = Time.time;
					//if there is a short delay, double velocity
					//stop rotating the floppy disc and push it along World 
					stopRotatingFloppyAndMoveIt(distanceVec, velocityVal*2);
					
				}
			}
		}
	}
	
	void startRotatingFloppyAndStopIt() {
		// Rotation must be unfrozen for the torque to spin it, and zeroing velocity holds it in
		// place while aiming.
		rigidbody2D.fixedAngle = false;
		rigidbody2D.AddTorque(torqueVal);
		rigidbody2D.velocity = Vector2.zero;
	}
	
	void stopRotatingFloppyAndMoveIt(Vector3 distanceVec, float velocity) {
		rigidbody2D.fixedAngle = true;
		rigidbody2D.transform.rotation = Quaternion.identity;
		rigidbody2D.velocity = distanceVec * velocity;
	}
}
