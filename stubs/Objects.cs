// Stand-in for the Unity engine's scene objects: game objects, their components and the assets
// (materials, textures, fonts) that the scripts hand around. It keeps what the scripts set and runs
// coroutines; nothing is rendered.
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Set by Destroy; the engine removes the object at frame end.
		public bool destroyed;

		// As in the engine, null is let pass.
		public static void Destroy(Object obj)
		{
			if (obj != null)
				obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public Renderer renderer;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			if (component is Renderer)
				renderer = component as Renderer;
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the routine one yield at a time. What it yields (a WWW) is ready at once here, so each
		/// step follows the last; the routine stops at a yield once its object is destroyed.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext() && !gameObject.destroyed)
			{
			}
		}
	}

	public class Renderer : Component
	{
		public bool enabled;
		public Material sharedMaterial;

		public Material material
		{
			get { return sharedMaterial; }
			set { sharedMaterial = value; }
		}
	}

	public class Material : Object
	{
		public Texture2D mainTexture;
	}

	public class Texture2D : Object
	{
	}

	public class Font : Object
	{
	}
}
