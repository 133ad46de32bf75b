// Stand-in for the Unity engine's assets and components that the game's scripts call: Texture,
// Texture2D, Font and AudioClip are named blank placeholders; Material, Renderer, AudioSource,
// GUIText, GUITexture, GUIStyle, GUISkin, Resources and WaitForSeconds keep only their called
// members. Nothing is drawn or heard: sounds played go to the frame's log.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material m_material;

		/// <summary>Each renderer gets its own material on first use, as in Unity.</summary>
		public Material material
		{
			get => m_material ?? (m_material = new Material());
			set => m_material = value;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip sound)
		{
			Debug.Log("[sound] " + sound.name);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
	}

	/// <summary>pixelInset is the texture's place on the screen, in pixels from the bottom left.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return new Texture2D { name = path };
		}

		public static void UnloadAsset(Object assetToUnload)
		{
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds)
		{
			m_seconds = seconds;
		}
	}
}
