// Stand-in for Unity's engine (not Unity): camera, audio, animation, particles, renderers, materials, textures and meshes, with no output.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float depth;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		bool hasProjection;
		Matrix4x4 projection;

		float aspect { get { return (float)Screen.width / Screen.height; } }
		float tanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f); } }

		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (hasProjection) return projection;
				Matrix4x4 m = new Matrix4x4();
				float n = nearClipPlane, f = farClipPlane;
				if (orthographic)
				{
					m[0, 0] = 1f / (orthographicSize * aspect); m[1, 1] = 1f / orthographicSize;
					m[2, 2] = -2f / (f - n); m[2, 3] = -(f + n) / (f - n); m[3, 3] = 1f;
				}
				else
				{
					m[0, 0] = 1f / (tanHalf * aspect); m[1, 1] = 1f / tanHalf;
					m[2, 2] = -(f + n) / (f - n); m[2, 3] = -2f * f * n / (f - n); m[3, 2] = -1f;
				}
				return m;
			}
			set { projection = value; hasProjection = true; }
		}

		// Camera-space point at depth z for a screen point.
		Vector3 Local(Vector3 screen, float z)
		{
			float nx = screen.x / Screen.width * 2f - 1f, ny = screen.y / Screen.height * 2f - 1f;
			if (orthographic) return new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, z);
			return new Vector3(nx * tanHalf * aspect * z, ny * tanHalf * z, z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 near = Local(position, nearClipPlane);
			Quaternion r = transform.rotation;
			Vector3 dir = orthographic ? Vector3.forward : near;
			return new Ray(transform.position + r * near, r * dir);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + transform.rotation * Local(position, position.z); }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float w = orthographic ? orthographicSize : tanHalf * l.z;
			if (w == 0f) w = 1e-6f;
			float nx = l.x / (w * aspect), ny = l.y / w;
			return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, l.z);
		}
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public class AudioListener : Behaviour { }

	// Plays nothing; it keeps the play position (in real time, as audio ignores timeScale).
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		[NonSerialized] bool playing;
		[NonSerialized] double startedAt;
		[NonSerialized] float position;

		float Elapsed { get { return playing ? (float)(Engine.unscaledTime - startedAt) : position; } }
		float Length { get { return clip != null ? clip.length : 0f; } }

		public float time
		{
			get { float e = Elapsed; return loop && Length > 0f ? e % Length : Math.Min(e, Length); }
			set { position = value; if (playing) startedAt = Engine.unscaledTime - value; }
		}

		public bool isPlaying { get { return playing && clip != null && (loop || Elapsed < Length); } }

		public void Play() { if (!playing) { if (position >= Length && !loop) position = 0f; startedAt = Engine.unscaledTime - position; playing = true; } else { startedAt = Engine.unscaledTime; } }
		public void Pause() { if (playing) { position = Elapsed; playing = false; } }
		public void Stop() { playing = false; position = 0f; }
	}

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationClip : Object
	{
		public AnimationClip() { length = 1f; }
		/// <summary>Settable here so that the host can give a clip its length.</summary>
		public float length { get; set; }
	}

	// Every clip name is known (1 s unless added with AddClip); a clip plays for its length in scaled time.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		List<AnimationClip> clips = new List<AnimationClip>();
		[NonSerialized] string current;
		[NonSerialized] double startedAt;
		[NonSerialized] float length;

		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationClip c = clip.name == newName ? clip : new AnimationClip { name = newName, length = clip.length };
			clips.RemoveAll(x => x.name == newName);
			clips.Add(c);
		}

		/// <summary>
		/// Unity gives null for an unknown name; here an unknown name makes and stores a new clip
		/// one second long.
		/// </summary>
		public AnimationClip GetClip(string name)
		{
			foreach (AnimationClip c in clips) if (c.name == name) return c;
			AnimationClip n = new AnimationClip { name = name };
			clips.Add(n);
			return n;
		}

		public bool Play() { return clip != null && Play(clip.name); }
		/// <summary>
		/// Returns true even for a name never added, where Unity returns false; the PlayMode
		/// overload ignores its mode.
		/// </summary>
		public bool Play(string animation)
		{
			current = animation;
			length = GetClip(animation).length;
			startedAt = Engine.time;
			return true;
		}
		public bool Play(string animation, PlayMode mode) { return Play(animation); }
		public void Stop() { current = null; }
		public bool isPlaying { get { return current != null && Engine.time - startedAt < length; } }
		public bool IsPlaying(string name) { return current == name && isPlaying; }
	}

	public class ParticleSystem : Component
	{
		/// <summary>
		/// Stays playing until Stop, unlike a non-looping Unity system, which stops by itself once
		/// its particles are done.
		/// </summary>
		[NonSerialized] bool playing;
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public bool isPlaying { get { return playing; } }
	}

	public class Renderer : Component
	{
		bool on = true;
		Material mat;
		[NonSerialized] bool own;

		public bool enabled { get { return on; } set { on = value; } }

		// As Unity: the first read gives this renderer its own copy of a shared material.
		public Material material
		{
			get
			{
				if (mat == null) mat = new Material();
				else if (!own) mat = new Material(mat);
				own = true;
				return mat;
			}
			set { mat = value; own = true; }
		}
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);
		Dictionary<string, object> props = new Dictionary<string, object>();

		internal Material() { }
		public Material(Material source)
		{
			name = source.name; color = source.color; mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset; mainTextureScale = source.mainTextureScale;
			props = new Dictionary<string, object>(source.props);
		}

		public void SetColor(string propertyName, Color color) { if (propertyName == "_Color") this.color = color; else props[propertyName] = color; }
		public Color GetColor(string propertyName)
		{
			if (propertyName == "_Color") return color;
			object v;
			return props.TryGetValue(propertyName, out v) && v is Color ? (Color)v : new Color(0f, 0f, 0f, 0f);
		}
		public void SetFloat(string propertyName, float value) { props[propertyName] = value; }
	}

	public class Texture : Object
	{
		internal int w = 4, h = 4;
		public virtual int width { get { return w; } set { w = value; } }
		public virtual int height { get { return h; } set { h = value; } }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { w = width; h = height; }

		// A blank (transparent) RGBA PNG of this size.
		public byte[] EncodeToPNG()
		{
			var raw = new MemoryStream();
			for (int y = 0; y < h; y++) { raw.WriteByte(0); raw.Write(new byte[w * 4], 0, w * 4); }
			var z = new MemoryStream();
			using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) { raw.Position = 0; raw.CopyTo(zs); }
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			var ihdr = new MemoryStream();
			WriteBE(ihdr, w); WriteBE(ihdr, h);
			ihdr.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
			Chunk(png, "IHDR", ihdr.ToArray());
			Chunk(png, "IDAT", z.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void WriteBE(Stream s, int v) { s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v); }

		static void Chunk(Stream s, string type, byte[] data)
		{
			WriteBE(s, data.Length);
			byte[] t = System.Text.Encoding.ASCII.GetBytes(type);
			s.Write(t, 0, 4);
			s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFF;
			foreach (byte[] part in new[] { t, data })
				foreach (byte b in part)
				{
					crc ^= b;
					for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
				}
			WriteBE(s, (int)~crc);
		}
	}

	public class Mesh : Object
	{
		/// <summary>
		/// Plain fields: unlike Unity, reads give the stored array itself rather than a copy, and
		/// triangle indices are not checked against the vertex count.
		/// </summary>
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
		public Vector2[] uv = new Vector2[0];
		public Vector3[] normals = new Vector3[0];

		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; normals = new Vector3[0]; }
	}

	public class MeshFilter : Component
	{
		Mesh m;
		/// <summary>
		/// Unlike Unity, the first read makes no per-filter copy of an assigned mesh; the same mesh
		/// comes back.
		/// </summary>
		public Mesh mesh { get { if (m == null) m = new Mesh(); return m; } set { m = value; } }
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
