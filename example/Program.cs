// The start: does the engine's part in a console. It loads scene 1, the main menu, and reads typed
// commands from standard input, one a line (see README.md).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static void Main() {
		Start();
		Run(Console.In);
	}

	public static void Start() {
		// Must be set before the first load, since Flush calls buildScene to make each scene.
		Engine.buildScene = Scenes.Build;
		Application.LoadLevel(1);
		// LoadLevel only records the level; Flush then builds scene 1 and runs its first frame, so
		// the menu's behaviours have started before any command is read.
		Engine.Flush();
	}

	public static void Run(TextReader input) {
		string line;
		// Stops at end of input or once Do returns false.
		while ((line = input.ReadLine()) != null && Do(line)) { }
	}

	/// <summary>Carries out one command; false once the game is to end.</summary>
	public static bool Do(string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return true;
		try {
			switch (word[0]) {
			case "quit": return false;
			case "frames": Frames(int.Parse(word[1])); break;
			// Names may hold spaces, so the rest of the line is joined back into one name.
			case "click": Click(string.Join(" ", word.Skip(1))); break;
			case "slide": Slide(word[1], Number(word[2])); break;
			case "hit": Hit(word[1], word.Length > 2 ? Number(word[2]) : 0); break;
			case "drag": Drag(Number(word[1]), Number(word[2])); break;
			case "show":
				if (word.Length == 1) Console.WriteLine(string.Join(", ", Engine.objects.Where(g => g.activeInHierarchy)));
				else Show(string.Join(" ", word.Skip(1)));
				break;
			default: Console.WriteLine("unknown command: " + word[0]); break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine("bad command: " + line);
		}
		// Also false when a script called Application.Quit during this command.
		return !Engine.quit;
	}

	static float Number(string text) {
		// Invariant culture, so 0.5 parses the same under every locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Active(string name) {
		GameObject g = GameObject.Find(name);
		if (g == null) Console.WriteLine("no active object " + name);
		return g;
	}

	static void Frames(int count) {
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
	}

	static void Click(string name) {
		GameObject g = Active(name);
		if (g == null) return;
		// Behaviours not started yet, such as those on a panel the last click showed, run Start
		// before OnClick reaches them.
		Engine.StartAll();
		g.SendMessage("OnClick");
		// The frame lets Update react and applies the destroys and any scene load the click asked
		// for.
		Engine.Frame();
	}

	static void Slide(string name, float value) {
		GameObject g = Active(name);
		if (g == null) return;
		if (g.GetComponent<UISlider>() == null) Console.WriteLine(name + " has no slider");
		else {
			g.GetComponent<UISlider>().sliderValue = value;
			Engine.Frame();
		}
	}

	/// <summary>The newest live bullet collides with name, the contact point distance from its origin.</summary>
	static void Hit(string name, float distance) {
		GameObject bullet = Engine.objects.LastOrDefault(g => g.GetComponent<BulletCollision>() != null);
		GameObject target = Active(name);
		// The target is checked first, so a missing target is reported even when no bullet is in
		// flight.
		if (target == null) return;
		if (bullet == null) {
			Console.WriteLine("no bullet in flight");
			return;
		}
		// A target at (2, 1, 30) with distance 0.5 gives a contact at (2.5, 1, 30).
		ContactPoint contact = new ContactPoint { point = target.transform.position + Vector3.right * distance };
		bullet.SendMessage("OnCollisionEnter", new Collision { gameObject = target, transform = target.transform, contacts = new[] { contact } });
		// Flush, not Frame: the collision's destroys and loads take effect without advancing time
		// or running Update.
		Engine.Flush();
	}

	static void Drag(float dx, float dy) {
		// Two frames: the press at the current position, then the move by dx, dy while held;
		// afterwards the button is up and the mouse stays at the new position.
		Input.mouseDown = Input.mouseHeld = true;
		Engine.Frame();
		Input.mouseDown = false;
		Input.mousePosition = Input.mousePosition + new Vector3(dx, dy, 0);
		Engine.Frame();
		Input.mouseHeld = false;
	}

	static void Show(string name) {
		GameObject g = Active(name);
		if (g == null) return;
		Console.WriteLine(name + " at " + g.transform.position + ", forward " + g.transform.forward);
		foreach (Component c in g.GetComponents<Component>().Where(c => !(c is Transform))) {
			// DeclaredOnly leaves out members inherited from base classes, such as enabled.
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			var values = c.GetType().GetFields(flags).Select(f => f.Name + "=" + Text(f.GetValue(c)))
				.Concat(c.GetType().GetProperties(flags).Select(p => p.Name + "=" + Text(p.GetValue(c))));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	static string Text(object value) {
		if (value == null) return "null";
		// Strings are excluded because they enumerate chars; other collections, such as arrays,
		// print each element through Text.
		if (value is IEnumerable && !(value is string)) return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Text)) + "]";
		return value.ToString();
	}
}
