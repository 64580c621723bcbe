using System;
using System.Collections;

using UnityEngine;

using Boo.Lang.Runtime;

/// <summary>
/// Logo that loads its textures from the fsdata folder beside the data folder at run time.
/// </summary>
[Serializable]
public class MeshLogoMenu  : MonoBehaviour
{	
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
	/// Loads the hover image again on each mouse enter; nothing is cached.
	/// </summary>
	public IEnumerator  OnMouseEnter ()
	{
		WWW www = new WWW("file:///" + Application.dataPath + "/../fsdata/logo_a.png");
		yield return www;
		
		if (www.error != null)
			Destroy(gameObject);
		
		renderer.material.mainTexture = www.texture;
	}
	
	public IEnumerator  OnMouseExit ()
	{
		WWW www = new WWW("file:///" + Application.dataPath + "/../fsdata/logo_na.png");
		yield return www;
		
		renderer.material.mainTexture = www.texture;
	}
	
	public void  OnMouseUp ()
	{
		// Opens the shortcut file one level above the data folder through the operating system.
		Application.OpenURL("file:///" + Application.dataPath + "/../website.url");
	}	
	
	
}
