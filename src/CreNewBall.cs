/*
 * Keeps one ball ready to throw. On the first Update it spawns a ball at a fixed point with a
 * small sideways impulse. Afterwards it spawns a randomly rotated replacement each time
 * ImpulseController sets createNewBall after a throw. Clearing that flag right after spawning
 * gives one ball per throw.
 */
using UnityEngine;
using Random=UnityEngine.Random;

public class CreNewBall : MonoBehaviour {

	public GameObject mainCam;
	public GameObject ballPrefab;

	private ImpulseController impulseControllerAcces;
	private Vector3 bornPos;
	/// <summary>
	/// Impulse along world X applied to every spawned ball.
	/// </summary>
	private float lastBallForce = 0.3f;
	private bool isInitCompl = false;

	void Start () {
		impulseControllerAcces = mainCam.GetComponent<ImpulseController>();
		bornPos = new Vector3(-3.931653f, 1.377001f, 15.53052f);
	}

	public void CreateBall () {
		if (impulseControllerAcces.createNewBall) {
			// Each Euler angle is drawn from 0 to 90 degrees.
			float _x = Random.Range(0f, 90f);
			float _y = Random.Range(0f, 90f);
			float _z = Random.Range(0f, 90f);
			Vector3 _ballRotationVec = new Vector3(_x, _y, _z);
			
			GameObject _instBall = Instantiate(ballPrefab,
			                                   bornPos,
			                                   Quaternion.Euler(_ballRotationVec)
			                                   ) as GameObject;

			_instBall.rigidbody.AddForceAtPosition(new Vector3(lastBallForce, 0, 0),
			                                       _instBall.transform.position, ForceMode.Impulse);
			
			impulseControllerAcces.createNewBall = false;
		}
	}

	/// <summary>
	/// Runs once; isInitCompl makes later Update calls skip it.
	/// </summary>
	private void Init () {
		if (!isInitCompl) {
			GameObject _instBall = Instantiate(ballPrefab,
			                                   bornPos,
			                                   Quaternion.identity
			                                   ) as GameObject;
			
			_instBall.rigidbody.AddForceAtPosition(new Vector3(lastBallForce, 0, 0),
			                                       _instBall.transform.position, ForceMode.Impulse);
			isInitCompl = true;
		}
	}

	void Update () {
		Init ();
		CreateBall();
	}
}
