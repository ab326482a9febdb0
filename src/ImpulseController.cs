using UnityEngine;

/// <summary>
/// Reads a press on a ball and a release point, then throws the ball toward that point.
/// </summary>
public class ImpulseController : MonoBehaviour {
	
	private Vector3 posFingerUp;
	private Vector3 mousePos;
	private Vector3 touchedBallPos;
	private bool isShootStarting;
	private RaycastHit hit = new RaycastHit();
	private Ray rayDir;
	private bool isItBall = false;
	[HideInInspector] public bool createNewBall = false;
	private bool startInit = true;

	private TimeCount timeCount;

	private void Awake () {
		// Sets the game speed to 2.4 for the scene; the pause button and the can timers use the
		// same factor.
		Time.timeScale = 2.4f;
		timeCount = gameObject.GetComponent<TimeCount>();
	}

	void Start () {
	}

	private void GetShootDirection () {
		// Получаем координаты свайпа в момент отпускания пальца/мыши
		if (Input.GetMouseButtonUp(0)) {
			mousePos = Input.mousePosition;
			// 65 is the distance from the camera at which the release point is projected into the
			// world.
			posFingerUp = Camera.main.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, 65));
		} else { return; }
	}

	private Vector3 BallisticVel () {
		// Вектор из точки касания по шару и насколько он будет на угол выше.
		Vector3 _impulseVec = posFingerUp - touchedBallPos;
		// Угол броска.
		_impulseVec.y += 1.4f;
		// Сила броска
		float _throwForce = 90.0f;

		// Вернуть вектор "направление импульса * сила броска". impulseVel
		return _throwForce * _impulseVec.normalized;
	}

	private void IsItBall () {
		// Any tag other than Ball or Exterior leaves the last state unchanged.
		if (hit.collider.gameObject.tag == "Ball" && !isItBall) {isItBall = true;}
		else if (hit.collider.gameObject.tag == "Exterior") {isItBall = false;}
	}

	private void ShootBall () {
		if (Input.GetMouseButtonDown(0)) {
			rayDir = Camera.main.ScreenPointToRay(Input.mousePosition);
			// A ray that meets nothing touched no ball.
			if (Physics.Raycast(Camera.main.transform.position, rayDir.direction, out hit)) IsItBall();
			else isItBall = false;

			if (isItBall) {
				touchedBallPos = hit.collider.gameObject.transform.position;
			}
		}

		if (Input.GetMouseButtonUp(0) && isItBall) {
			// Sets the velocity directly, replacing whatever motion the ball already had.
			hit.rigidbody.velocity = BallisticVel();
			hit.rigidbody.AddRelativeTorque(Vector3.left, ForceMode.Impulse);
			isItBall = false;
			// Tells CreNewBall to spawn the next ball.
			createNewBall = true;
		}
	}
	
	void Update () {
		if (startInit) {
			startInit = false;
		}
		// После того, как TimeCount скрипт запустит свой отсчет начала уровня -
		// пользователь может стрелять шаром (То есть код работает дальше).
		if (timeCount.startLvlTimeCount) {
			if (PlayerPrefs.GetInt("isPauseOn") != 1) {
				GetShootDirection();
				ShootBall();
			}
		}
	}
}
