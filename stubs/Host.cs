// The host's part of the Unity stand-in: the current scene, the scene table that LoadLevel builds
// from, the frame loop (Start, Update, OnGUI, due invokes, then a pending scene load), input for
// the next frame, and filling a component's empty engine fields as a scene file would.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Builds each named scene in code; an unknown name gives an empty scene.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static string pendingLevel;
		static double now;

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float repeat;
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Add (new Invocation { target = target, method = method, due = now + delay, repeat = repeat });
		}

		/// <summary>Destroys the current scene and builds the named one now.</summary>
		public static void Load (string name)
		{
			foreach (GameObject o in objects) {
				o.destroyed = true;
				foreach (Component c in o.components)
					c.destroyed = true;
			}
			objects.Clear ();
			invokes.Clear ();
			pendingLevel = null;
			ClearInput ();
			Application.loadedLevelName = name;
			Console.WriteLine ("Scene: " + name);
			Action build;
			if (Scenes.TryGetValue (name, out build))
				build ();
		}

		/// <summary>Runs one frame of the given length in seconds, scaled by Time.timeScale.</summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ())
				foreach (Component c in o.components)
					if (c is MonoBehaviour)
						behaviours.Add ((MonoBehaviour)c);
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && !b.destroyed && b.isActiveAndEnabled) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (string phase in new[] { "Update", "OnGUI" })
				foreach (MonoBehaviour b in behaviours)
					if (b.started && !b.destroyed && b.isActiveAndEnabled)
						Call (b, phase);
			for (Invocation next = Due (); next != null; next = Due ()) {
				if (next.repeat < 0)
					invokes.Remove (next);
				else
					next.due += next.repeat;
				if (!Call (next.target, next.method))
					Debug.Log ("Trying to Invoke method: " + next.target.GetType ().Name + "." + next.method + " couldn't be called.");
			}
			ClearInput ();
			if (pendingLevel != null)
				Load (pendingLevel);
		}

		/// <summary>Runs frames of step seconds for the given time.</summary>
		public static void Run (float seconds, float step = 0.05f)
		{
			for (float t = 0; t < seconds - 0.0001f; t += step)
				Frame (step);
		}

		static Invocation Due ()
		{
			Invocation first = null;
			foreach (Invocation i in invokes)
				if (i.due <= now + 0.0001 && (first == null || i.due < first.due))
					first = i;
			return first;
		}

		static bool Call (MonoBehaviour target, string name)
		{
			MethodInfo method = target.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method == null || target.destroyed)
				return target.destroyed;
			method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, null, null);
			return true;
		}

		public static void Press (Vector2 point)
		{
			Input.mousePosition = new Vector3 (point.x, point.y, 0);
			Input.buttonDown = true;
		}

		public static void Release (Vector2 point)
		{
			Input.mousePosition = new Vector3 (point.x, point.y, 0);
			Input.buttonUp = true;
		}

		public static void Key (KeyCode key)
		{
			Input.keyDown = key;
		}

		/// <summary>One finger for the next frame; it also moves, presses or releases mouse button 0.</summary>
		public static void Touch (TouchPhase phase, Vector2 point)
		{
			Input.touches = new[] { new Touch { phase = phase, position = point } };
			Input.mousePosition = new Vector3 (point.x, point.y, 0);
			Input.buttonDown = phase == TouchPhase.Began;
			Input.buttonUp = phase == TouchPhase.Ended;
		}

		/// <summary>Presses and releases on a GUITexture's centre, or over an object's position.</summary>
		public static void Tap (Object target)
		{
			GameObject o = target is Component ? ((Component)target).gameObject : (GameObject)target;
			GUITexture texture = o.GetComponent<GUITexture> ();
			Rect r = texture != null ? texture.GetScreenRect () : new Rect ();
			Vector2 point = texture != null ? new Vector2 (r.x + r.width / 2, r.y + r.height / 2) : Camera.main.WorldToScreenPoint (o.transform.position);
			Press (point);
			Frame (0.02f);
			Release (point);
			Frame (0.02f);
		}

		static void ClearInput ()
		{
			Input.buttonDown = false;
			Input.buttonUp = false;
			Input.keyDown = null;
			Input.touches = new Touch[0];
		}

		/// <summary>
		/// Gives each empty public field of an engine type a new object named after the field, as a
		/// scene file would; arrays, places, parents and extra components are the scene's to set.
		/// </summary>
		public static T Fill<T> (T component) where T : Component
		{
			foreach (FieldInfo f in component.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				Type type = f.FieldType;
				if (f.GetValue (component) != null || !typeof(Object).IsAssignableFrom (type) || type.Namespace != "UnityEngine")
					continue;
				Object made;
				if (type == typeof(GameObject))
					made = new GameObject (f.Name);
				else if (typeof(Component).IsAssignableFrom (type))
					made = new GameObject (f.Name).AddComponent (type);
				else {
					made = (Object)Activator.CreateInstance (type);
					made.name = f.Name;
				}
				f.SetValue (component, made);
			}
			return component;
		}
	}
}
