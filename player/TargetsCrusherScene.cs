// The TargetsCrusher scene: a timed round of throws at target boards that TargetCreator spawns,
// with combos, extra-time cans, the catchers, the board the balls lie on, and the HUD buttons.
using UnityEngine;
using static Build;

static partial class Scenes
{
	/// <summary>A prefab that removes itself after time seconds.</summary>
	static GameObject TargetPopup(string name, float time)
	{
		GameObject go = Obj(name);
		// The lifetime is set on the object before Prefab is called on it.
		Add<DestroyAfterTime>(go).time = time;
		return Prefab(go);
	}

	/// <summary>A scoring ring of the target: a trigger tagged ComboBoardTrig.</summary>
	static ScoreTriggersScript TargetRing(string name, float size, GameObject target)
	{
		GameObject ring = Obj(name, "ComboBoardTrig", target);
		// Ring sizes shrink by 1.5 per step (6, 4.5, 3, 1.5), so the 10-point ring is the smallest
		// and sits inside all the others.
		Box(ring, new Vector3(size, size, 0.6f), true);
		var script = Add<ScoreTriggersScript>(ring);
		script.targetFull = target;
		return script;
	}

	/// <summary>
	/// The target board: a renderer shown once TargetCreator spawns it, a hidden container of
	/// pieces that a 5 or 10 breaks it into, and the four rings, each naming the other three.
	/// </summary>
	static GameObject TargetBoard(GameObject smoke, GameObject[] adds)
	{
		GameObject target = Obj("Target", new Vector3(0, 8, 85), "TargetBoard");
		Quad(target, Color.white, false);
		Add<Animator>(target);
		Add<AudioSource>(target);
		Box(target, new Vector3(6, 6, 0.5f));
		var script = Add<TargetScript>(target);
		GameObject pieces = Obj("Pieces", parent: target);
		for (int i = 0; i < 4; i++)
		{
			GameObject piece = Obj("Piece" + (i + 1), parent: pieces);
			// Index i picks the quarter: i = 0 gives (-1.5, 1.5), 1 gives (1.5, 1.5), 2 gives
			// (-1.5, -1.5) and 3 gives (1.5, -1.5), so four 3 by 3 pieces tile the 6 by 6 board.
			piece.transform.localPosition = new Vector3(i % 2 == 0 ? -1.5f : 1.5f, i < 2 ? 1.5f : -1.5f, 0);
			Box(piece, new Vector3(3, 3, 0.5f));
			Body(piece);
		}
		// The pieces start inactive, so they take no part in physics until the container is shown.
		pieces.SetActive(false);
		script.targElemContainer = pieces.transform;
		ScoreTriggersScript[] rings = {
			TargetRing("2pointsTrigger", 6, target), TargetRing("3pointsTrigger", 4.5f, target),
			TargetRing("5pointsTrigger", 3, target), TargetRing("10pointsTrigger", 1.5f, target) };
		var colliders = new Collider[4];
		for (int i = 0; i < 4; i++) colliders[i] = rings[i].GetComponent<Collider>();
		// Each ring gets the other three colliders by offsets 1, 2 and 3 modulo 4; for example,
		// ring 2 (the 5-point ring) gets colliders 3, 0 and 1.
		for (int i = 0; i < 4; i++)
		{
			rings[i].trig1 = colliders[(i + 1) % 4];
			rings[i].trig2 = colliders[(i + 2) % 4];
			rings[i].trig3 = colliders[(i + 3) % 4];
		}
		// The collider order follows the ring order above, so index 0 is the 2-point ring and
		// index 3 is the 10-point ring.
		script._2pointsTrig = colliders[0];
		script._3pointsTrig = colliders[1];
		script._5pointsTrig = colliders[2];
		script._10pointsTrig = colliders[3];
		script.smokePrefab = smoke.transform;
		// The popups are indexed by their point value, so adds must hold entries at 2, 3, 5 and
		// 10.
		script.add2Prefab = adds[2].transform;
		script.add3Prefab = adds[3].transform;
		script.add5Prefab = adds[5].transform;
		script.add10Prefab = adds[10].transform;
		script.boardHitSound = Clip("boardHitSound");
		return Prefab(target);
	}

	/// <summary>The extra-time can: it rises from under the floor, and a ball that hits it adds 10 s.</summary>
	static GameObject AddTimeCan(GameObject smoke, GameObject explosion, GameObject sparks)
	{
		GameObject can = Obj("CanAddTime", "Can");
		Body(can);
		Box(can, new Vector3(1.4f, 3.5f, 1.4f));
		Add<Animator>(can);
		Add<AudioSource>(can);
		var script = Add<CanAddTimeScript>(can);
		script.smokePrefab = smoke;
		script.explPrefab = explosion;
		script.sparksPrefab = sparks;
		script.explSound = Clip("explSound");
		Add<CanAddTimeForce>(can);
		return Prefab(can);
	}

	static void TargetsCrusher()
	{
		GameObject smoke = Effect("Smoke", 2f);
		GameObject explosion = Effect("Explosion", 2f);
		GameObject sparks = Effect("Sparks", 1f);
		// Sized 11 so that index 10 is valid; only 1, 2, 3, 4, 5 and 10 are filled, and the other
		// slots stay null.
		var adds = new GameObject[11];
		foreach (int n in new[] { 1, 2, 3, 4, 5, 10 }) adds[n] = TargetPopup("+" + n, 1.5f);

		GameObject cam = Obj("Main Camera", CameraPos, "MainCamera");
		Add<Camera>(cam);
		// The camera animator starts disabled.
		Add<Animator>(cam).enabled = false;
		Add<ImpulseController>(cam);
		var time = Add<TimeCount>(cam);
		time.time3Dtext = Text("TimeText", new Vector3(-12, 30, 80)).gameObject;
		time.timeIsUp3Dtext = Text("TimeIsUpText", new Vector3(0, 20, 80), "time is up").gameObject;
		// The time-is-up text is built but hidden at the start.
		time.timeIsUp3Dtext.SetActive(false);
		Add<ScoreShow>(cam).score3Dtext = Text("ScoreText", new Vector3(12, 30, 80)).gameObject;

		var combo = Add<ComboScr>(cam);
		combo.combo1Prefab = TargetPopup("Combo1", 2f);
		combo.combo2Prefab = TargetPopup("Combo2", 2f);
		combo.combo3Prefab = TargetPopup("Combo3", 2f);
		combo.combo4Prefab = TargetPopup("Combo4", 2f);
		combo.combo5Prefab = TargetPopup("Combo5", 2f);
		combo.add1Prefab = adds[1].transform;
		combo.add2Prefab = adds[2].transform;
		combo.add3Prefab = adds[3].transform;
		combo.add4Prefab = adds[4].transform;
		combo.add5Prefab = adds[5].transform;
		combo.whiteScreenPanel = Obj("WhiteScreen");
		// An alpha of 0 keeps the white panel invisible until the flash plays.
		Add<UIWidget>(combo.whiteScreenPanel).color = new Color(1, 1, 1, 0);
		// The flash fades from opaque white to transparent over 0.5 s, and stays disabled until it
		// is played.
		var flash = Add<TweenColor>(combo.whiteScreenPanel);
		flash.from = Color.white;
		flash.to = new Color(1, 1, 1, 0);
		flash.duration = 0.5f;
		flash.enabled = false;
		Add<UIPlayTween>(combo.whiteScreenPanel).resetOnPlay = true;
		GameObject mult = Obj("Multiplier3DForTargets");
		Text("MultiplierText", Vector3.zero, "", mult);
		combo.multipl3DTextPrefab = Prefab(mult);

		var creator = Add<TargetCreator>(cam);
		creator.targetPrefab = TargetBoard(smoke, adds);
		var controls = new RuntimeAnimatorController[13];
		// The "00" format pads the index, so i = 7 gives "control07"; the thirteen controllers are
		// then assigned one by one.
		for (int i = 0; i < 13; i++) controls[i] = new RuntimeAnimatorController { name = "control" + i.ToString("00") };
		creator.control00 = controls[0];
		creator.control01 = controls[1];
		creator.control02 = controls[2];
		creator.control03 = controls[3];
		creator.control04 = controls[4];
		creator.control05 = controls[5];
		creator.control06 = controls[6];
		creator.control07 = controls[7];
		creator.control08 = controls[8];
		creator.control09 = controls[9];
		creator.control10 = controls[10];
		creator.control11 = controls[11];
		creator.control12 = controls[12];
		// The can prefab gets the same smoke and explosion effects as the target board.
		Add<AddTimeCansCreator>(cam).canAddTimePrefab = AddTimeCan(smoke, explosion, sparks);
		Add<MainCamAnimatorLocker>(cam);

		GameObject ball = Obj("Ball", "Ball");
		Add<SphereCollider>(ball).radius = 0.5f;
		Body(ball);
		Add<Animator>(ball);
		Add<ComboOnBallScr>(ball);
		// The ball exists only as a prefab handed to CreNewBall, along with the camera.
		var balls = Add<CreNewBall>(Obj("CreNewBall"));
		balls.mainCam = cam;
		balls.ballPrefab = Prefab(ball);

		// The board the balls lie on, under the spawn point (-3.93, 1.38, 15.53); the catchers
		// below and behind the targets fill the rest of the view, so every press meets a collider.
		GameObject board = Obj("Board", new Vector3(0, 0.627f, 20));
		// The box is 12 wide and 20 deep around z 20, so it spans x -6 to 6 and z 10 to 30, which
		// holds the spawn point at x -3.93, z 15.53.
		Box(board, new Vector3(12, 0.5f, 20));
		GameObject shadow = Obj("BallShadow", "Shadow");
		Quad(shadow, new Color(0, 0, 0, 0.5f));
		// The shadow prefab is half-transparent black.
		Add<BallShadowInBoard>(board).shadowPrefab = Prefab(shadow);
		Add<ContactParticlesToBoard>(board);
		GameObject floor = Obj("FloorCatcher", new Vector3(0, -15, 60));
		// A 200 by 200 slab at y -15 lies under the whole play area.
		Box(floor, new Vector3(200, 2, 200));
		Add<BallDestrTrigger>(floor);
		GameObject back = Obj("BackCatcher", new Vector3(0, 4, 100));
		// The back wall at z 100 stands behind the target board, which starts at z 85.
		Box(back, new Vector3(200, 200, 2));
		Add<DestroyTargetTrigger>(back);

		GameObject pause = Obj("PauseButton");
		Add<PauseBtnScript>(pause);
		OnClick(pause, pause, "SetPauseMode");
		GameObject reload = Obj("ReloadButton");
		Add<ReloadBtnScript>(reload);
		OnClick(reload, reload, "ReloadBtn");
		Add<BackToMMenuBtnScript>(Obj("BackButton"));
		GameObject wall = Obj("BestScoreOnWall", new Vector3(0, 25, 95));
		// The TextMesh is added to the same wall object and handed to BestScoreOnWall.
		Add<BestScoreOnWall>(wall).textMesh = Add<TextMesh>(wall);
		Add<QuitBtn>(Obj("QuitBtn"));
	}
}
