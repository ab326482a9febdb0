// Stand-in for the engine's main loop, and the host calls that the player uses in its place: load a
// scene through a registered builder, run one frame, set the mouse and keys, report contacts and
// rest, mark prefab assets. Messages go by name through reflection, as Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal enum Activation { Wake, Sleep }

		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
			public int frame;
		}

		public class GuiDraw
		{
			public string kind;
			public object content;
			public Rect rect;
			public float alpha;
			public int depth;
		}

		class Contact
		{
			public GameObject a, b;
			public bool enter;
		}

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Contact> contacts = new List<Contact>();
		static readonly List<KeyValuePair<GameObject, string>> clicks = new List<KeyValuePair<GameObject, string>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static GameObject mouseTarget;
		static int frameCount;
		static float fixedTime;
		internal static bool loading;
		internal static string pendingLevel;
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static List<GuiDraw> guiDrawn = new List<GuiDraw>();

		/// <summary>Where the engine prints: logs, sounds, opened pages, exceptions.</summary>
		public static Action<string> Output = Console.WriteLine;

		/// <summary>Builds the named scene's objects; returns false for a scene it does not know.</summary>
		public static Func<string, bool> SceneBuilder;

		public static int ExceptionCount { get; private set; }
		public static bool QuitRequested { get; internal set; }

		/// <summary>What OnGUI drew in the last frame.</summary>
		public static List<GuiDraw> LastGui { get; private set; }

		/// <summary>Every scene object, active or not, in creation order.</summary>
		public static List<GameObject> SceneObjects()
		{
			scene.RemoveAll(go => go.destroyed);
			return new List<GameObject>(scene);
		}

		internal static List<GameObject> ActiveObjects()
		{
			var active = new List<GameObject>();
			foreach (GameObject go in scene)
			{
				if (!go.destroyed && go.activeInHierarchy) active.Add(go);
			}
			return active;
		}

		internal static void Created(GameObject go) { scene.Add(go); }

		/// <summary>Takes the object and its children out of the scene: a prefab asset, never found or updated.</summary>
		public static void MarkPrefab(GameObject go)
		{
			go.prefab = true;
			scene.Remove(go);
			foreach (Transform child in go.transform.children) MarkPrefab(child.gameObject);
		}

		public static void LoadPrefs(string path) { PlayerPrefs.Load(path); }
		public static void SavePrefs(string path) { PlayerPrefs.Save(path); }
		public static IEnumerable<KeyValuePair<string, int>> Prefs() { return PlayerPrefs.values; }

		/// <summary>Every scene object goes, the builder makes the new scene, then its objects wake.</summary>
		public static bool LoadScene(string name)
		{
			foreach (GameObject go in ActiveObjects())
			{
				if (go.transform.parent == null) Activated(go, Activation.Sleep);
			}
			foreach (GameObject go in scene) MarkDestroyed(go);
			scene.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			contacts.Clear();
			clicks.Clear();
			mouseTarget = null;
			Application.loadedLevelName = name;
			loading = true;
			bool known;
			try
			{
				known = SceneBuilder(name);
			}
			finally
			{
				loading = false;
			}
			foreach (GameObject go in SceneObjects())
			{
				if (go.transform.parent == null) Activated(go, Activation.Wake);
			}
			return known;
		}

		public static void Press(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.down = Input.held = true;
		}

		public static void Release(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.up = true;
			Input.held = false;
		}

		public static void KeyDown(KeyCode key) { Input.keysDown.Add(key); }

		/// <summary>The physics engine reports that a and b touch (enter) or part.</summary>
		public static void ReportContact(GameObject a, GameObject b, bool enter)
		{
			contacts.Add(new Contact { a = a, b = b, enter = enter });
		}

		/// <summary>Every rigidbody comes to rest.</summary>
		public static void Rest()
		{
			foreach (GameObject go in ActiveObjects())
			{
				Rigidbody rb = go.rigidbody;
				if (rb != null) rb.velocity = rb.angularVelocity = Vector3.zero;
			}
		}

		/// <summary>Sends a message to every script on the object in the next frame, as a UI click would.</summary>
		public static void SendMessage(GameObject go, string method)
		{
			clicks.Add(new KeyValuePair<GameObject, string>(go, method));
		}

		/// <summary>Runs one frame of realSeconds; game time follows Time.timeScale.</summary>
		public static void Frame(float realSeconds)
		{
			frameCount++;
			Time.deltaTime = realSeconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour mb in live)
			{
				if (!mb.started && Alive(mb))
				{
					mb.started = true;
					Send(mb, "Start", null);
				}
			}
			DispatchContacts();
			DispatchMouse();
			var now = new List<KeyValuePair<GameObject, string>>(clicks);
			clicks.Clear();
			foreach (var click in now)
			{
				if (click.Key) SendAll(click.Key, click.Value, null);
			}
			// FixedUpdate once for each 0.02 s physics step of game time that this frame covers.
			for (fixedTime += Time.deltaTime; fixedTime >= 0.02f; fixedTime -= 0.02f)
			{
				foreach (MonoBehaviour mb in live)
				{
					if (mb.started && Alive(mb)) Send(mb, "FixedUpdate", null);
				}
			}
			foreach (MonoBehaviour mb in live)
			{
				if (mb.started && Alive(mb)) Send(mb, "Update", null);
			}
			RunPending();
			guiDrawn = new List<GuiDraw>();
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!mb.started || Find(mb.GetType(), "OnGUI") == null) continue;
				GUI.color = Color.white;
				GUI.depth = 0;
				Send(mb, "OnGUI", null);
			}
			LastGui = guiDrawn;
			ProcessDestroy();
			Input.down = Input.up = false;
			Input.keysDown.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				if (!LoadScene(level)) Output("scene: " + level + " is not built");
			}
		}

		static bool Alive(MonoBehaviour mb)
		{
			return !mb.destroyed && !mb.gameObject.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in ActiveObjects())
			{
				foreach (Component c in go.components)
				{
					var mb = c as MonoBehaviour;
					if (mb != null && !mb.destroyed && mb.enabled && mb.awoken) list.Add(mb);
				}
			}
			return list;
		}

		static void DispatchContacts()
		{
			var now = new List<Contact>(contacts);
			contacts.Clear();
			foreach (Contact c in now)
			{
				if (!c.a || !c.b) continue;
				Collider ca = c.a.GetComponent<Collider>(), cb = c.b.GetComponent<Collider>();
				bool trigger = (ca != null && ca.isTrigger) || (cb != null && cb.isTrigger);
				if (trigger)
				{
					string message = c.enter ? "OnTriggerEnter" : "OnTriggerExit";
					SendAll(c.a, message, cb);
					SendAll(c.b, message, ca);
				}
				else
				{
					string message = c.enter ? "OnCollisionEnter" : "OnCollisionExit";
					SendAll(c.a, message, MakeCollision(c.a, c.b, cb));
					SendAll(c.b, message, MakeCollision(c.b, c.a, ca));
				}
			}
		}

		/// <summary>The contact lies on this body's bounds, the side that faces the other.</summary>
		static Collision MakeCollision(GameObject self, GameObject other, Collider otherCollider)
		{
			Vector3 normal = (self.transform.position - other.transform.position).normalized;
			Collider own = self.GetComponent<Collider>();
			Vector3 point = own != null ? own.ClosestPoint(other.transform.position) : self.transform.position;
			return new Collision { gameObject = other, collider = otherCollider, contacts = new[] { new ContactPoint { point = point, normal = normal } } };
		}

		/// <summary>A press goes to the GUITexture under the point, else to the first collider the camera ray meets.</summary>
		static void DispatchMouse()
		{
			if (Input.down)
			{
				mouseTarget = null;
				foreach (GameObject go in ActiveObjects())
				{
					var gt = go.GetComponent<GUITexture>();
					if (gt != null && gt.enabled && gt.ScreenRect.Contains(Input.mousePosition))
					{
						mouseTarget = go;
						break;
					}
				}
				Camera cam = Camera.main;
				RaycastHit hit;
				if (mouseTarget == null && cam != null && Physics.Raycast(cam.transform.position, cam.ScreenPointToRay(Input.mousePosition).direction, out hit))
					mouseTarget = hit.collider.gameObject;
				if (mouseTarget != null) SendAll(mouseTarget, "OnMouseDown", null);
			}
			if (Input.up && mouseTarget != null)
			{
				if (mouseTarget) SendAll(mouseTarget, "OnMouseUp", null);
				mouseTarget = null;
			}
		}

		static void SendAll(GameObject go, string method, object arg)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed) Send((MonoBehaviour)c, method, arg);
			}
		}

		/// <summary>Invokes and coroutine waits that fall due, in order of their time.</summary>
		static void RunPending()
		{
			var due = invokes.FindAll(p => p.due <= Time.time && p.frame < frameCount);
			due.Sort((x, y) => x.due.CompareTo(y.due));
			foreach (Pending p in due)
			{
				invokes.Remove(p);
				if (p.owner.destroyed || p.owner.gameObject.destroyed) continue;
				if (p.routine != null) Step(p);
				else Send(p.owner, p.method, null);
			}
		}

		internal static void Step(Pending p)
		{
			try
			{
				if (!p.routine.MoveNext()) return;
			}
			catch (Exception e)
			{
				Report(e);
				return;
			}
			var wait = p.routine.Current as WaitForSeconds;
			p.due = Time.time + (wait != null ? wait.seconds : 0);
			p.frame = frameCount;
			invokes.Add(p);
		}

		static void ProcessDestroy()
		{
			while (destroyQueue.Count > 0)
			{
				var now = new List<Object>(destroyQueue);
				destroyQueue.Clear();
				foreach (Object o in now)
				{
					if (o.destroyed) continue;
					var go = o as GameObject;
					if (go != null)
					{
						if (go.activeInHierarchy) Activated(go, Activation.Sleep);
						if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
						MarkDestroyed(go);
						continue;
					}
					var c = (Component)o;
					var mb = c as MonoBehaviour;
					if (mb != null && mb.enabled && c.gameObject.activeInHierarchy) Send(mb, "OnDisable", null);
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			scene.RemoveAll(go => go.destroyed);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
		}

		/// <summary>
		/// An object that becomes active wakes its scripts (Awake once, then OnEnable); one that
		/// becomes inactive disables them and stops their coroutines.
		/// </summary>
		internal static void Activated(GameObject go, Activation change)
		{
			if (loading || go.prefab) return;
			var subtree = new List<GameObject>();
			Collect(go, subtree);
			foreach (GameObject g in subtree)
			{
				foreach (Component c in g.components.ToArray())
				{
					var mb = c as MonoBehaviour;
					if (mb == null || mb.destroyed) continue;
					if (change == Activation.Wake) Woken(mb);
					else
					{
						invokes.RemoveAll(p => p.owner == mb && p.routine != null);
						if (mb.enabled && mb.awoken) Send(mb, "OnDisable", null);
					}
				}
			}
		}

		static void Collect(GameObject go, List<GameObject> into)
		{
			if (!go.activeSelf) return;
			into.Add(go);
			foreach (Transform child in go.transform.children) Collect(child.gameObject, into);
		}

		internal static void Woken(MonoBehaviour mb)
		{
			if (loading || mb.gameObject.prefab) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake", null);
			}
			if (mb.enabled && !mb.destroyed) Send(mb, "OnEnable", null);
		}

		static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		/// <summary>Calls the named method, of any visibility, with no parameter or with arg.</summary>
		internal static void Send(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return;
			try
			{
				object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (result is IEnumerator) mb.StartCoroutine((IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		/// <summary>Logs the exception as Unity does, and the frame goes on.</summary>
		static void Report(Exception e)
		{
			ExceptionCount++;
			string text = e.GetType().Name + ": " + e.Message;
			Output("exception: " + text);
			if (Application.logCallback != null) Application.logCallback(text, e.StackTrace ?? "", LogType.Exception);
		}
	}
}
