using System;
using System.Collections;

using UnityEngine;

/// <summary>
/// Logo that loads its textures from the fsdata folder beside the data folder at run time.
/// </summary>
[Serializable]
public class MeshLogoMenu  : MonoBehaviour
{	
	// Whether the pointer is over the logo; a hover load that finishes after the pointer has
	// moved on again leaves the image as it is.
	bool hover;
	
	public IEnumerator  Start ()
	{
		WWW www1 = new WWW("file:///" + Application.dataPath + "/../fsdata/logo_a.png");
		yield return www1;
		
		// Destroy takes effect at frame end, so the texture line below still runs this time.
		if (www1.error != null)
			Destroy(gameObject);
		
		renderer.material.mainTexture = www1.texture;
		
		// Finishes on the non-hover image, so the first load only checks that logo_a.png can be
		// read.
		WWW www = new WWW("file:///" + Application.dataPath + "/../fsdata/logo_na.png");
		yield return www;
		
		if (www.error != null)
			Destroy(gameObject);
		
		renderer.material.mainTexture = www.texture;
	}
	
	/// <summary>
	/// Loads the hover image again on each mouse enter; nothing is cached, so the image it replaces
	/// is destroyed.
	/// </summary>
	public IEnumerator  OnMouseEnter ()
	{
		hover = true;
		WWW www = new WWW("file:///" + Application.dataPath + "/../fsdata/logo_a.png");
		yield return www;
		
		if (www.error != null)
			Destroy(gameObject);
		
		if (hover)
		{
			Destroy(renderer.material.mainTexture);
			renderer.material.mainTexture = www.texture;
		}
		www.Dispose();
	}
	
	public IEnumerator  OnMouseExit ()
	{
		hover = false;
		WWW www = new WWW("file:///" + Application.dataPath + "/../fsdata/logo_na.png");
		yield return www;
		
		if (!hover)
		{
			Destroy(renderer.material.mainTexture);
			renderer.material.mainTexture = www.texture;
		}
		www.Dispose();
	}
	
	public void  OnMouseUp ()
	{
		// Opens the shortcut file one level above the data folder through the operating system.
		Application.OpenURL("file:///" + Application.dataPath + "/../website.url");
	}	
	
	
}
