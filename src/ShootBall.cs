/*
 * Acts as a trigger zone that aims balls at a can. A ball entering it gets a force chosen by its
 * clone name, then a push of that size toward a point 0.15 above the first object tagged Can. If
 * no such object exists, it gets a fixed forward push of 100.
 */
using UnityEngine;

public class ShootBall : MonoBehaviour {

	public GameObject startShootCollider;
	private GameObject target;
	private float force;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
	}


	private void Shoot()
	{
		
	}

	private void OnTriggerEnter(Collider other)
		{

		// A ball whose name matches none of these keeps the force from the previous entry, or 0 on
		// the first.
		if(other.gameObject.name == "BallBrown(Clone)")
		{
			force =700;

		}else if(other.gameObject.name == "BallGreen(Clone)")
		{
			force =450;

		}else if(other.gameObject.name == "BallWhite(Clone)")
		{
			force =300;

		}else if(other.gameObject.name == "BallLast(Clone)")
		{
			force =450;

		}


				if(other.gameObject.tag == "Ball")
				{
					Debug.Log("Touched!!!");
					target = GameObject.FindGameObjectWithTag("Can");


					if(target != null)
					{
						Vector3 canPos = new Vector3(target.transform.position.x, target.transform.position.y + 0.15F, target.transform.position.z);

						Vector3 relative = canPos - other.transform.position;
												
						other.rigidbody.AddForceAtPosition(relative.normalized * force, other.transform.position);

					}else 
					other.rigidbody.AddForceAtPosition(Vector3.forward * 100, other.transform.position);
				}
		}

}
