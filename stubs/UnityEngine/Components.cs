// Stand-in for the Unity engine's camera, text, audio and rendering components and its WWW download,
// with only the members that the game's scripts call.
using System.Net.Http;

namespace UnityEngine
{
	// An orthographic camera looking along +z; Camera.main is the active one tagged MainCamera.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject go = GameObject.scene.Find (g => g.activeInHierarchy && g.tag == "MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}

		float unitsPerPixel { get { return orthographicSize * 2 / Screen.height; } }

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 ((p.x - c.x) / unitsPerPixel + Screen.width / 2f, (p.y - c.y) / unitsPerPixel + Screen.height / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 s)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (s.x - Screen.width / 2f) * unitsPerPixel, c.y + (s.y - Screen.height / 2f) * unitsPerPixel, c.z + s.z);
		}

		public Ray ScreenPointToRay (Vector3 s)
		{
			return new Ray (ScreenToWorldPoint (new Vector3 (s.x, s.y, 0)), new Vector3 (0, 0, 1));
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public byte[] bytes;
	}

	// Downloads in the constructor, so a yielded WWW is already done.
	public class WWW
	{
		static HttpClient http = new HttpClient ();
		byte[] bytes;

		public WWW (string url)
		{
			bytes = http.GetByteArrayAsync (url).Result;
		}

		public Texture2D texture { get { return new Texture2D { bytes = bytes }; } }
	}
}
