// The can scenes: the prefabs and the core that M_Game plays its levels in, and the two play
// scenes with their HUDs.
using UnityEngine;
using static Build;

static partial class Scenes
{
	/// <summary>
	/// Shared anchor: the main camera sits here, the black game-over and pause screens sit one unit
	/// further along z so they cover the view, and the multiplier markers in Huds take its height.
	/// </summary>
	static readonly Vector3 CameraPos = new Vector3(0, 4.34234f, 0);

	/// <summary>
	/// Carries what CanCore built to the HUD builders. over is set only when CanCore runs with play
	/// true, so Huds needs a core from a play scene.
	/// </summary>
	public class Core
	{
		public GameObject camera, guiController, over, game, reload, trigger, fade, dirLight, spot1, spot2, soundButton;
		/// <summary>
		/// The three effect prefabs are built first in CanCore because cans, carriers, walls and
		/// the danger sign all take references to them.
		/// </summary>
		public GameObject smoke, explosion, sparks;
	}

	/// <summary>A can: tag Can, body, collider, sound and hit effects; red and green ones explode.</summary>
	static GameObject Can(string name, GameObject smoke, GameObject explosion, GameObject sparks)
	{
		// Built at the origin and not made a prefab here: CanCore prefabs the loose cans, while
		// Carrier first parents its can under the carrier and then prefabs the carrier.
		GameObject can = Obj(name, "Can");
		Body(can);
		Box(can, new Vector3(1.4f, 3.5f, 1.4f));
		Add<AudioSource>(can);
		var contact = Add<ContactParticlesToCanAndExterior>(can);
		contact.smokePrefab = smoke.transform;
		contact.hitCanSound1 = Clip("hitCanSound1");
		contact.hitCanSound2 = Clip("hitCanSound2");
		contact.hitCanSound3 = Clip("hitCanSound3");
		contact.hitWallSound = Clip("hitWallSound");
		// The kind is taken from the name. Red is tested first, so a name holding both Red and
		// Green gets ExplosionCanScript; any other name, such as CanBlue, keeps only the contact
		// behaviour.
		if (name.Contains("Red"))
		{
			var ex = Add<ExplosionCanScript>(can);
			// Two white visual children: the intact can is drawn, and the exploded one starts with
			// its renderer off.
			ex.redCan = Obj("redCan", parent: can);
			Quad(ex.redCan, Color.white);
			ex.explodedRedCan = Obj("explodedRedCan", parent: can);
			Quad(ex.explodedRedCan, Color.white, false);
			// The effects are passed as their ParticleRenderer components, which Effect added to
			// each effect prefab.
			ex.exposionPrefab = explosion.GetComponent<ParticleRenderer>();
			ex.sparksPrefab = sparks.GetComponent<ParticleRenderer>();
			ex.explSound = Clip("explSound");
		}
		else if (name.Contains("Green"))
		{
			var green = Add<GreenCanScript>(can);
			green.smokePrefab = smoke.GetComponent<ParticleRenderer>();
			green.explPrefab = explosion.GetComponent<ParticleRenderer>();
			green.sparksPrefab = sparks.GetComponent<ParticleRenderer>();
			green.explSound = Clip("explSound");
		}
		return can;
	}

	/// <summary>
	/// Unlike a can, a box gets only the wall sound and no can sounds. It is made a prefab here, so
	/// callers get the asset directly.
	/// </summary>
	static GameObject WoodBox(string name, GameObject smoke)
	{
		GameObject box = Obj(name, "WoodBox");
		Box(box, new Vector3(1.5f, 4, 2.5f));
		Body(box);
		Add<AudioSource>(box);
		var contact = Add<ContactParticlesToCanAndExterior>(box);
		contact.smokePrefab = smoke.transform;
		contact.hitWallSound = Clip("hitWallSound");
		Add<InteriorToolsDeactivator>(box);
		return Prefab(box);
	}

	/// <summary>A pendulum or mechanism that carries one can held by a kinematic body until hit.</summary>
	static GameObject Carrier(string name, Vector3 position, bool pendulum, string can, Core c, Vector3 canLocal)
	{
		GameObject carrier = Obj(name, position);
		if (pendulum) Add<DestroyMayatnik>(carrier);
		else Add<InteriorToolsDeactivator>(carrier);
		// A null can name builds an empty carrier, as CanCore does for Mayatnik.
		if (can != null)
		{
			GameObject held = Can(can, c.smoke, c.explosion, c.sparks);
			// The can is reparented only after Can has placed it at the world origin. The local
			// position is then set in the carrier's space, so canLocal is an offset from the
			// carrier.
			held.transform.parent = carrier.transform;
			held.transform.localPosition = canLocal;
			held.rigidbody.isKinematic = true;
			Add<DetachRedCanAsChild>(held);
		}
		return Prefab(carrier);
	}

	static GameObject Ball(string name)
	{
		// Each of the four balls is its own prefab. CanDestroyTrigger holds them, not M_Game. Each
		// has a sphere of radius 0.5 and a dynamic body.
		GameObject ball = Obj(name, "Ball");
		Add<SphereCollider>(ball).radius = 0.5f;
		Body(ball);
		Add<AudioSource>(ball);
		Add<StayBallAtLevelBug>(ball);
		return Prefab(ball);
	}

	static GameObject Sign(string name, Vector3 position, Core c)
	{
		GameObject sign = Obj(name, position);
		// A sign starts with a kinematic body, so it stays in place. Signs are not made prefabs:
		// M_Game gets the two scene objects themselves.
		Body(sign, true);
		Box(sign, new Vector3(2, 2, 0.2f));
		Add<AudioSource>(sign);
		Add<SignRigidbodyActivator>(sign);
		return sign;
	}

	/// <summary>
	/// The core of every can scene: camera, GUIController, the game object with M_Game, the reload
	/// object, the catcher, the fade widget, lights, signs, walls and the sound button. A play scene
	/// adds ScoreSistem, GameOverScript, LastBall and RestOfBalls before the game object, so that a
	/// game over is seen in the frame before M_Game would spawn another ball.
	/// </summary>
	static Core CanCore(bool play)
	{
		var c = new Core();
		// Each effect is a prefab with a timed destructor: 2 seconds for smoke and explosion, 1
		// second for sparks.
		c.smoke = Effect("Smoke", 2f);
		c.explosion = Effect("Explosion", 2f);
		c.sparks = Effect("Sparks", 1f);

		// The MainCamera tag makes this the camera that Camera.main returns. Program.Point uses
		// that camera to turn object positions into screen points.
		c.camera = Obj("Main Camera", CameraPos, "MainCamera");
		Add<Camera>(c.camera);
		// The camera's Animator is handed to ImpulseAndAngleController just below.
		var camAnimator = Add<Animator>(c.camera);

		c.guiController = Obj("GUIController");
		Add<GUIController>(c.guiController);
		Add<ImpulseAndAngleController>(c.guiController).mainCamAnimator = camAnimator;

		c.dirLight = Obj("Directional light", new Vector3(0, 20, 0));
		c.dirLight.transform.rotation = Quaternion.Euler(new Vector3(1.688891f, 351.2489f, 11.71217f));
		Light(c.dirLight, Color.white, 1);
		Add<SetLightInStartConditions>(c.dirLight);
		Add<DirectLightRotation>(c.dirLight);
		c.spot1 = Obj("Spotlight1", new Vector3(0, 15, 50));
		Light(c.spot1, new Color(0.98f, 0.86f, 1f, 1f), 1);
		Add<SetLightInStartConditions>(c.spot1);
		c.spot2 = Obj("Spotlight2", new Vector3(5, 15, 50));
		Light(c.spot2, new Color(0.82f, 0.82f, 0.9f, 1f), 4.39f);

		// Only play scenes get scoring, the game-over objects and the ball counters. Menu cores
		// leave c.over null.
		if (play)
		{
			GameObject score = Obj("ScoreSistem");
			Add<AudioSource>(score);
			Add<ScoreSistem>(score).applauseSound = Clip("applauseSound");
			c.over = Obj("GameOverScript");
			var gos = Add<GameOverScript>(c.over);
			// The game-over screen is a fully transparent quad one unit in front of the camera,
			// and it starts inactive.
			gos.blackPauseScreen = Obj("GameOverScreen", CameraPos + new Vector3(0, 0, 1));
			Quad(gos.blackPauseScreen, new Color(0, 0, 0, 0));
			gos.blackPauseScreen.SetActive(false);
			// GameOverScript gets the Light components, while M_Game further down gets the
			// spotlight object itself.
			gos.spotLight1 = c.spot1.GetComponent<Light>();
			gos.spotLight2 = c.spot2.GetComponent<Light>();
			Add<LastBall>(Obj("LastBall"));
			Obj("RestOfBalls");
		}

		// The fade widget tweens its sprite from clear to opaque black over 0.5 seconds. The tween
		// and the whole object start disabled, and M_Game later gets the object as
		// blackScrGameOver.
		c.fade = Obj("FadeInScreen");
		var fadeSprite = Add<UISprite>(c.fade);
		fadeSprite.color = new Color(0, 0, 0, 0);
		var tc = Add<TweenColor>(c.fade);
		tc.from = new Color(0, 0, 0, 0);
		tc.to = new Color(0, 0, 0, 1);
		tc.duration = 0.5f;
		tc.enabled = false;
		Add<UIPlayTween>(c.fade);
		Add<FadeInScreen>(c.fade);
		c.fade.SetActive(false);
		// ResizeFadeSprite sits on its own object and points at the inactive fade widget and at
		// the camera.
		var resize = Add<ResizeFadeSprite>(Obj("FadeSprite"));
		resize.cam = c.camera.GetComponent<Camera>();
		resize.fadeSprite = c.fade;

		GameObject signDanger = Sign("SignDanger", new Vector3(-6, 0.5f, 63), c);
		// ElectricRendomSound gets the sparks effect as a GameObject, where cans get it as a
		// ParticleRenderer.
		var electric = Add<ElectricRendomSound>(signDanger);
		electric.sparksPrefab = c.sparks;
		electric.sparksSound = Clip("sparksSound");
		GameObject signArrow = Sign("SignArrow", new Vector3(0.06f, -1.58f, 63.44909f), c);

		c.game = Obj("Game");
		var game = Add<M_Game>(c.game);
		// Each loose can becomes a prefab for M_Game. redCanSpecial is the same prefab as redCan,
		// not a second one.
		game.blueCan = Prefab(Can("CanBlue", c.smoke, c.explosion, c.sparks));
		game.redCan = Prefab(Can("CanRed", c.smoke, c.explosion, c.sparks));
		game.redCanSpecial = game.redCan;
		game.greenCan = Prefab(Can("CanGreen", c.smoke, c.explosion, c.sparks));
		game.woodBox1 = WoodBox("WoodBox1", c.smoke);
		game.woodBox2 = WoodBox("WoodBox2", c.smoke);
		game.woodBox3 = WoodBox("WoodBox3", c.smoke);
		game.spotLight1 = c.spot1;
		game.dirLight = c.dirLight;
		game.signDanger = signDanger;
		game.signArrow = signArrow;
		// Carriers are placed in world space and canLocal adds to that position with no rotation
		// or scale. So the can in MayatnikWithCan hangs at y 12 - 6 = 6, and each mechanism can
		// sits near y 4.49, z 162.53 + 97.5 = 260.03.
		game.mayatnik = Carrier("Mayatnik", new Vector3(4, 12, 65), true, null, c, Vector3.zero);
		game.mayatnikWithCan = Carrier("MayatnikWithCan", new Vector3(-6, 12, 65), true, "CanBlue", c, new Vector3(0, -6, 0));
		game.mechanism1RedCan = Carrier("Mechanism1RedCan", new Vector3(4.97f, 0.488842f, 162.5349f), false, "CanRed", c, new Vector3(0, 4, 97.5f));
		game.mechanism1GreenCanRight = Carrier("Mechanism1GreenCanRight", new Vector3(-12.1f, 0.488842f, 162.5349f), false, "CanGreen", c, new Vector3(0, 4, 97.5f));
		// The planes are made prefabs before InteriorToolsDeactivator is added, so that component
		// lands on the prefab asset.
		game.plane1 = Prefab(Obj("Plane1"));
		Add<InteriorToolsDeactivator>(game.plane1);
		game.plane2 = Prefab(Obj("Plane2"));
		Add<InteriorToolsDeactivator>(game.plane2);
		game.blackScrGameOver = c.fade;
		Add<CanMovingDef>(c.game);
		Add<StartCansInst>(c.game);
		Add<QuitBtn>(c.game);

		// The name depends on the mode: play scenes get ReloadButton, menus get Reload. Program
		// finds objects by name, so commands must use the right one.
		c.reload = Obj(play ? "ReloadButton" : "Reload");
		Add<ReloadBtnScript>(c.reload);
		Add<ReloadBtnScript2NGUI>(c.reload);

		// The catcher box is 100 by 8 by 40, centred at y -5, z 72. It spans y -9 to -1 and z 52
		// to 92, above the floor's top at y -12 + 1 = -11.
		c.trigger = Obj("CanDestroyTrigger", new Vector3(0, -5, 72));
		Box(c.trigger, new Vector3(100, 8, 40), true);
		var catcher = Add<CanDestroyTrigger>(c.trigger);
		catcher.ballBrown = Ball("BallBrown");
		catcher.ballGreen = Ball("BallGreen");
		catcher.ballWhite = Ball("BallWhite");
		catcher.ballLast = Ball("BallLast");

		// The four Exterior walls enclose the play space: the floor, the back wall at z 95 and the
		// side walls at x -40 and 40. WoodPlane1 gets no tag, because a null tag is skipped in
		// Obj.
		Wall("Floor", new Vector3(0, -12, 50), new Vector3(200, 2, 200), "Exterior", c);
		Wall("BackWall", new Vector3(0, 20, 95), new Vector3(200, 80, 2), "Exterior", c);
		Wall("LeftWall", new Vector3(-40, 20, 50), new Vector3(2, 80, 200), "Exterior", c);
		Wall("RightWall", new Vector3(40, 20, 50), new Vector3(2, 80, 200), "Exterior", c);
		Wall("WoodPlane1", new Vector3(0, 0.6f, 65), new Vector3(30, 0.5f, 4), null, c);

		c.soundButton = Obj("SoundButton");
		Add<SoundBtnScript>(c.soundButton);
		Add<AudioSource>(c.soundButton);
		Add<BtnClickSound>(c.soundButton).btnSound = Clip("btnSound");
		// The handler is registered on the button itself, so a plain click command sends OnClick
		// and then PlayBtnSound to the same object.
		OnClick(c.soundButton, c.soundButton, "PlayBtnSound");
		Add<UISprite>(Obj("SoundOnIcon", parent: c.soundButton));
		Add<UISprite>(Obj("SoundOffIcon", parent: c.soundButton));
		return c;
	}

	static void Wall(string name, Vector3 position, Vector3 size, string tag, Core c)
	{
		// Walls get the same smoke and wall-sound handling as a wood box and stay in the scene.
		GameObject wall = Obj(name, position, tag);
		Box(wall, size);
		Add<AudioSource>(wall);
		var contact = Add<ContactParticlesToCanAndExterior>(wall);
		contact.smokePrefab = c.smoke.transform;
		contact.hitWallSound = Clip("hitWallSound");
	}

	/// <summary>The in-game HUDs of TinShot2 and TinShotClassic: old GUI and NGUI buttons.</summary>
	static void Huds(Core c)
	{
		// This clear quad one unit in front of the camera is shared as blackPauseScreen by all
		// four IsBtnPress buttons.
		GameObject pauseScreen = Obj("BlackPauseScreen", CameraPos + new Vector3(0, 0, 1));
		Quad(pauseScreen, new Color(0, 0, 0, 0));
		var menu = Add<InGameMenu>(Obj("InGameMenu"));
		menu.sourceTex = Tex("sheet", 256, 256);
		menu.pauseBtn = GuiButton("PauseBtn", pauseScreen);
		menu.relBtn = GuiButton("ReloadBtn", pauseScreen);
		menu.backToMainMenuBtn = GuiButton("BackToMainMenuBtn", pauseScreen);
		menu.soundBtn = GuiButton("SoundBtn", pauseScreen);
		menu.scoreSkin = new GUISkin();
		menu.scoreStyle = new GUIStyle();
		menu.multiplierStyle = new GUIStyle();
		menu.buttomMultPlaneStyle = new GUIStyle();
		// The three multiplier markers share the camera's height and z 10. The slider starts at
		// the start marker's x of -6, and the finish marker is at x -2.
		menu.startPosFantomForMult = Obj("StartPosFantomForMult", new Vector3(-6, CameraPos.y, 10));
		menu.finishPosFantomForMult = Obj("FinishPosFantomForMult", new Vector3(-2, CameraPos.y, 10));
		menu.sliderFantomForMultiplier = Obj("SliderFantomForMultiplier", new Vector3(-6, CameraPos.y, 10));
		Add<FadeScreen>(Obj("FadeScreen")).fadeOutTexture = Tex("fadeOutTexture");
		Add<testGUISliderQuad>(Obj("testGUISliderQuad")).texture = Tex("sliderTexture");

		// c.over is only set by CanCore(true); both play scenes build their core that way before
		// calling Huds.
		var over = c.over.GetComponent<GameOverScript>();
		// The two game-over buttons are stacked at heights 5.5 and 3.5.
		over.playAgainBtn = PlayButton("PlayAgainBtn", 5.5f, c);
		over.GoToMainMenuBtn = PlayButton("GoToMainMenuBtn", 3.5f, c);

		GameObject pause = Obj("PauseButton");
		Add<PauseBtnScript>(pause);
		// Pause and reload register handlers, so a click sends OnClick and then SetPauseMode or
		// ReloadBtn. The back button registers none and gets OnClick alone.
		OnClick(pause, pause, "SetPauseMode");
		OnClick(c.reload, c.reload, "ReloadBtn");
		GameObject back = Obj("BackButton");
		Add<BackToMMenuBtnScript>(back);
		Add<BackToMMenuBtn>(back);
	}

	/// <summary>
	/// Returns the GUITexture because InGameMenu holds textures. Program.Point uses such a
	/// texture's pixelInset and position to find where to press.
	/// </summary>
	static GUITexture GuiButton(string name, GameObject pauseScreen)
	{
		GameObject go = Obj(name);
		var gt = Add<GUITexture>(go);
		Add<IsBtnPress>(go).blackPauseScreen = pauseScreen;
		return gt;
	}

	/// <summary>A 3D game-over button that slides in from the left edge of the view.</summary>
	static GameObject PlayButton(string name, float y, Core c)
	{
		// Tagged Button. It starts at x -3. Two marker objects at x -3 and x 0, at the same height
		// and depth, become the script's start and finish transforms.
		GameObject button = Obj(name, new Vector3(-3, y, 10), "Button");
		Box(button, new Vector3(2, 1.2f, 0.2f));
		Add<AudioSource>(button);
		var script = Add<PlayButtonScript>(button);
		script.onButtonSound = Clip("onButtonSound");
		script.spotLight1 = c.spot1.GetComponent<Light>();
		script.spotLight2 = c.spot2.GetComponent<Light>();
		script.startBtnPos = Obj(name + "Start", new Vector3(-3, y, 10)).transform;
		script.finishBtnPos = Obj(name + "Finish", new Vector3(0, y, 10)).transform;
		return button;
	}

	static void TinShot2()
	{
		Core c = CanCore(true);
		Huds(c);
		// The NGUI variant: a score label, plus a multiplier block that pops from half size to
		// full scale in 0.3 seconds.
		Add<ScoreLabel>(Label("ScoreLabel").gameObject);
		GameObject block = Obj("MultiplierBlock");
		Add<UIPlayTween>(block);
		var pop = Add<TweenScale>(block);
		pop.from = new Vector3(0.5f, 0.5f, 1);
		pop.to = Vector3.one;
		pop.duration = 0.3f;
		pop.enabled = false;
		var show = Add<ShowMultiplier>(Label("MultiplierValue", "", block).gameObject);
		show.multiplBlock = block;
		show.sound = Clip("multiplierSound");
		var blocks = Add<ShowMultiplierBlock>(Obj("ShowMultiplierBlock"));
		blocks.multiplBlockParent = Obj("MultiplierAnchor");
		// The block becomes a prefab only after its label child and ShowMultiplier are attached,
		// so the asset carries them.
		blocks.multiplBlockPref = Prefab(block);
	}

	static void TinShotClassic()
	{
		Core c = CanCore(true);
		Huds(c);
		// Same core and HUDs as TinShot2, but the score and multiplier are TextMesh objects in the
		// world.
		var score = Add<ScoreLbl>(Obj("ScoreLbl"));
		score.pointsTextGO = Text("PointsText", new Vector3(-3, 12, 40)).gameObject;
		score.pointsNumTextGO = Text("PointsNumText", new Vector3(3, 12, 40)).gameObject;
		GameObject wall = Obj("BestScoreOnWall", new Vector3(0, 18, 90));
		// The TextMesh is on the same object, high on the back wall at z 90.
		Add<BestScoreOnWall>(wall).textMesh = Add<TextMesh>(wall);
		GameObject mult = Obj("Multiplier3D", "Untagged");
		Add<TextMesh>(mult);
		Add<AudioSource>(mult);
		Add<ShowMultiplierClassic>(mult).sound = Clip("multiplierSound");
		// The multiplier object becomes a prefab only after its TextMesh, AudioSource and
		// ShowMultiplierClassic are on it.
		Add<ShowMultiplierBlockClassic>(Obj("ShowMultiplierBlockClassic")).multiplBlock3DPref = Prefab(mult);
	}
}
