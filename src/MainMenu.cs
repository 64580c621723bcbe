/*
 * Draws a two-language main menu with Unity's immediate-mode GUI: OnGUI runs on every GUI event
 * and, depending on LangSelectENG, draws either the English or the Russian copy of the same
 * layout. Two flags choose the panel: pauseEnabled for the main buttons and settingsEnabled for
 * the options screen. The Options and Back buttons flip the two flags together, so they stay
 * opposite. Awake runs before Start and OnGUI and restores the language and volume from
 * PlayerPrefs; Start then picks the logo material for that language. The options screen sets
 * quality, resolution and volume, and its language buttons rewrite the LangEng key and swap that
 * material.
 */
using System;

using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
	// Name of the scene.
	public String mainMenuSceneName;
	
	// Use static fonts to ensure your fonts
	// are not too large.
	public Font pauseMenuFont;
	/// <summary>
	/// English and Russian fonts, assigned in OnGUI to the box and button text of the matching
	/// skin.
	/// </summary>
	public Font pauseMenuFontRus;
	
	/// <summary>
	/// guiStyle is used for English and guiStyleRus for Russian; resolStyle draws the fullscreen
	/// resolution buttons in both languages and the windowed ones in English.
	/// </summary>
	public GUISkin guiStyle;
	public GUISkin guiStyleRus;
	public GUISkin resolStyle;
	
	/* Bools that toggle
	the menu panels */
	private bool pauseEnabled;
	private bool saveEnabled;
	private bool settingsEnabled = false;
	
	/// <summary>
	/// True selects the English branch of OnGUI; it is stored as LangEng, 1 for English and 0 for
	/// Russian.
	/// </summary>
	private bool LangSelectENG = true;
	
	/* "soundVolume" variable holds the
	AudioListener volume in percent. */
	private float soundVolume = 55.0f;

	/* "materialEng" variable holds a value
	 for making a material for eng menu */
	public Material materialEng;
	
	/* "materialRus" variable holds a value
	 for making a material for rus menu */
	public Material materialRus;
	
		/// <summary>
		/// Must be assigned in the inspector; Start reads its renderer to show the
		/// language-specific material.
		/// </summary>
		public GameObject rendObject;

		/// <summary>
		/// Overwritten in Start, so a value set here in the inspector is not kept.
		/// </summary>
		public Renderer rend;
	
	// Prepare the show graphics dropdown bool variable.
	private bool showGraphicsDropDown;
	
	public void  Awake ()
	{
		// A stored LangEng of 1 selects English and 0 selects Russian; any other stored value
		// leaves the default true. When the key is missing, 1 is written, which matches the
		// field's default.
		if(PlayerPrefs.HasKey("LangEng"))
		{
			if(PlayerPrefs.GetInt("LangEng") == 1)
			{
				LangSelectENG = true;
			}
			if(PlayerPrefs.GetInt("LangEng") == 0)
			{
				LangSelectENG = false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("LangEng", 1);
		}
		
		// Falls back to the field's 55 when AudioVolum was never saved; the listener takes a 0..1
		// fraction, so 55 percent becomes 0.55.
		soundVolume = PlayerPrefs.GetFloat("AudioVolum", soundVolume);
		AudioListener.volume = soundVolume / 100;
	}
	// This is the start function.
	public void  Start ()
	{
		// Resets the finalScore key to 0 each time this menu object starts.
		PlayerPrefs.SetInt("finalScore", 0);
		
		// Enable pause menu.
		pauseEnabled = true;
		
		// Run the time at normal speed.
		Time.timeScale = 1;
		
		// Show the mouse cursor.
		Screen.showCursor = true;
				
				// LangSelectENG is a bool, so exactly one of the two checks below assigns a
				// material.
				rend = rendObject.renderer;
				rend.enabled = true;
				if(LangSelectENG == true)
				{
					rend.sharedMaterial = materialEng;
				}
		
				if(LangSelectENG == false)
				{
					rend.sharedMaterial = materialRus;
				}
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, once for layout, repaint and each input event, so
	/// every widget is redrawn on each call and a button's body runs on the call that handles the
	/// click. Font and size changes are made on the GUISkin assets themselves, so they persist from
	/// call to call.
	/// </summary>
	public void  OnGUI ()
	{
		if(LangSelectENG == true)
		{
			// Use the custom GUI skin.
			GUI.skin = guiStyle;
			
			// We also need to set the GUI font.
			GUI.skin.box.font = pauseMenuFont;
			GUI.skin.button.font = pauseMenuFont;
			// Reset to 22 on every call because the options screen below lowers the same skin's
			// button size to 19.
			GUI.skin.button.fontSize = 22;
		
			// Pause menu.
			if (pauseEnabled == true)
			{
			
				// New game button.
				GUI.Box(new Rect((Screen.width/2)-175,(Screen.height/2)-120,350,320)," ");
			
				GUI.Box(new Rect((Screen.width/2)-175,(Screen.height/2)-120,350,320)," ");
			
				// Positions are offsets from the screen centre, so the panel stays centred at any
				// resolution; on 1280x720 this button's left edge is 640-125=515 and its right
				// edge is 765.
				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)-90,250,50),"N E W   G A M E"))
				{
					Application.LoadLevel("Scene01");
					
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)-20,250,50),"O P T I O N S" ) && pauseEnabled == true)
				{		     
					// Because both flags flip here, the settings block further down in this same
					// call is already drawn, while the main panel is gone from the next call on.
					pauseEnabled = false;
					settingsEnabled = true;

				}
				
				
				
				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)+50,250,50),"HIGHSC0RES" ))
				{
					Application.LoadLevel("HightScore");				
				}
				// Quit button.
				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)+120,250,50),"Q U I T   G A M E"))
				{
					Application.Quit();			
				}
			}
			
			// Settings Menu.
			if (settingsEnabled == true)
			{
				GUI.Box(new Rect((Screen.width/2)-200,(Screen.height/2)-140,400,500),"O P T I O N S");
				
				GUI.Box(new Rect((Screen.width/2)-175,(Screen.height/2)-100,120,340),"Settings");
				
				GUI.skin.button.fontSize = 19;
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)-70,100,40),"Fastest"))
				{
					// Each of the six buttons sets one QualityLevel, ordered from Fastest at the
					// top to Fantastic at the bottom.
					QualitySettings.currentLevel = QualityLevel.Fastest;
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)-20,100,40),"Fast"))
				{
					QualitySettings.currentLevel = QualityLevel.Fast;
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)+30,100,40),"Simple"))
				{
					QualitySettings.currentLevel = QualityLevel.Simple;
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)+80,100,40),"Good"))
				{
					QualitySettings.currentLevel = QualityLevel.Good;
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)+130,100,40),"Beautiful"))
				{
					QualitySettings.currentLevel = QualityLevel.Beautiful;
				}
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)+180,100,40),"Fantastic"))
				{
					QualitySettings.currentLevel = QualityLevel.Fantastic;
				}
				
				GUI.Box(new Rect((Screen.width/2)-45,(Screen.height/2)-100,220,120),"Fullscreen");
				
				// The resolution buttons switch to their own skin, and its button size is set to
				// 15 each time; guiStyle is restored afterwards so the section boxes keep the main
				// look.
				GUI.skin = resolStyle;
				
				GUI.skin.button.fontSize = 15;
				
				if (GUI.Button(new Rect((Screen.width/2)-35,(Screen.height/2)-70,100,40),"1024x768"))
				{
					// A third argument of true requests fullscreen; the Window group below repeats
					// the same four sizes with false.
					Screen.SetResolution(1024,768,true);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-35,(Screen.height/2)-30,100,40),"1280x1024"))
				{
					Screen.SetResolution(1280,1024,true);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)+65,(Screen.height/2)-70,100,40),"1920x1080"))
				{
					Screen.SetResolution(1920,1080,true);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)+65,(Screen.height/2)-30,100,40),"1280x720"))
				{
					Screen.SetResolution(1280,720,true);
				}
				
				GUI.skin = guiStyle;

				
				GUI.Box(new Rect((Screen.width/2)-45,(Screen.height/2)+20,220,120),"Window");
				
				GUI.skin = resolStyle;
				
				if (GUI.Button(new Rect((Screen.width/2)-35,(Screen.height/2)+50,100,40),"1024x768"))
				{
					Screen.SetResolution(1024,768,false);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-35,(Screen.height/2)+90,100,40),"1280x1024"))
				{
					Screen.SetResolution(1280,1024,false);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)+65,(Screen.height/2)+50,100,40),"1920x1080"))
				{
					Screen.SetResolution(1920,1080,false);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)+65,(Screen.height/2)+90,100,40),"1280x720"))
				{
					Screen.SetResolution(1280,720,false);
				}
				
				GUI.skin = guiStyle;

				
				GUI.Box(new Rect((Screen.width/2)-45,(Screen.height/2)+150,220,90),"Sound volume");

				// RepeatButton returns true on each GUI call while it is held, so holding + keeps
				// adding 1. The check stops the value at 100: 99 becomes 100, and further presses
				// do nothing. The listener is updated at once, but the value is saved only by
				// Back.
				if(GUI.RepeatButton(new Rect((Screen.width/2)+125, (Screen.height/2)+190, 40, 30), "+"))
				{
					if (soundVolume < 100)
					{
						soundVolume += 1;
						AudioListener.volume = soundVolume / 100;
					}
				}

				if(GUI.RepeatButton(new Rect((Screen.width/2)-35, (Screen.height/2)+190, 40, 30), "-"))
				{
					if (soundVolume > 0)
					{
						soundVolume -= 1;
						AudioListener.volume = soundVolume / 100;
					}
				}

				// Shows the float with a percent sign, for example 55%.
				GUI.Box(new Rect((Screen.width/2)+5, (Screen.height/2)+185, 120, 40), soundVolume + "%");
					
				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)+290,250,50),"B A C K") && settingsEnabled == true)
				{
					settingsEnabled = false;
					pauseEnabled = true;
					// Back writes the volume to AudioVolum, which Awake reads the next time the
					// menu loads.
					PlayerPrefs.SetFloat("AudioVolum", soundVolume);
				}
				
				// The TextField's return value is discarded, so it redraws the same fixed text on
				// each call and acts as a label.
				GUI.TextField(new Rect((Screen.width/2)-180,(Screen.height/2)+250,150,35),"    Language:");
				if (GUI.Button(new Rect((Screen.width/2)+80, (Screen.height/2)+250, 100,35), "Р У С"))
				{
					// Switching language leaves settingsEnabled true, so the next call draws the
					// Russian options screen; the rest of this call still draws English widgets.
					// GUI.skin is guiStyle at this point, so the size change lands on the English
					// skin.
					LangSelectENG = false;
			GUI.skin.button.fontSize = 25;
					PlayerPrefs.SetInt("LangEng", 0);
					// rend is set in Start, which Unity runs before OnGUI.
					rend.sharedMaterial = materialRus;
				}
				
				if (GUI.Button(new Rect((Screen.width/2) -25, (Screen.height/2)+250, 100,35), "E N G"))
				{
				}
			}
		}
		
		else
		{
			// Use the custom GUI skin.
			GUI.skin = guiStyleRus;
			
			// We also need to set the GUI font.
			GUI.skin.box.font = pauseMenuFontRus;
			// The Russian branch uses its own skin and font, and sets its button size inside each
			// panel rather than here.
			GUI.skin.button.font = pauseMenuFontRus;
			
			// Pause menu.
			if (pauseEnabled == true)
			{
				
				// New game button.
				
				GUI.skin.button.fontSize = 25;
				
				
				GUI.Box(new Rect((Screen.width/2)-175,(Screen.height/2)-120,350,320)," ");

				GUI.Box(new Rect((Screen.width/2)-175,(Screen.height/2)-120,350,320)," ");

				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)-90,250,50),"Новая игра"))
				{
					Application.LoadLevel("Scene01");
					
				}
				
				/* The button enables the settings panel and
				disables the pause panel when clicked. */
				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)-20,250,50),"Настройки") && pauseEnabled == true)
				{
					// We switch the resume true bool to false to disable the pause panel.
					pauseEnabled = false;
					settingsEnabled = true;
					
				}	
				// High scores button.
				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)+50,250,50),"Рекорды"))
				{
					Application.LoadLevel("HightScore");
				}
				
				// Exit button.
				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)+120,250,50),"Выход"))
				{
					// This will actually close the game when clicked!
						Application.Quit();	
					
				}
			}
			
			if (settingsEnabled == true)
			{
				// Same layout and settings calls as the English options screen, with Russian
				// labels.
				GUI.Box(new Rect((Screen.width/2)-200,(Screen.height/2)-140,400,500),"Настройки");
				
				GUI.Box(new Rect((Screen.width/2)-175,(Screen.height/2)-100,120,340),"Качество");
				
				GUI.skin.button.fontSize = 19;
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)-70,100,40),"Минимум"))
				{
					QualitySettings.currentLevel = QualityLevel.Fastest;
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)-20,100,40),"Быстрые"))
				{
					QualitySettings.currentLevel = QualityLevel.Fast;
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)+30,100,40),"Простые"))
				{
					QualitySettings.currentLevel = QualityLevel.Simple;
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)+80,100,40),"Хорошие"))
				{
					QualitySettings.currentLevel = QualityLevel.Good;
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)+130,100,40),"Отличные"))
				{
					QualitySettings.currentLevel = QualityLevel.Beautiful;
				}
				if (GUI.Button(new Rect((Screen.width/2)-165,(Screen.height/2)+180,100,40),"Лучшие"))
				{
					QualitySettings.currentLevel = QualityLevel.Fantastic;
				}
				
				GUI.Box(new Rect((Screen.width/2)-45,(Screen.height/2)-100,220,120),"Полноэкранный");
				
				GUI.skin = resolStyle;
				
				GUI.skin.button.fontSize = 15;
				
				if (GUI.Button(new Rect((Screen.width/2)-35,(Screen.height/2)-70,100,40),"1024x768"))
				{
					Screen.SetResolution(1024,768,true);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-35,(Screen.height/2)-30,100,40),"1280x1024"))
				{
					Screen.SetResolution(1280,1024,true);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)+65,(Screen.height/2)-70,100,40),"1920x1080"))
				{
					Screen.SetResolution(1920,1080,true);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)+65,(Screen.height/2)-30,100,40),"1280x720"))
				{
					Screen.SetResolution(1280,720,true);
				}
				
				// Unlike the English screen, the windowed-size buttons below are drawn with
				// guiStyleRus, which still has the 19 size set above, rather than with resolStyle.
				GUI.skin = guiStyleRus;
				
				GUI.Box(new Rect((Screen.width/2)-45,(Screen.height/2)+20,220,120),"Оконный режим");
				
				if (GUI.Button(new Rect((Screen.width/2)-35,(Screen.height/2)+50,100,40),"1024x768"))
				{
					Screen.SetResolution(1024,768,false);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)-35,(Screen.height/2)+90,100,40),"1280x1024"))
				{
					Screen.SetResolution(1280,1024,false);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)+65,(Screen.height/2)+50,100,40),"1920x1080"))
				{
					Screen.SetResolution(1920,1080,false);
				}
				
				if (GUI.Button(new Rect((Screen.width/2)+65,(Screen.height/2)+90,100,40),"1280x720"))
				{
					Screen.SetResolution(1280,720,false);
				}
				
				GUI.Box(new Rect((Screen.width/2)-45,(Screen.height/2)+150,220,90),"Громкость звука");
				
				if(GUI.RepeatButton(new Rect((Screen.width/2)+125, (Screen.height/2)+190, 40, 30), "+"))
				{
					if (soundVolume < 100)
					{
						soundVolume += 1;
						AudioListener.volume = soundVolume / 100;
					}
				}

				if(GUI.RepeatButton(new Rect((Screen.width/2)-35, (Screen.height/2)+190, 40, 30), "-"))
				{
					if (soundVolume > 0)
					{
						soundVolume -= 1;
						AudioListener.volume = soundVolume / 100;
					}
				}

				GUI.Box(new Rect((Screen.width/2)+5, (Screen.height/2)+185, 120, 40), soundVolume + "%");
				
				// Applies 17 to the Back button; when the pause panel is shown again, it sets 25
				// before drawing its buttons.
				GUI.skin.button.fontSize = 17;
				
				// Settings back/close button back to enabled the pause menu.
				if (GUI.Button(new Rect((Screen.width/2)-125,(Screen.height/2)+290,250,50),"Назад") && settingsEnabled == true)
				{
					settingsEnabled = false;
					pauseEnabled = true;
					PlayerPrefs.SetFloat("AudioVolum", soundVolume);
				}
				
				GUI.TextField(new Rect((Screen.width/2)-180,(Screen.height/2)+250,150,35),"         Язык:");
				if (GUI.Button(new Rect((Screen.width/2)+80, (Screen.height/2)+250, 100,35), "Р У С"))
				{

				}
				if (GUI.Button(new Rect((Screen.width/2) -25, (Screen.height/2)+250, 100,35), "E N G"))
				{
					// Mirrors the Russian button of the English branch: the next call draws the
					// English branch with the options screen still open, and the material change
					// shows at once.
					LangSelectENG = true;
			GUI.skin.button.fontSize = 19;
					PlayerPrefs.SetInt("LangEng", 1);
					rend.sharedMaterial = materialEng;
				}
			}	
		}
	}
	
}
