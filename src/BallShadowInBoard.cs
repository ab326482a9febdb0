/*
 * When a Ball-tagged object hits this board, every object tagged Shadow is destroyed and a new
 * shadow is spawned just above the contact point. Each frame it follows the ball until the ball
 * stops touching the board.
 */
using UnityEngine;

public class BallShadowInBoard : MonoBehaviour {
	
	public GameObject shadowPrefab;
	
	private GameObject shadClone;
	private Transform colBallTransf;
	private Vector3 curPos;
	
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "Ball") {
			
			//destroy unnecessary shadows
			GameObject[] shadList = GameObject.FindGameObjectsWithTag("Shadow");
			foreach(GameObject obj in shadList) {
				Destroy(obj);
			}
			
			ContactPoint contact = collision.contacts[0];
			// Raising the shadow by 0.001 places it just above the board surface rather than in
			// it.
			Vector3 pos = contact.point + new Vector3(0f, 0.001f, 0f);
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, -Vector3.forward);
			shadClone = Instantiate(shadowPrefab, pos, rotation) as GameObject;
			// The ball's transform is kept so MoveShadow can follow it after the contact.
			colBallTransf = collision.collider.gameObject.transform;			
		}
	}
	
	void OnCollisionExit(Collision collision) {
		if(collision.gameObject.tag == "Ball") {			
			Destroy(shadClone);
		}
	}
	
	private void MoveShadow() {
		
		if(shadClone != null) {
			// Only x and z track the ball, offset by -0.13 and +0.10; y keeps the contact height.
			shadClone.transform.position = new Vector3(colBallTransf.position.x - 0.13f,
				shadClone.transform.position.y,
				colBallTransf.position.z + 0.10f);
			
			if(colBallTransf.gameObject.activeInHierarchy == true) {
				
			}
		}
	}
	
	// Update is called once per frame
	void Update () {		
			MoveShadow();
	}
	

}
