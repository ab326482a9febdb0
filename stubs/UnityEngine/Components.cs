// Stand-in for Unity's camera, light, renderer, text, texture, GUI, sound and animator types.
// Nothing is rendered: GUI calls are recorded for the host to print, sounds print their clip.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A perspective camera with a vertical field of view of 60 degrees on the 480x800 screen.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineHost.ActiveObjects())
				{
					var cam = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && cam != null && cam.enabled) return cam;
				}
				return null;
			}
		}

		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		float HalfHeight { get { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
		float Aspect { get { return (float)pixelWidth / pixelHeight; } }

		/// <summary>z of the point is its distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float h = HalfHeight * position.z;
			var local = new Vector3((2 * position.x / pixelWidth - 1) * h * Aspect, (2 * position.y / pixelHeight - 1) * h, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			if (Mathf.Abs(local.z) < 1E-06f) return new Vector3(0, 0, local.z);
			float h = HalfHeight * local.z;
			return new Vector3((local.x / (h * Aspect) + 1) * 0.5f * pixelWidth, (local.y / h + 1) * 0.5f * pixelHeight, local.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, 1));
			return new Ray(transform.position, far - transform.position);
		}
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1;
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public Material() { }

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class ParticleRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	/// <summary>A real pixel array; the game's art is a blank placeholder.</summary>
	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			if (x < 0 || y < 0 || x + blockWidth > width || y + blockHeight > height)
				throw new UnityException("Texture rectangle is out of bounds");
			var block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
			{
				for (int i = 0; i < blockWidth; i++) block[j * blockWidth + i] = pixels[(y + j) * width + x + i];
			}
			return block;
		}

		public void SetPixels(Color[] colors)
		{
			if (colors.Length != pixels.Length) throw new UnityException("SetPixels: array size does not match the texture");
			colors.CopyTo(pixels, 0);
		}

		public void Apply() { }
	}

	public class UnityException : System.Exception
	{
		public UnityException(string message) : base(message) { }
	}

	/// <summary>Covers pixelInset, moved by its position given as a fraction of the screen.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		internal Rect ScreenRect
		{
			get
			{
				Vector3 p = transform.position;
				return new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
			}
		}
	}

	public enum FontStyle
	{
		Normal = 0,
		Bold = 1,
	}

	public enum TextAnchor
	{
		UpperLeft = 0,
		MiddleCenter = 4,
	}

	public class GUIStyleState
	{
		public Color textColor = Color.white;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public int fontSize;
	}

	public class GUISkin : Object
	{
	}

	/// <summary>Records what is drawn this frame: text or texture, its rect, and GUI.color's alpha.</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static GUISkin skin;

		internal static void Record(object content, Rect position, string kind)
		{
			EngineHost.guiDrawn.Add(new EngineHost.GuiDraw { kind = kind, content = content, rect = position, alpha = color.a, depth = depth });
		}

		public static void Label(Rect position, string text) { Record(text, position, "label"); }
		public static void Label(Rect position, string text, GUIStyle style) { Record(text, position, "label"); }
		public static void Label(Rect position, Texture image) { Record(image, position, "label"); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Record(image, position, "label"); }
		public static void DrawTexture(Rect position, Texture image) { Record(image, position, "texture"); }
	}

	public class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Prints the clip while the listener's volume is above 0.</summary>
		public void PlayOneShot(AudioClip clip)
		{
			if (AudioListener.volume > 0) EngineHost.Output("sound: " + (clip != null ? clip.name : "null"));
		}
	}

	public class RuntimeAnimatorController : Object
	{
	}

	/// <summary>Animations are not played; the enabled flag and controller are kept.</summary>
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
	}
}
