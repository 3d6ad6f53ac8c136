// The start: the host's part of the engine. It registers the scenes, loads the menu and plays it
// from commands read one a line until the end of input or Application.Quit (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
		bool Numbers(int count) => numbers.Length == count && !numbers.Any(float.IsNaN);
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "frames" when Numbers(1):
				for (int i = 0; i < numbers[0] && !Engine.quit; i++) Engine.Frame();
				break;
			case "click" when Numbers(2):
				Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
				Input.mouseDown = true;
				Engine.Frame();
				break;
			case "touch" when Numbers(2):
				Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(numbers[0], numbers[1]) } };
				Engine.Frame();
				break;
			case "key" when words.Length == 2 && words[1] == "Escape":
				Input.keyDown = KeyCode.Escape;
				Engine.Frame();
				Input.keyUp = KeyCode.Escape;
				Engine.Frame();
				break;
			case "press" when words.Length == 2:
				var button = GameObject.Find(words[1])?.GetComponent<Button>();
				if (button == null) Console.WriteLine("No button " + words[1] + " is shown in this scene.");
				else
				{
					button.click();
					Engine.EndOfFrame();
				}
				break;
			case "show" when words.Length <= 2:
				Show(words.Length == 2 ? words[1] : "");
				break;
			default:
				Console.WriteLine("Unknown command: " + line.Trim() + " (frames N, click X Y, touch X Y, key Escape, press NAME, show [NAME])");
				break;
		}
	}

	/// <summary>The scene, the time, then each active object whose name starts with the prefix.</summary>
	static void Show(string prefix)
	{
		Console.WriteLine(FormattableString.Invariant($"{Engine.scenes[Application.loadedLevel].name}: time {Time.time:0.##}, timeScale {Time.timeScale}"));
		foreach (var o in Engine.objects.Where(o => o.activeInHierarchy && o.name.StartsWith(prefix)))
		{
			var text = o.GetComponent<Text>();
			var image = o.GetComponent<Image>();
			var audio = o.GetComponent<AudioSource>();
			Console.WriteLine($"  {o.name} [{o.tag}] {o.transform.position}"
				+ (text == null ? "" : $" text \"{text.text}\"")
				+ (image == null ? "" : $" image {image.sprite?.name ?? "none"}" + (image.enabled ? "" : " (disabled)"))
				+ (audio == null ? "" : $" audio {audio.clip?.name ?? "none"}" + (audio.mute ? " (muted)" : "")));
		}
	}
}

/// <summary>A UI button: the script method that the scene gives it.</summary>
public class Button : Component
{
	public Action click;
}
