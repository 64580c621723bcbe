// Stand-in for the Unity engine's settings and services that the scripts call: player prefs, audio,
// time, screen, quality, the application and WWW. Each keeps or records what it is asked, for the
// host to read; nothing reaches a device, a window or a browser.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Kept as key=value lines in PlayerPrefs.txt beside the data folder, read and written on each
	/// call, so that the next run finds them.
	/// </summary>
	public static class PlayerPrefs
	{
		static string path
		{
			get { return Application.dataPath + "/../PlayerPrefs.txt"; }
		}

		static Dictionary<string, string> Load()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int split = line.IndexOf('=');
					prefs[line.Substring(0, split)] = line.Substring(split + 1);
				}
			}
			return prefs;
		}

		static void Save(string key, string value)
		{
			Dictionary<string, string> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}

		public static bool HasKey(string key)
		{
			return Load().ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			string value;
			return Load().TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static void SetInt(string key, int value)
		{
			Save(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string value;
			return Load().TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			Save(key, value.ToString(CultureInfo.InvariantCulture));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool fullScreen;
		public static bool showCursor;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public enum QualityLevel
	{
		Fastest,
		Fast,
		Simple,
		Good,
		Beautiful,
		Fantastic
	}

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
	}

	public static class Application
	{
		// The data folder of this run, below the folder it was started in.
		public static string dataPath = Directory.GetCurrentDirectory() + "/Data";

		// What the scripts asked for, recorded for the host.
		public static string loadedLevelName;
		public static bool quitRequested;
		public static string openedURL;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}
	}

	/// <summary>
	/// Reads the file that a file:/// address names when it is made, so it is ready at once.
	/// </summary>
	public class WWW
	{
		public string error;
		public Texture2D texture;

		public WWW(string url)
		{
			string path = url.Substring("file:///".Length);
			try
			{
				File.ReadAllBytes(path);
				texture = new Texture2D { name = Path.GetFileName(path) };
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		// The file is read and closed when the WWW is made, so there is nothing left to release.
		public void Dispose()
		{
		}
	}
}
