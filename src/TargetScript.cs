/*
 * Handles one target. A ball hit stops its animation, gives it a rigidbody with a forward push and
 * spawns smoke. Every frame, AddScore checks four zone flags and adds points to the main camera's
 * ScoreShow. The highest flagged zone wins: 2 and 3 only play a hit sound, while 5 or 10 break the
 * target into pieces and destroy it.
 */
using UnityEngine;

public class TargetScript : MonoBehaviour {

	public Transform targElemContainer;
	public Collider _2pointsTrig;
	public Collider _3pointsTrig;
	public Collider _5pointsTrig;
	public Collider _10pointsTrig;
	/// <summary>
	/// Nothing in this class sets these true; AddScore reads them each frame and TriggerReset
	/// clears all four.
	/// </summary>
	[HideInInspector]
	public bool _2pointsTrigShot;
	[HideInInspector]
	public bool _3pointsTrigShot;
	[HideInInspector]
	public bool _5pointsTrigShot;
	[HideInInspector]
	public bool _10pointsTrigShot;
	private MeshRenderer targetMeshRend;
	private Animator animator;
	private ScoreShow scoreShowScr;
	public Transform smokePrefab;
	public Transform add2Prefab;
	public Transform add3Prefab;
	public Transform add5Prefab;
	public Transform add10Prefab;
	private ComboScr comboScr;
	public AudioClip boardHitSound;

	private Vector3 contPoint;
	private Vector3 addBornPoint = new Vector3(8.37f,8.94f,88f);

	// Use this for initialization
	void Start () {
	scoreShowScr = GameObject.Find("Main Camera").GetComponent<ScoreShow>();
	comboScr = GameObject.Find("Main Camera").GetComponent<ComboScr>();
	targetMeshRend = gameObject.GetComponent<MeshRenderer>();
	animator = gameObject.GetComponent<Animator>();
		
	}

	void OnCollisionEnter(Collision collision){

		// Only Ball-tagged objects count; the first contact point is kept so AddScore can place
		// its points prefab there.
		if(collision.gameObject.tag == "Ball"){

			animator.enabled = false;

			ContactPoint contact = collision.contacts[0];
			contPoint = contact.point;
			// The rigidbody and impulse come only with the first hit; later hits still move
			// contPoint and spawn smoke.
			if(!rigidbody){
				gameObject.AddComponent<Rigidbody>();
				gameObject.rigidbody.mass = 0.38f;
				gameObject.rigidbody.collisionDetectionMode = CollisionDetectionMode.Continuous;
				gameObject.rigidbody.AddForceAtPosition(new Vector3(0,0,1.5f),contPoint,ForceMode.Impulse);
			}
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Instantiate(smokePrefab,contPoint,rotation);
		}

	}

	/// <summary>
	/// Runs every frame, and with no flag set nothing happens. The compound conditions reduce to
	/// "highest set flag decides". For example, flags 2 and 5 together give 5 points, not 7.
	/// </summary>
	void AddScore(){
		if(_2pointsTrigShot && !(_3pointsTrigShot) && !(_5pointsTrigShot) && !(_10pointsTrigShot)){
			scoreShowScr.curScore += 2;
			Instantiate(add2Prefab,contPoint,Quaternion.identity);
			audio.PlayOneShot(boardHitSound);
			TriggerReset();
		}
		else if(((_3pointsTrigShot) || ((_2pointsTrigShot) && (_3pointsTrigShot))) && !(_5pointsTrigShot) && !(_10pointsTrigShot)){
			scoreShowScr.curScore += 3;
			Instantiate(add3Prefab,contPoint,Quaternion.identity);
			audio.PlayOneShot(boardHitSound);
			TriggerReset();
		}
		else if(((_5pointsTrigShot) || ((_2pointsTrigShot) && (_5pointsTrigShot)) || ((_3pointsTrigShot) && (_5pointsTrigShot)) || ((_2pointsTrigShot) && (_3pointsTrigShot) && (_5pointsTrigShot))) && !(_10pointsTrigShot)){
			scoreShowScr.curScore += 5;
			targElemContainer.gameObject.SetActive(true);
			targetMeshRend.enabled = false;
			TargElemExpl();
			// Destroy takes effect at frame end, so these remaining lines still run on this
			// object.
			Instantiate(add5Prefab,contPoint,Quaternion.identity);
			// At combo 6 an extra +5 prefab appears at the fixed addBornPoint; the 10-point branch
			// checks combo 5 instead.
			if(comboScr.combo == 6){
				Instantiate(add5Prefab,addBornPoint,Quaternion.identity);
			}
			TriggerReset();
		}
		else if((_10pointsTrigShot) || ((_2pointsTrigShot) && (_10pointsTrigShot)) || ((_3pointsTrigShot) && (_10pointsTrigShot)) ||((_5pointsTrigShot) && (_10pointsTrigShot)) || ((_2pointsTrigShot) && (_3pointsTrigShot) && (_10pointsTrigShot))
			|| ((_2pointsTrigShot) && (_5pointsTrigShot) && (_10pointsTrigShot)) || ((_3pointsTrigShot) && (_5pointsTrigShot) && (_10pointsTrigShot)) || ((_2pointsTrigShot) && (_3pointsTrigShot) && (_5pointsTrigShot) && (_10pointsTrigShot))){
			scoreShowScr.curScore += 10;
			targElemContainer.gameObject.SetActive(true);
			targetMeshRend.enabled = false;
			TargElemExpl();
			Instantiate(add10Prefab,contPoint,Quaternion.identity);
			if(comboScr.combo == 5){
				Instantiate(add5Prefab,addBornPoint,Quaternion.identity);
			}
			TriggerReset();
		}		
	
	}

	/// <summary>
	/// Clearing the flags right after scoring keeps the same shot from paying again next frame.
	/// </summary>
	void TriggerReset(){
		_2pointsTrigShot = false;
		_3pointsTrigShot = false;
		_5pointsTrigShot = false;
		_10pointsTrigShot = false;
		animator.enabled = false;
	}

	void PointsTriggersDeactivator(){
		_2pointsTrig.gameObject.SetActive(false);
		_3pointsTrig.gameObject.SetActive(false);
		_5pointsTrig.gameObject.SetActive(false);
		_10pointsTrig.gameObject.SetActive(false);
	}

	void TargElemExpl(){
		// Detaching first lets the pieces survive when this object is destroyed below.
		targElemContainer.DetachChildren();
		// Pushes each rigidbody within 3.5 units with a 0.8 impulse and upward modifier 1;
		// colliders without one are skipped.
		Collider[] colColliders = Physics.OverlapSphere(transform.position, 3.5f);
		foreach(Collider col in colColliders){
			if(col && col.rigidbody){
				col.rigidbody.AddExplosionForce(0.8f, transform.position, 3.5f, 1f, ForceMode.Impulse);
			}
		}
		Destroy(gameObject);
	}

	void AddRigidbody () {
		gameObject.AddComponent<Rigidbody>();
	}

	// Update is called once per frame
	void Update () {
		AddScore();
	}
}
