/*
 * Turns a mouse or touch drag that starts on a ball into a launch velocity. Each Update, unless
 * the game is over or the saved isPauseOn flag is 1, it grows a rising angle while the button is
 * held, records the release point, and raycasts on press to see whether a ball was touched. After
 * a ball press is released, the hold time chooses either a fixed-speed straight throw or a
 * ballistic arc solved for an angle.
 */
using UnityEngine;
using System;


[Serializable]
public class ImpulseAndAngleController : MonoBehaviour {
	#region ImpulseAndAngleController
	float risingAngle;
	[NonSerialized]
	public static int countOfShootings = 3;
	[NonSerialized]
	public static float startShootTime = 1f;
	[NonSerialized]
	public static bool isItFirstShoot = true;
	
	public Animator mainCamAnimator;
	float blackScreenPause = 5f;
	
	Vector3 perspectiveShootVectorBeforRising;
	
	public void InstallCans (GameObject canPrefab) {
		// we will create 4 cans for now
				for (int i = -1; i < 2; i++) {
					// For i from -1 to 1, this places cans at x = -3, 0 and 3, at height 2.5 and
					// depth 65; the next call adds a fourth can above the right one.
					Instantiate (canPrefab, new Vector3 (i * 3, 2.5f, 65), Quaternion.identity);
				}
		// 2nd mayatnik
				Instantiate (canPrefab, new Vector3 (3, 7.5f, 65), Quaternion.identity);		
	}
	
	public void Awake(){
		// Runs the game 1.7 times faster than real time, which also speeds up physics and every
		// fade based on Time.deltaTime.
		Time.timeScale = TimeScale.standTimeScale;
		mainCamAnimator.enabled = false;
	}
	
	
	float _risingAngle; // will be pow of initVector * this variable
	float delayTime = 0.1f; // 100 milisec thgis is delay - repeat invoke,
							//that in its turn incrase or decrease initVector
	float nextIteration;  // standart declaration required in this time code
	
	public float RisingAngleCalculation(){
		if (Input.GetMouseButton (0)) {
			// While the button is held, the angle grows by 2 at most once every 0.1 seconds and
			// stops at 30, which takes about 15 steps or 1.5 seconds.
			if (_risingAngle >= 30) { // if will be holding a long time risingAngle == 30
			}
			else if (Time.time > nextIteration) {
				_risingAngle += 2;
				nextIteration = Time.time + delayTime;
			}
		}
		return _risingAngle;
	}
	
	public float SetAngle (){
		perspectiveShootVectorBeforRising = posFingerUp - posFingerDown;
		risingAngle = 15 + RisingAngleCalculation ();
		// For example, holding until the rising angle reaches 30 gives 15 + 30 = 45, plus the
		// angle between the drag vector and this object's forward axis.
		return risingAngle+Vector3.Angle(perspectiveShootVectorBeforRising, transform.forward);
	}
	
	Vector3 posFingerDown;
	Vector3 posFingerUp;
	
	// care: function to get shooting direction
	public void GetShootDirection (){
			posFingerDown = touchedBallPos;
		if (Input.GetMouseButtonUp (0)) {
			mousePos = Input.mousePosition;
			posFingerUp = Camera.main.ScreenToWorldPoint (new Vector3 (mousePos.x, mousePos.y, 65));
			if (!isShootStarting && isItBall) {
				isShootStarting = true;
			}
			endTargetingTime = Time.time;
			targetingTime = endTargetingTime - startTargetingTime;
		}
	}
	
	public Vector3 BallisticVelLess25 () {
		Vector3 direction = posFingerUp - touchedBallPos;
		direction.y = direction.y + 1.4f;
		float power = 90f;
		// The speed is always 90 along the drag direction, which is lifted by 1.4 in y before
		// normalizing.
		return power * direction.normalized;
	}
	
	public Vector3 BallisticVelMore25 (float angle){
		Vector3 direction = posFingerUp - touchedBallPos;
		float y = direction.y;
		direction.y = 0;
		float x = direction.magnitude;  //magnitude
		float angleRad = angle * Mathf.Deg2Rad;
		direction.y = x * Mathf.Tan(angleRad);
		x += y / Mathf.Tan (angleRad); //z flat verctor
		// The direction is rebuilt so that its y equals the horizontal distance times tan θ, and y
		// / tan θ is added to that distance. The speed then comes from v² = x·g / sin 2θ; for
		// example, x = 20, θ = 45° and g = 9.81 give v ≈ 14.
		float v = Mathf.Sqrt (x * Physics.gravity.magnitude / Mathf.Sin (2 * angleRad));
		return v * direction.normalized;
	}
	
	bool isShootStarting;
	float targetingTime;
	float startTargetingTime;
	float endTargetingTime;
	
	RaycastHit hit;
	Ray rayDir;
	bool isItBall;
	
	Vector3 mousePos;
	Vector3 touchedBallPos;
	
	public void IsItBall () {
		if (hit.collider.gameObject.tag == "Ball" && !isItBall){
			isItBall = true;
		}
		else if (hit.collider.gameObject.tag == "Exterior" || hit.collider.gameObject.tag == "Can" || hit.collider.gameObject.tag == "Button") {
			isItBall = false;
		}
	}
	
	// care: when Shoot Controller worked on my Computer in On new unity
	// hit.collider.gameObject.tag work on pc but not work in Android
	public void ShootBall () {
		if (Input.GetMouseButtonDown (0)) {
			rayDir = Camera.main.ScreenPointToRay (Input.mousePosition);
			// hit is kept after the press, and its rigidbody is the one given the velocity when
			// the throw fires on a later frame. A ray that meets nothing touched no ball.
			if (Physics.Raycast (Camera.main.transform.position, rayDir.direction, out hit))
				IsItBall ();
			else
				isItBall = false;
			startTargetingTime = Time.time;
			if (isItBall == true) {
				touchedBallPos = hit.collider.gameObject.transform.position;
			}
			else if (isItBall == false)
				return;
		}
		
		if (isItBall == true && isShootStarting == true) {
			isItFirstShoot = false;
			startShootTime = Time.time;
			// Holds of 0.6 s or more use the straight throw and shorter holds use the arc.
			if (targetingTime >= 0.6f) {
				hit.rigidbody.velocity = BallisticVelLess25 ();
				isShootStarting = false;
				_risingAngle = 0;
				risingAngle = 0;
			} else {
				float angle = SetAngle ();
				hit.rigidbody.velocity = BallisticVelMore25 (angle);
				isShootStarting = false;
		
				_risingAngle = 0;
				risingAngle = 0;
			}
			ScoreSistem.countOfShootChoisesInLevel += 1;
		}
	}
	
	bool startInit = true;
	
	public void Update () {
		if (startInit)
			startInit = false;
		if (!GameOverScript.gameOver && PlayerPrefs.GetInt ("isPauseOn") != 1) {
			RisingAngleCalculation();
			GetShootDirection ();
			ShootBall ();
		}
	}
	#endregion
	
}
