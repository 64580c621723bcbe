/*
 * Runs the menu scene as a console loop. It builds a logo object with a renderer and a
 * MeshLogoMenu, and a MainMenu with its fonts, skins and materials. It then calls Awake, Start and
 * the logo's Start coroutine in that order. Each round replays a Repaint event to number the drawn
 * controls, prints a status line and reads one command. A number becomes a pointer release at that
 * control's centre; enter, exit and up call the logo's mouse handlers. The loop ends once a scene
 * load or quit is recorded, or input runs out.
 */
using System;

using UnityEngine;

/// <summary>
/// Plays the engine's part for the menu scene on the UnityEngine stand-in: builds the scene's objects,
/// calls the scripts as the engine would and passes them the user's clicks, read from standard input.
/// </summary>
public static class Program
{
	static MainMenu mainMenu;
	static MeshLogoMenu meshLogoMenu;

	public static void Main()
	{
		GameObject logo = new GameObject { name = "Logo" };
		// The Renderer goes on first, since AddComponent stores it on the object and
		// Component.renderer, which Status reads, returns that stored one.
		logo.AddComponent<Renderer>();
		meshLogoMenu = logo.AddComponent<MeshLogoMenu>();

		mainMenu = new GameObject { name = "MainMenu" }.AddComponent<MainMenu>();
		mainMenu.pauseMenuFont = new Font { name = "pauseMenuFont" };
		mainMenu.pauseMenuFontRus = new Font { name = "pauseMenuFontRus" };
		mainMenu.guiStyle = new GUISkin { name = "guiStyle" };
		mainMenu.guiStyleRus = new GUISkin { name = "guiStyleRus" };
		mainMenu.resolStyle = new GUISkin { name = "resolStyle" };
		mainMenu.materialEng = new Material { name = "materialEng" };
		mainMenu.materialRus = new Material { name = "materialRus" };
		mainMenu.rendObject = logo;

		mainMenu.Awake();
		mainMenu.Start();
		// StartCoroutine runs the routine to its end before returning, because the stub WWW is
		// ready at once.
		meshLogoMenu.StartCoroutine(meshLogoMenu.Start());

		while (!Application.quitRequested && Application.loadedLevelName == null)
		{
			// A Repaint event is never MouseUp, so no button reports a click while the controls
			// are listed.
			OnGUI(new Event { type = EventType.Repaint });
			for (int i = 0; i < GUI.drawn.Count; i++)
				Console.WriteLine((i + 1) + ". " + GUI.drawn[i].kind + " \"" + GUI.drawn[i].text + "\"");
			Console.WriteLine(Status());

			Console.Write("> ");
			string line = Console.ReadLine();
			if (line == null)
				break;
			int number;
			line = line.Trim();
			if (int.TryParse(line, out number) && number >= 1 && number <= GUI.drawn.Count)
			{
				// The rect is read before OnGUI, which clears GUI.drawn.
				Rect rect = GUI.drawn[number - 1].rect;
				// For a control at (10, 20) sized 100x30, the release lands at (60, 35), which
				// Rect.Contains counts as inside.
				OnGUI(new Event { type = EventType.MouseUp, mousePosition = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2) });
			}
			else if (line == "enter")
				meshLogoMenu.StartCoroutine(meshLogoMenu.OnMouseEnter());
			else if (line == "exit")
				meshLogoMenu.StartCoroutine(meshLogoMenu.OnMouseExit());
			else if (line == "up")
				meshLogoMenu.OnMouseUp();
			else
				Console.WriteLine("Type a control's number, enter, exit or up.");
		}
		Console.WriteLine();
		Console.WriteLine(Status());
	}

	static void OnGUI(Event guiEvent)
	{
		// Clearing first keeps GUI.drawn to this event's controls alone.
		GUI.drawn.Clear();
		Event.current = guiEvent;
		mainMenu.OnGUI();
	}

	static string Status()
	{
		Material material = meshLogoMenu.renderer.material;
		return "scene: " + (Application.loadedLevelName ?? "-")
			+ " | quit: " + (Application.quitRequested ? "asked" : "no")
			+ " | quality: " + QualitySettings.currentLevel
			+ " | screen: " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " fullscreen" : " window")
			+ " | volume: " + AudioListener.volume
			+ " | cursor: " + (Screen.showCursor ? "shown" : "hidden")
			+ " | timeScale: " + Time.timeScale
			+ " | logo: " + material.name + " " + (material.mainTexture == null ? "-" : material.mainTexture.name)
			+ (meshLogoMenu.gameObject.destroyed ? " destroyed" : "")
			+ " | opened: " + (Application.openedURL ?? "-")
			+ " | LangEng " + Pref("LangEng", PlayerPrefs.GetInt("LangEng"))
			+ ", AudioVolum " + Pref("AudioVolum", PlayerPrefs.GetFloat("AudioVolum", 0))
			+ ", finalScore " + Pref("finalScore", PlayerPrefs.GetInt("finalScore"));
	}

	/// <summary>
	/// HasKey tells a missing key, shown as "-", from a stored zero, since GetInt and GetFloat
	/// return 0 for both.
	/// </summary>
	static string Pref(string key, float value)
	{
		return PlayerPrefs.HasKey(key) ? value.ToString() : "-";
	}
}
