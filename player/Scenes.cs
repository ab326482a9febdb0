// The scene builders, by the scene names the scripts load.
static partial class Scenes
{
	/// <summary>
	/// Returns true only when the name matches a case, and false for any other name.
	/// </summary>
	public static bool Build(string name)
	{
		// Runs before the name is matched, so it also runs when false is returned.
		global::Build.Clear();
		switch (name)
		{
			case "TinShot2": TinShot2(); return true;
			case "TinShotClassic": TinShotClassic(); return true;
			case "TargetsCrusher": TargetsCrusher(); return true;
			case "MainMenu": MainMenu(); return true;
			case "GameOverMenu": GameOverMenu(); return true;
			// The classic game-over scene reuses the GameOverMenu builder.
			case "GameOverMenuClassic": GameOverMenu(); return true;
			case "TargetsCrusherGameOver": TargetsCrusherGameOver(); return true;
			default: return false;
		}
	}
}
