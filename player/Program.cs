// The player: loads a scene, reads commands from standard input, one a line, and prints what the
// game shows and does. It stands in for the device and the physics engine; it sets no static field
// of the scripts and calls none of their methods.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// A command loop over one loaded scene. Each input command steps one 60 Hz frame, and the scene
/// name is printed whenever it changes.
/// </summary>
static class Program
{
	/// <summary>
	/// Loaded at start and saved at a normal exit, relative to the working directory.
	/// </summary>
	const string PrefsFile = "playerprefs.txt";
	const float FrameSeconds = 1f / 60f;

	static int Main(string[] args)
	{
		// Invariant culture for this and later threads, so number formatting and parsing use a dot
		// whatever the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// UTF-8 without a byte-order mark, so the output begins directly with text.
		Console.OutputEncoding = new UTF8Encoding(false);
		string first = args.Length > 0 ? args[0] : "MainMenu";
		EngineHost.LoadPrefs(PrefsFile);
		EngineHost.SceneBuilder = Scenes.Build;
		// On failure the program exits with code 1 before reading commands and without saving
		// prefs.
		if (!EngineHost.LoadScene(first))
		{
			Console.WriteLine("scene: " + first + " is not built");
			return 1;
		}
		// shown holds the last printed scene, so Step prints only changes.
		shown = first;
		Console.WriteLine("scene: " + first);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			List<string> words = Split(line);
			// Blank lines and # comments are skipped. quit leaves the loop, but prefs are still
			// saved.
			if (words.Count == 0 || words[0].StartsWith("#")) continue;
			if (words[0] == "quit") break;
			try
			{
				Run(words);
			}
			catch (PlayerError e)
			{
				Console.WriteLine("error: " + e.Message);
			}
			if (EngineHost.QuitRequested) break;
		}
		EngineHost.SavePrefs(PrefsFile);
		return 0;
	}

	static string shown;

	/// <summary>One frame; a scene change is printed.</summary>
	static void Step()
	{
		EngineHost.Frame(FrameSeconds);
		if (Application.loadedLevelName == shown) return;
		shown = Application.loadedLevelName;
		Console.WriteLine("scene: " + shown);
	}

	class PlayerError : Exception
	{
		public PlayerError(string message) : base(message) { }
	}

	static void Run(List<string> w)
	{
		switch (w[0])
		{
			case "wait":
				// Seconds become frames, rounded. wait 0.5 gives 30 frames, wait 0.01 gives 1, and
				// wait 0.005 gives none. The loop stops early on a quit request.
				int frames = (int)Math.Round(Number(w, 1) * 60);
				for (int i = 0; i < frames && !EngineHost.QuitRequested; i++) Step();
				break;
			// Input commands feed the host and then run exactly one frame so the game sees the
			// input. rest and show run no frame.
			case "press":
				EngineHost.Press(Point(w));
				Step();
				break;
			case "release":
				EngineHost.Release(Point(w));
				Step();
				break;
			case "key":
				KeyCode key;
				// Key names must match KeyCode member names; the parse is case-sensitive.
				if (w.Count < 2 || !Enum.TryParse(w[1], out key)) throw new PlayerError("no key " + (w.Count > 1 ? w[1] : ""));
				EngineHost.KeyDown(key);
				Step();
				break;
			case "click":
				Click(Object(w, 1), w.Count > 2 ? w[2] : null);
				Step();
				break;
			case "hit":
			case "part":
				// hit and part share a branch; the bool tells the host which one it is.
				EngineHost.ReportContact(Object(w, 1), Object(w, 2), w[0] == "hit");
				Step();
				break;
			case "rest":
				EngineHost.Rest();
				break;
			case "show":
				// show NAME also finds inactive objects by name; show alone lists the scene.
				if (w.Count > 1) ShowObject(Object(w, 1, true));
				else Show();
				break;
			default:
				throw new PlayerError("unknown command " + w[0]);
		}
	}

	/// <summary>OnClick and the handlers the button names, or only the named handler.</summary>
	static void Click(GameObject button, string handler)
	{
		List<Build.Handler> handlers;
		Build.clickHandlers.TryGetValue(button, out handlers);
		// With no name, this sends OnClick and then every registered handler in order. With a
		// name, it sends only matching handlers. If none match, the name goes straight to the
		// button: click ScoresButton Deactivate sends Deactivate to ScoresButton itself.
		if (handler == null) EngineHost.SendMessage(button, "OnClick");
		bool named = false;
		foreach (Build.Handler h in handlers ?? new List<Build.Handler>())
		{
			if (handler != null && h.method != handler) continue;
			EngineHost.SendMessage(h.target, h.method);
			named = true;
		}
		if (handler != null && !named) EngineHost.SendMessage(button, handler);
	}

	static float Number(List<string> w, int i)
	{
		float v;
		// A missing or unparsable word throws PlayerError.
		if (w.Count <= i || !float.TryParse(w[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v)) throw new PlayerError("a number is missing");
		return v;
	}

	/// <summary>X Y in pixels from the bottom left, or the screen point of an object.</summary>
	static Vector3 Point(List<string> w)
	{
		float x;
		// Two words after the command, the first numeric, mean a pixel point. If the second is not
		// a number, Number throws instead of falling back to an object. A lone number is looked up
		// as an object name.
		if (w.Count > 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return new Vector3(x, Number(w, 2), 0);
		GameObject go = Object(w, 1);
		var gt = go.GetComponent<GUITexture>();
		if (gt != null)
		{
			Rect r = gt.pixelInset;
			Vector3 p = go.transform.position;
			// The centre of the inset, offset by the normalised position scaled to the screen.
			// Example: x 0.5 on an 800-pixel screen with inset x -32, width 64 gives 400 - 32 + 32
			// = 400.
			return new Vector3(r.x + p.x * Screen.width + r.width / 2, r.y + p.y * Screen.height + r.height / 2, 0);
		}
		// Any other object is projected through the main camera, and depth is dropped.
		Vector3 s = Camera.main.WorldToScreenPoint(go.transform.position);
		return new Vector3(s.x, s.y, 0);
	}

	/// <summary>NAME or NAME#K among the active objects; a name no object has may be a tag.</summary>
	static GameObject Object(List<string> w, int i, bool inactiveToo = false)
	{
		if (w.Count <= i) throw new PlayerError("an object name is missing");
		string name = w[i];
		int k = 1;
		int hash = name.LastIndexOf('#');
		// NAME#K picks the K-th match, counting from 1. A leading # or a non-number after the last
		// # keeps the whole word as the name, with K 1.
		if (hash > 0 && int.TryParse(name.Substring(hash + 1), out k)) name = name.Substring(0, hash);
		else k = 1;
		List<GameObject> all = EngineHost.SceneObjects();
		// Passes in order; the first with at least K matches wins: active by name, then active by
		// tag, then, for show, inactive by name. Example: Ball#2 with no object named Ball returns
		// the second active object tagged Ball.
		foreach (Func<GameObject, bool> match in new Func<GameObject, bool>[] {
			go => go.activeInHierarchy && go.name == name,
			go => go.activeInHierarchy && go.tag == name,
			go => inactiveToo && go.name == name })
		{
			List<GameObject> found = all.FindAll(go => match(go));
			if (found.Count >= k) return found[k - 1];
		}
		throw new PlayerError("no object " + w[i]);
	}

	static List<string> Split(string line)
	{
		var words = new List<string>();
		var word = new StringBuilder();
		bool quoted = false, any = false;
		foreach (char c in line)
		{
			// Quotes toggle quoting and are dropped: "a b" is one word a b, and "" gives an empty
			// word.
			if (c == '"') { quoted = !quoted; any = true; }
			else if (char.IsWhiteSpace(c) && !quoted)
			{
				if (any) words.Add(word.ToString());
				word.Clear();
				any = false;
			}
			else { word.Append(c); any = true; }
		}
		if (any) words.Add(word.ToString());
		return words;
	}

	/// <summary>
	/// At most two decimals and no trailing zeros: 1 prints 1 and 1.2345 prints 1.23.
	/// </summary>
	static string F(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }

	static string Texture(object t)
	{
		var tex = t as Texture;
		if (tex == null) return "none";
		// An unnamed texture is shown as # plus its instance id.
		return tex.name != "" ? tex.name : "#" + tex.GetInstanceID();
	}

	static void Show()
	{
		Console.WriteLine("scene: " + Application.loadedLevelName);
		// Only active objects, in the order SceneObjects returns them.
		List<GameObject> all = EngineHost.SceneObjects().FindAll(go => go.activeInHierarchy);
		foreach (GameObject go in all)
		{
			var label = go.GetComponent<UILabel>();
			if (label != null) Console.WriteLine("label: " + go.name + ": " + label.text);
			var text = go.GetComponent<TextMesh>();
			if (text != null) Console.WriteLine("text: " + go.name + ": " + text.text);
		}
		foreach (EngineHost.GuiDraw d in EngineHost.LastGui ?? new List<EngineHost.GuiDraw>())
		{
			// String content is quoted. Anything else goes through Texture, which prints none for
			// a null or a non-texture.
			string what = d.content is string ? "\"" + d.content + "\"" : Texture(d.content);
			Console.WriteLine("gui: " + d.kind + " " + what + " at " + d.rect + " alpha " + F(d.alpha));
		}
		foreach (GameObject go in all)
		{
			var gt = go.GetComponent<GUITexture>();
			if (gt != null && gt.enabled) Console.WriteLine("guitexture: " + go.name + " at " + gt.pixelInset + " texture " + Texture(gt.texture));
		}
		foreach (GameObject go in all)
		{
			// Only spawned copies are listed, since Instantiate names them with a (Clone) suffix.
			if (!go.name.EndsWith("(Clone)")) continue;
			Rigidbody rb = go.rigidbody;
			Console.WriteLine("object: " + go.name + " at " + go.transform.position + (rb != null ? " velocity " + rb.velocity : ""));
		}
		Console.WriteLine("volume: " + F(AudioListener.volume));
		Console.WriteLine("timescale: " + F(Time.timeScale));
		foreach (var pair in EngineHost.Prefs()) Console.WriteLine("pref: " + pair.Key + " = " + pair.Value);
	}

	static void ShowObject(GameObject go)
	{
		// Prints only the parts the object has, in a fixed order. Position is in world space,
		// scale is local.
		Console.WriteLine("object: " + go.name + (go.activeInHierarchy ? " active" : " inactive"));
		Console.WriteLine("position: " + go.transform.position);
		Console.WriteLine("scale: " + go.transform.localScale);
		Rigidbody rb = go.rigidbody;
		if (rb != null) Console.WriteLine("velocity: " + rb.velocity);
		Renderer r = go.renderer;
		if (r != null) Console.WriteLine("renderer: " + (r.enabled ? "enabled" : "disabled") + " color " + r.material.color);
		var light = go.GetComponent<Light>();
		if (light != null) Console.WriteLine("light: color " + light.color + " intensity " + F(light.intensity));
		var label = go.GetComponent<UILabel>();
		if (label != null) Console.WriteLine("label: " + label.text);
		var widget = go.GetComponent<UIWidget>();
		if (widget != null) Console.WriteLine("widget: color " + widget.color);
		var text = go.GetComponent<TextMesh>();
		if (text != null) Console.WriteLine("text: " + text.text);
		var gt = go.GetComponent<GUITexture>();
		if (gt != null) Console.WriteLine("guitexture: " + (gt.enabled ? "enabled" : "disabled") + " inset " + gt.pixelInset + " texture " + Texture(gt.texture));
		var animator = go.GetComponent<Animator>();
		if (animator != null) Console.WriteLine("animator: " + (animator.enabled ? "enabled" : "disabled") + (animator.runtimeAnimatorController != null ? " controller " + animator.runtimeAnimatorController.name : ""));
	}
}
