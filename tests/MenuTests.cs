/*
 * Checks the menu scripts by driving them as the host does. Every test gets a fresh temporary data
 * folder, so PlayerPrefs.txt starts empty. The constructor also resets the recorded scene load and
 * quit, while Screen, Time and AudioListener keep whatever earlier tests set. Open builds a new
 * MainMenu over the same logo and can be called again to act as a restart that reads the saved
 * prefs. Draw, Shows and Click replay Repaint and MouseUp events the way the console host does.
 */
using System.Collections;
using System.IO;
using System.Linq;

using UnityEngine;

using Xunit;

/// <summary>
/// Drives the scripts as the engine does: Awake, Start, OnGUI once per GUI event, coroutines and the
/// mouse handlers. Each test has a data folder, and so prefs, of its own.
/// </summary>
public class MenuTests
{
	GameObject logo = new GameObject();
	MainMenu menu;

	public MenuTests()
	{
		// Prefs live at dataPath/../PlayerPrefs.txt, so they land inside this temporary folder.
		Application.dataPath = Directory.CreateTempSubdirectory().FullName + "/Data";
		Application.loadedLevelName = null;
		Application.quitRequested = false;
		// The logo needs a renderer with a material so that material swaps and texture changes
		// have a target.
		logo.AddComponent<Renderer>().sharedMaterial = new Material();
	}

	void Open()
	{
		menu = new GameObject().AddComponent<MainMenu>();
		menu.guiStyle = new GUISkin();
		menu.guiStyleRus = new GUISkin();
		menu.resolStyle = new GUISkin();
		menu.materialEng = new Material();
		menu.materialRus = new Material();
		menu.rendObject = logo;
		menu.Awake();
		menu.Start();
	}

	void Draw(Event guiEvent)
	{
		GUI.drawn.Clear();
		Event.current = guiEvent;
		menu.OnGUI();
	}

	bool Shows(string text)
	{
		Draw(new Event { type = EventType.Repaint });
		return GUI.drawn.Any(control => control.text == text);
	}

	// Releases the pointer at the centre of the index-th control drawn with this text.
	void Click(string text, int index = 0)
	{
		Draw(new Event { type = EventType.Repaint });
		// The index matters when a label is drawn more than once, as with the resolution buttons.
		Rect rect = GUI.drawn.Where(control => control.text == text).ElementAt(index).rect;
		// The pointer is released at the control's centre, found by the Repaint just before.
		Draw(new Event { type = EventType.MouseUp, mousePosition = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2) });
	}

	[Fact]
	public void FirstRunWritesEnglishAndSavedPrefsAreRead()
	{
		Open();
		// A first run with no prefs is expected to save LangEng as 1 and set the volume to 0.55.
		Assert.Equal(1, PlayerPrefs.GetInt("LangEng"));
		Assert.True(Shows("N E W   G A M E"));
		Assert.Equal(0.55f, AudioListener.volume);

		PlayerPrefs.SetInt("LangEng", 0);
		PlayerPrefs.SetFloat("AudioVolum", 30);
		Open();
		Assert.True(Shows("Новая игра"));
		Assert.False(Shows("N E W   G A M E"));
		// AudioVolum holds a percentage: a saved 30 gives a volume of 0.3.
		Assert.Equal(0.3f, AudioListener.volume);
	}

	[Fact]
	public void StartResetsScoreTimeCursorAndPicksLogoMaterialByLanguage()
	{
		PlayerPrefs.SetInt("finalScore", 7);
		Time.timeScale = 0;
		Screen.showCursor = false;
		Open();
		Assert.Equal(0, PlayerPrefs.GetInt("finalScore"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Screen.showCursor);
		Assert.Same(menu.materialEng, logo.renderer.sharedMaterial);

		PlayerPrefs.SetInt("LangEng", 0);
		Open();
		Assert.Same(menu.materialRus, logo.renderer.sharedMaterial);
	}

	[Theory]
	[InlineData(1, "N E W   G A M E", "HIGHSC0RES", "Q U I T   G A M E")]
	[InlineData(0, "Новая игра", "Рекорды", "Выход")]
	public void MainPanelLoadsScenesAndQuits(int langEng, string newGame, string highScores, string quit)
	{
		PlayerPrefs.SetInt("LangEng", langEng);
		Open();
		Click(newGame);
		Assert.Equal("Scene01", Application.loadedLevelName);
		Click(highScores);
		Assert.Equal("HightScore", Application.loadedLevelName);
		Assert.False(Application.quitRequested);
		Click(quit);
		Assert.True(Application.quitRequested);
	}

	[Theory]
	[InlineData(1, "O P T I O N S", "B A C K", "N E W   G A M E")]
	[InlineData(0, "Настройки", "Назад", "Новая игра")]
	public void OptionsOpenWithoutPressingWhatLiesBelowAndBackSavesVolume(int langEng, string options, string back, string newGame)
	{
		PlayerPrefs.SetInt("LangEng", langEng);
		Screen.SetResolution(1024, 768, false);
		Open();
		Click(options);
		// The test checks that the click used by Options presses nothing else: no scene loads and
		// the screen stays 1024x768 windowed.
		Assert.False(Shows(newGame));
		Assert.True(Shows(back));
		Assert.Equal(1024, Screen.width);
		Assert.False(Screen.fullScreen);

		Click("+");
		// The test expects "+" not to save at once; Back saves. From the default 55, one step
		// gives 56.
		Assert.False(PlayerPrefs.HasKey("AudioVolum"));
		Click(back);
		Assert.True(Shows(newGame));
		Assert.Equal(56, PlayerPrefs.GetFloat("AudioVolum", 0));
	}

	[Theory]
	[InlineData(1, "O P T I O N S", "Fastest", "Fantastic")]
	[InlineData(0, "Настройки", "Минимум", "Лучшие")]
	public void QualityAndResolutionButtonsApply(int langEng, string options, string fastest, string fantastic)
	{
		PlayerPrefs.SetInt("LangEng", langEng);
		Open();
		Click(options);
		Click(fastest);
		Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
		Click(fantastic);
		Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);

		// Per the asserts, the first 1920x1080 button sets full screen and the second 1280x720
		// button sets a window.
		Click("1920x1080", 0);
		Assert.Equal((1920, 1080, true), (Screen.width, Screen.height, Screen.fullScreen));
		Click("1280x720", 1);
		Assert.Equal((1280, 720, false), (Screen.width, Screen.height, Screen.fullScreen));
	}

	[Theory]
	[InlineData(1, "O P T I O N S")]
	[InlineData(0, "Настройки")]
	public void VolumeStepsByOneWithinZeroToHundred(int langEng, string options)
	{
		PlayerPrefs.SetInt("LangEng", langEng);
		PlayerPrefs.SetFloat("AudioVolum", 99);
		Open();
		Click(options);
		Click("+");
		Click("+");
		// From 99, two steps are expected to stop at 100, giving volume 1. From 1, two steps down
		// are expected to stop at 0.
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Shows("100%"));

		PlayerPrefs.SetFloat("AudioVolum", 1);
		Open();
		Click(options);
		Click("-");
		Click("-");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Shows("0%"));
	}

	[Fact]
	public void LanguageButtonsSwitchSaveAndSwapTheLogo()
	{
		Open();
		Click("O P T I O N S");
		Click("Р У С");
		Assert.Equal(0, PlayerPrefs.GetInt("LangEng"));
		Assert.Same(menu.materialRus, logo.renderer.sharedMaterial);
		Assert.True(Shows("Качество"));

		Click("E N G");
		Assert.Equal(1, PlayerPrefs.GetInt("LangEng"));
		Assert.Same(menu.materialEng, logo.renderer.sharedMaterial);
		Assert.True(Shows("Settings"));
	}

	[Fact]
	public void LogoLoadsItsImagesSwapsThemOnHoverAndOpensTheWebsite()
	{
		string fsdata = Application.dataPath + "/../fsdata/";
		Directory.CreateDirectory(fsdata);
		// One byte is enough, since the stub WWW only reads the file and names the texture after
		// it.
		File.WriteAllBytes(fsdata + "logo_a.png", new byte[1]);
		File.WriteAllBytes(fsdata + "logo_na.png", new byte[1]);
		MeshLogoMenu meshLogo = logo.AddComponent<MeshLogoMenu>();
		meshLogo.StartCoroutine(meshLogo.Start());
		Assert.Equal("logo_na.png", logo.renderer.material.mainTexture.name);

		Texture2D replaced = logo.renderer.material.mainTexture;
		meshLogo.StartCoroutine(meshLogo.OnMouseEnter());
		Assert.Equal("logo_a.png", logo.renderer.material.mainTexture.name);
		// The test expects a replaced texture to be destroyed.
		Assert.True(replaced.destroyed);
		meshLogo.StartCoroutine(meshLogo.OnMouseExit());
		Assert.Equal("logo_na.png", logo.renderer.material.mainTexture.name);

		// The pointer leaves again before the hover image has loaded.
		IEnumerator enter = meshLogo.OnMouseEnter();
		// The enter routine stops at its first yield, exit runs in full, and then enter resumes.
		// The not-hovered image must still be showing afterwards.
		enter.MoveNext();
		meshLogo.StartCoroutine(meshLogo.OnMouseExit());
		enter.MoveNext();
		Assert.Equal("logo_na.png", logo.renderer.material.mainTexture.name);
		meshLogo.OnMouseUp();
		Assert.Equal("file:///" + Application.dataPath + "/../website.url", Application.openedURL);
		Assert.False(logo.destroyed);

		File.Delete(fsdata + "logo_a.png");
		// With a hover image missing, Start is expected to destroy the logo and leave it with no
		// texture.
		meshLogo.StartCoroutine(meshLogo.Start());
		Assert.True(logo.destroyed);
		Assert.Null(logo.renderer.material.mainTexture);
	}
}
