using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Starts a scene and reads the player's input from standard input, one command a line:
/// frames N, wait S, click NAME, toggle NAME, key KEY, swipe left|right|up|down,
/// touch TAG [KIND], show, where NAME. Each input command runs the frame it happens in.</summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Engine.Reported += line => Console.WriteLine(line);
		Play.Start(args.Length > 0 ? args[0] : "MainScreen");
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Console.Write(Play.Run(line));
			} catch (Exception e) {
				Console.WriteLine("? " + e.Message);
			}
		}
		return 0;
	}
}

/// <summary>The player's side: each command as the engine would deliver it.</summary>
public static class Play
{
	static readonly Vector3 screenCentre = new Vector3(Screen.width / 2, Screen.height / 2, 0);
	/// <summary>When the last scene was loaded, by the real clock.</summary>
	static float loadedAt = -1;

	static Play()
	{
		Engine.Reported += line => { if (line.StartsWith("load ")) loadedAt = Time.realtimeSinceStartup; };
	}

	public static void Start(string scene)
	{
		Engine.BuildScene = Scenes.Build;
		Engine.SceneNames.UnionWith(Scenes.Names);
		Engine.LoadScene(scene);
		FirstFrame();
	}

	/// <summary>The engine shows a newly loaded scene, running its first frame, before the player
	/// can touch it.</summary>
	static void FirstFrame()
	{
		while (loadedAt == Time.realtimeSinceStartup) {
			Engine.Frame();
		}
	}

	/// <summary>Runs one command line and returns what it prints.</summary>
	public static string Run(string line)
	{
		string printed = Command(line);
		FirstFrame();
		return printed;
	}

	static string Command(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) {
			return "";
		}
		switch (w[0]) {
			case "frames": Engine.Frames(int.Parse(w[1])); return "";
			case "wait": Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); return "";
			case "click": Click(w[1]); return "";
			case "toggle": Toggle(w[1]); return "";
			case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); return "";
			case "swipe": Swipe(w[1]); return "";
			case "touch": Touch(w[1], w.Length > 2 ? w[2] : null); return "";
			case "show": return Show();
			case "where": return Where(w[1]);
		}
		return "? " + w[0] + "\n";
	}

	public static void Wait(float seconds)
	{
		float end = Time.time + seconds;
		for (int i = 0; i < 100000 && Time.time + 1e-4f < end; i++) {
			Engine.Frame();
		}
	}

	static GameObject Active(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g == null) {
			throw new ArgumentException("no active object " + name);
		}
		return g;
	}

	/// <summary>A UI button runs its onClick while active and interactable; a UI library widget
	/// gets the OnClick message.</summary>
	public static void Click(string name)
	{
		GameObject g = Active(name);
		Button b = g.GetComponent<Button>();
		if (b != null) {
			if (b.IsActive() && b.interactable) {
				b.onClick.Invoke();
			}
		} else {
			g.SendMessage("OnClick");
		}
		Engine.Frame();
	}

	public static void Toggle(string name)
	{
		GameObject g = Active(name);
		UnityEngine.UI.Toggle t = g.GetComponent<UnityEngine.UI.Toggle>();
		if (t != null) {
			if (t.IsActive() && t.interactable) {
				t.isOn = !t.isOn;
			}
		} else {
			g.SendMessage("OnClick");
		}
		Engine.Frame();
	}

	public static void Key(KeyCode key)
	{
		Input.PressKey(key);
		Engine.Frame();
	}

	/// <summary>Presses the pointer at the screen's centre, drags it about 80 pixels over two frames
	/// and lets go.</summary>
	public static void Swipe(string direction)
	{
		// A finger's drag up or down is never quite straight: it drifts a little to the right.
		Vector3 d = direction == "left" ? Vector3.left : direction == "right" ? Vector3.right
			: new Vector3(0.05f, direction == "up" ? 1 : -1, 0);
		Input.SetPointer(true, screenCentre);
		Engine.Frame();
		Input.SetPointer(true, screenCentre + d * 40);
		Engine.Frame();
		Input.SetPointer(true, screenCentre + d * 80);
		Engine.Frame();
		Input.SetPointer(false, screenCentre + d * 80);
		Engine.Frame();
	}

	/// <summary>The player runs into a trigger of that tag: each active script on the player and
	/// its active children gets OnTriggerEnter, as each of its colliders would.</summary>
	public static void Touch(string tag, string arg)
	{
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		Collider col = Scenes.Trigger(tag, arg, player.transform.position);
		Deliver(player, col);
		Engine.Frame();
	}

	static void Deliver(GameObject g, Collider col)
	{
		g.SendMessage("OnTriggerEnter", col);
		foreach (Transform child in g.transform) {
			if (child.gameObject.activeInHierarchy) {
				Deliver(child.gameObject, col);
			}
		}
	}

	public static string Show()
	{
		var s = new System.Text.StringBuilder("scene " + Application.loadedLevelName + "\n");
		foreach (GameObject g in Engine.Scene().Where(g => g.activeInHierarchy)) {
			foreach (Component c in g.GetComponents<Component>()) {
				string v = c is Text ? ((Text)c).text : c is UILabel ? ((UILabel)c).text
					: c is UnityEngine.UI.Toggle ? ((UnityEngine.UI.Toggle)c).isOn.ToString() : c is UIToggle ? ((UIToggle)c).value.ToString()
					: c is Animator && ((Animator)c).enabled ? string.Join(" ", ((Animator)c).BoolsOn()) : null;
				if (v != null) {
					s.Append(c.GetType().Name.ToLower() + " " + g.name + " = " + v + "\n");
				}
			}
		}
		foreach (string label in GUI.labels) {
			s.Append("label " + label + "\n");
		}
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
		if (player != null) {
			s.Append("player " + player.transform.position + " heading " + player.transform.eulerAngles.y + "\n");
		}
		if (camera != null) {
			s.Append("camera " + camera.transform.position + " heading " + camera.transform.eulerAngles.y + "\n");
		}
		foreach (Item item in Engine.Scene().Select(g => g.GetComponent<Item>()).Where(i => i != null && i.itemActive)) {
			s.Append("item " + item.name + " " + item.transform.position + "\n");
		}
		foreach (KeyValuePair<string, object> p in PlayerPrefs.All()) {
			s.Append("saved " + p.Key + " = " + Convert.ToString(p.Value, CultureInfo.InvariantCulture) + "\n");
		}
		return s.ToString();
	}

	public static string Where(string prefix)
	{
		return string.Concat(Engine.Scene().Where(g => g.activeInHierarchy && g.name.StartsWith(prefix))
			.Select(g => g.name + " " + g.transform.position + "\n"));
	}
}
