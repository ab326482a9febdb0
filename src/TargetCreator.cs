/*
 * Spawns a target prefab every 3.5 to 6.5 seconds, but only while the TimeCount on the same object
 * reports the level clock running. Each new target gets one of thirteen animator controllers,
 * picked at random with equal odds.
 */
using UnityEngine;

public class TargetCreator : MonoBehaviour {

	public GameObject targetPrefab;
	private RuntimeAnimatorController curControl;
	public RuntimeAnimatorController control00;
	public RuntimeAnimatorController control01;
	public RuntimeAnimatorController control02;
	public RuntimeAnimatorController control03;
	public RuntimeAnimatorController control04;
	public RuntimeAnimatorController control05;
	public RuntimeAnimatorController control06;
	public RuntimeAnimatorController control07;
	public RuntimeAnimatorController control08;
	public RuntimeAnimatorController control09;
	public RuntimeAnimatorController control10;
	public RuntimeAnimatorController control11;
	public RuntimeAnimatorController control12;
	private float nextTimeIteration;
	private float delay;
	private TimeCount timeCount;

	/// <summary>
	/// Runs every frame while the clock runs, but acts only once Time.time passes
	/// nextTimeIteration. That field starts at 0, so the first target appears on the first running
	/// frame.
	/// </summary>
	void CreateNewTarg () {

		if(Time.time > nextTimeIteration){
			// Integer Random.Range excludes its upper bound, so i is 0 to 12 and every branch
			// below is reachable.
			int i = Random.Range(0,13);
			if(i == 0){
				curControl = control00;
			} else if(i == 1){
				curControl = control01;
			} else if(i == 2){
				curControl = control02;
			} else if(i == 3){
				curControl = control03;
			} else if(i == 4){
				curControl = control04;
			} else if(i == 5){
				curControl = control05;
			} else if(i == 6){
				curControl = control06;
			} else if(i == 7){
				curControl = control07;
			} else if(i == 8){
				curControl = control08;
			} else if(i == 9){
				curControl = control09;
			} else if(i == 10){
				curControl = control10;
			} else if(i == 11){
				curControl = control11;
			} else if(i == 12){
				curControl = control12;
			}
			GameObject newTarget = Instantiate(targetPrefab) as GameObject;
	
			newTarget.GetComponent<Animator>().runtimeAnimatorController = curControl;
			newTarget.GetComponent<MeshRenderer>().enabled = true;

			// Float Random.Range includes both ends. For example, a delay of 4.2 at Time.time 10
			// schedules the next spawn at 14.2.
			delay = Random.Range(3.5f,6.5f);

			nextTimeIteration = Time.time + delay;

		}

	}

	// Use this for initialization
	void Start () {
		timeCount = gameObject.GetComponent<TimeCount>();

	}
	
	// Update is called once per frame
	void Update () {
		if(timeCount.startLvlTimeCount){
		CreateNewTarg();
		}
	}
}
