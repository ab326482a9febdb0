// Stand-in for the NGUI widgets, tweens and helpers that the scripts call. Nothing is drawn; the
// tweens really run over game time and end exactly on their from or to value.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public int width = 100;
	public int height = 100;
}

/// <summary>
/// Runs toward to (forward) or from, going on from where it stands; at the end it sets the value
/// exactly and disables itself. A disabled tween does not run.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;
	int direction = 1;

	public void Play(bool forward)
	{
		direction = forward ? 1 : -1;
		enabled = true;
	}

	/// <summary>Back to the start of the given direction.</summary>
	internal void Reset(bool forward)
	{
		factor = forward ? 0 : 1;
		Apply(factor);
	}

	void Update()
	{
		factor = Mathf.Clamp01(factor + direction * (duration > 0 ? Time.deltaTime / duration : 1f));
		Apply(factor);
		if ((direction > 0 && factor >= 1f) || (direction < 0 && factor <= 0f)) enabled = false;
	}

	protected abstract void Apply(float t);
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void Apply(float t)
	{
		GetComponent<UIWidget>().color = t >= 1f ? to : t <= 0f ? from : Color.Lerp(from, to, t);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float t)
	{
		transform.localPosition = t >= 1f ? to : t <= 0f ? from : Vector3.Lerp(from, to, t);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Apply(float t)
	{
		transform.localScale = t >= 1f ? to : t <= 0f ? from : Vector3.Lerp(from, to, t);
	}
}

/// <summary>Plays the tweens on its target, its own object unless set, from their start when resetOnPlay.</summary>
public class UIPlayTween : MonoBehaviour
{
	public GameObject tweenTarget;
	public bool resetOnPlay;

	public void Play(bool forward)
	{
		GameObject target = tweenTarget != null ? tweenTarget : gameObject;
		foreach (UITweener tw in target.GetComponents<UITweener>())
		{
			if (resetOnPlay) tw.Reset(forward);
			tw.Play(forward);
		}
	}
}

public static class NGUITools
{
	/// <summary>An instance of the prefab under the parent, at its local origin.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		var go = (GameObject)Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		return go;
	}

	/// <summary>The object and, when activating, its children.</summary>
	public static void SetActive(GameObject go, bool state)
	{
		if (state)
		{
			foreach (Transform child in go.transform) child.gameObject.SetActive(true);
		}
		go.SetActive(state);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		go.SetActive(state);
	}

	/// <summary>Leaves its parent at once, and goes at the end of the frame.</summary>
	public static void Destroy(Object obj)
	{
		if (obj is GameObject) ((GameObject)obj).transform.parent = null;
		Object.Destroy(obj);
	}

	public static AudioSource PlaySound(AudioClip clip)
	{
		if (AudioListener.volume > 0) EngineHost.Output("sound: " + (clip != null ? clip.name : "null"));
		return null;
	}
}
