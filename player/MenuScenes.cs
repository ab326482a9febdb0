// The menu scenes: the main menu and the game-over menus, each with M_Game playing its levels
// behind it, and the game-over panel that the three game-over scenes share.
using UnityEngine;
using static Build;

static partial class Scenes
{
	/// <summary>The trigger in front of the ball that pushes each ball toward the first can.</summary>
	static void ShootTrigger()
	{
		GameObject trigger = Obj("ShootTrigger", new Vector3(0, 2, 12));
		Box(trigger, new Vector3(6, 6, 4), true);
		Add<ShootBall>(trigger).startShootCollider = trigger;
	}

	/// <summary>A mode button on the menu panel: PlayAgainBtn picks the scene by its name.</summary>
	static GameObject ModeButton(string name, GameObject panel, GameObject neighbor)
	{
		GameObject button = Obj(name, parent: panel);
		Add<AudioSource>(button);
		var play = Add<PlayAgainBtn>(button);
		play.myPanel = panel;
		play.neighborPanel = neighbor;
		play.tapSound = Clip("tapSound");
		Add<BtnClickSound>(button).btnSound = Clip("btnSound");
		OnClick(button, button, "PlayBtnSound");
		return Label(name + "Label", "", button).gameObject;
	}

	/// <summary>A button whose click calls handlers of a script on it; returns its label.</summary>
	static GameObject HandlerButton<T>(string name, GameObject panel, params string[] handlers) where T : MonoBehaviour
	{
		GameObject button = Obj(name, parent: panel);
		Add<T>(button);
		foreach (string handler in handlers) OnClick(button, button, handler);
		return Label(name + "Label", "", button).gameObject;
	}

	static void MainMenu()
	{
		CanCore(false);
		Add<TimeScale>(Obj("TimeScale"));
		ShootTrigger();
		GameObject menu = Panel("MenuPanel", new Vector3(-600, 0, 0), Vector3.zero);
		GameObject games = Panel("MyGamesPanel", new Vector3(600, 0, 0), Vector3.zero);

		var loc = Add<LocalizationMainMenu>(Obj("LocalizationMainMenu"));
		loc.playBtnLbl = ModeButton("PlayTinShot2Button", menu, games);
		loc.playTinShotMiniBtnLbl = ModeButton("PlayTinShotMiniButton", menu, games);
		loc.playBoardCrushBtnLbl = ModeButton("BoardCrushButton", menu, games);

		GameObject scores = Obj("ScoresPanel");
		Add<MyBestScore>(Label("TinShot2ScoreLabel", "", scores).gameObject);
		Add<MyBestScore>(Label("TinShotMiniScoreLabel", "", scores).gameObject);
		Add<MyBestScore>(Label("CrushBoardScoreLabel", "", scores).gameObject);
		scores.SetActive(false);
		GameObject scoresButton = Obj("ScoresButton", parent: menu);
		Add<SetActivePanel>(scoresButton).target = scores;
		OnClick(scoresButton, scoresButton, "Activate");
		loc.scoresBtnLbl = Label("ScoresButtonLabel", "", scoresButton).gameObject;
		GameObject close = Obj("CloseScoresButton", parent: scores);
		OnClick(close, scoresButton, "Deactivate");

		loc.recommendBtnLbl = HandlerButton<GoToGamePageBtn>("RecommendButton", menu, "GoToGamePage");
		Add<LikeUsBtn>(Label("LikeUsLabel", "", menu).gameObject);

		GameObject myGames = Obj("MyGamesButton", parent: games);
		Add<AudioSource>(myGames);
		var myGamesBtn = Add<MyGamesBtn>(myGames);
		myGamesBtn.myPanel = games;
		myGamesBtn.neighborPanel = menu;
		myGamesBtn.tapSound = Clip("tapSound");
		loc.morePlayBtnLbl = HandlerButton<PlayInMyGamesBtn>("MorePlayButton", games, "OpenURL");
		loc.morePlayBtnLbl2 = HandlerButton<PlayInMyGamesBtn>("MorePlayButton2", games, "PlayBasketballFrenzy", "UnlockNew10Lvls");

		GameObject banner = Obj("NewLevelBanner");
		UILabel bannerLabel = Label("BannerLabel", "", banner);
		GameObject unlockLabel = HandlerButton<PlayInMyGamesBtn>("UnlockButton", banner, "PlayBasketballFrenzy", "UnlockNew10Lvls");
		banner.SetActive(false);
		var showBanner = Add<ShowNewLevelBanner>(Obj("ShowNewLevelBanner"));
		showBanner.bannerBtnGO = banner;
		showBanner.bannerLblGO = bannerLabel.gameObject;
		showBanner.unlockBtnGO = unlockLabel;

		GameObject quit = Obj("QuitButton");
		Add<QuitBtnTopLeft>(quit);
		OnClick(quit, quit, "Quit");
		Add<DebugUI>(Obj("DebugUI")).debugText = Label("DebugLabel").gameObject;
	}

	/// <summary>
	/// The game-over panel: the score panel with the counting score label and the best-score label,
	/// the new-record stamp, the applause, the play-again and main-menu buttons on their panel, and
	/// the localized labels. Each button slides its own panel in and both panels out. NewRecordSet
	/// sits on a child of the score panel made after the best-score label, so the stamp slides with
	/// the panel and the pulse's tween runs before NewRecordSet looks at the label's scale.
	/// </summary>
	static void GameOverPanel()
	{
		GameObject scorePanel = Panel("ScorePanel", new Vector3(-600, 0, 0), Vector3.zero);
		GameObject yourScore = Label("YourScoreCaption", "", scorePanel).gameObject;
		GameObject score = Label("ScoreCountLabel", "0", scorePanel).gameObject;
		Add<AudioSource>(score);
		var count = Add<ScoreCount>(score);
		count.myParentPlane = scorePanel;
		count.ticScoreSound = Clip("ticScoreSound");
		GameObject bestCaption = Label("BestScoreCaption", "", scorePanel).gameObject;
		GameObject best = Label("BestScoreLabel", "", scorePanel).gameObject;
		Add<BestScore>(best);
		Add<UIPlayTween>(best);
		var pulse = Add<TweenScale>(best);
		pulse.from = Vector3.one;
		pulse.to = new Vector3(1.4f, 1.4f, 1);
		pulse.duration = 0.2f;

		GameObject newRecord = Obj("NewRecord", parent: scorePanel);
		Add<AudioSource>(newRecord);
		var record = Add<NewRecordSet>(newRecord);
		record.stampPrefab = Prefab(Add<UISprite>(Obj("NewRecordStamp")).gameObject);
		record.scoreGO = score;
		record.bestScore = best;
		record.stampSound = Clip("stampSound");
		record.bestScoreChangeSound = Clip("bestScoreChangeSound");
		record.sparksInBestScore = Clip("sparksInBestScore");
		record.smoke = Effect("StampSmoke", 2f).GetComponent<ParticleRenderer>();
		record.sparks = Effect("BestScoreSparks", 1f).GetComponent<ParticleRenderer>();

		GameObject applause = Obj("ApplauseSound");
		Add<AudioSource>(applause);
		var sound = Add<ApplauseSound>(applause);
		sound.scoreGO = score;
		sound.applauseSound = Clip("applauseSound");
		sound.fooSound = Clip("fooSound");

		GameObject buttons = Panel("ButtonsPanel", new Vector3(600, 0, 0), Vector3.zero);
		GameObject again = Obj("PlayAgainButton", parent: buttons);
		Add<AudioSource>(again);
		var play = Add<PlayAgainBtn>(again);
		play.myPanel = scorePanel;
		play.neighborPanel = buttons;
		play.tapSound = Clip("tapSound");
		GameObject toMenu = Obj("MainMenuButton", parent: buttons);
		Add<AudioSource>(toMenu);
		var menu = Add<MainMenuBtn>(toMenu);
		menu.myPanel = buttons;
		menu.neighborPanel = scorePanel;
		menu.tapSound = Clip("tapSound");

		var loc = Add<LocalizationGameOver>(Obj("LocalizationGameOver"));
		loc.inviteBtnLbl = Label("InviteLabel", "", buttons).gameObject;
		loc.shareBtnLbl = Label("ShareLabel", "", buttons).gameObject;
		loc.playAgainBtnLbl = Label("PlayAgainLabel", "", again).gameObject;
		loc.mainMenuBtnLbl = Label("MainMenuLabel", "", toMenu).gameObject;
		loc.bestScoreLbl = bestCaption;
		loc.yourScoreLbl = yourScore;
	}

	/// <summary>GameOverMenu and GameOverMenuClassic: the panel over the levels playing behind.</summary>
	static void GameOverMenu()
	{
		CanCore(false);
		GameOverPanel();
		ShootTrigger();
	}

	/// <summary>The panel alone; QuitBtn, which the can core carries elsewhere, comes with it.</summary>
	static void TargetsCrusherGameOver()
	{
		GameOverPanel();
		Add<QuitBtn>(Obj("QuitBtn"));
	}
}
