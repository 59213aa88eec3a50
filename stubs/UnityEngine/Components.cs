// Stand-in for Unity's rendering and physics parts: renderers, materials and textures keep their state
// (nothing is drawn), legacy particles and the particle system count their particles, the camera is
// orthographic, and Physics.Raycast hits the box colliders (axis-aligned, unscaled) of active objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		protected int w, h;
		public int width { get { return w; } }
		public int height { get { return h; } }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		public int applied;
		public Texture2D(int width, int height) { w = width; h = height; name = "Texture2D"; }
		public void SetPixel(int x, int y, Color color)
		{
			if (pixels == null)
				pixels = new Color[w * h];
			pixels[y * w + x] = color;
		}
		/// <summary>
		/// Apply only counts its calls in applied, a field Unity's Texture2D lacks; Unity's Apply
		/// uploads the set pixels to the GPU.
		/// </summary>
		public void Apply() { applied++; }
	}

	public class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Texture mainTexture;
		public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1, 1);

		public Material(string name) { this.name = name; }
		public Material(Material source) : this(source.name + " (Instance)")
		{
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
			foreach (KeyValuePair<string, Color> c in source.colors)
				colors[c.Key] = c.Value;
		}
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
		public Color GetColor(string propertyName)
		{
			Color c;
			return colors.TryGetValue(propertyName, out c) ? c : Color.white;
		}
		public bool HasColor(string propertyName) { return colors.ContainsKey(propertyName); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		bool instanced;

		public Material sharedMaterial { get { return shared; } set { shared = value; instanced = false; } }
		// Like Unity, the first use makes the renderer its own copy of the shared material.
		public Material material
		{
			get
			{
				if (!instanced)
				{
					shared = shared == null ? new Material("Default-Material (Instance)") : new Material(shared);
					instanced = true;
				}
				return shared;
			}
			set { sharedMaterial = value; }
		}

		internal override Component CloneFor(GameObject owner)
		{
			Renderer clone = (Renderer)base.CloneFor(owner);
			clone.instanced = false;
			return clone;
		}
	}

	public class MeshRenderer : Renderer { }
	public class ParticleRenderer : Renderer { }

	public class ParticleAnimator : Component
	{
		public Vector3 force, localRotationAxis;
	}

	// Legacy particles: each lives energy seconds; emit adds emission particles a second.
	public class ParticleEmitter : Component
	{
		List<float> lives = new List<float>();
		public bool emit = true;
		public Vector3 localVelocity;
		public float minEmission = 20, maxEmission = 20, minEnergy = 1, maxEnergy = 1;
		float owed;

		public int particleCount { get { return lives.Count; } }
		public void Emit() { Emit(Random.Range((int)minEmission, (int)maxEmission + 1)); }
		public void Emit(int count)
		{
			for (int i = 0; i < count; i++)
				lives.Add(Random.Range(minEnergy, maxEnergy));
		}
		public void ClearParticles() { lives.Clear(); }

		// Ages the particles by deltaTime; those whose life is spent go.
		internal static void Age(List<float> lives, float deltaTime)
		{
			for (int i = 0; i < lives.Count; i++)
				lives[i] -= deltaTime;
			lives.RemoveAll(l => l <= 0);
		}

		internal override void Tick(float deltaTime)
		{
			Age(lives, deltaTime);
			if (emit)
			{
				owed += Random.Range(minEmission, maxEmission) * deltaTime;
				Emit((int)owed);
				owed -= (int)owed;
			}
		}

		internal override Component CloneFor(GameObject owner)
		{
			ParticleEmitter clone = (ParticleEmitter)base.CloneFor(owner);
			clone.lives = new List<float>();
			return clone;
		}
	}

	// Shuriken particle system: plays until stopped, each particle living startLifetime seconds.
	public class ParticleSystem : Component
	{
		List<float> lives = new List<float>();
		public float startSize = 1, startLifetime = 1, emissionRate = 10;
		public bool playOnAwake;
		bool playing;
		float owed;

		public bool isPlaying { get { return playing; } }
		public int particleCount { get { return lives.Count; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void Clear() { lives.Clear(); }

		internal override void Tick(float deltaTime)
		{
			ParticleEmitter.Age(lives, deltaTime);
			if (playing)
			{
				owed += emissionRate * deltaTime;
				for (; owed >= 1; owed--)
					lives.Add(startLifetime);
			}
		}

		internal override Component CloneFor(GameObject owner)
		{
			ParticleSystem clone = (ParticleSystem)base.CloneFor(owner);
			clone.lives = new List<float>();
			clone.playing = playOnAwake;
			return clone;
		}
	}

	public class Light : Behaviour { }

	public class Collider : Component
	{
		public bool enabled = true;
	}

	// Box in world units around the object's position (offset by center); scale and rotation are not applied.
	public class BoxCollider : Collider
	{
		public Vector3 center, size = new Vector3(1, 1, 1);
	}

	public struct RaycastHit
	{
		/// <summary>
		/// Only the hit object's transform is filled in; Unity's RaycastHit also gives the point,
		/// normal, distance and collider.
		/// </summary>
		public Transform transform;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = distance;
			bool found = false;
			foreach (GameObject go in Engine.scene)
			{
				if (!go.activeInHierarchy)
					continue;
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled)
					continue;
				Vector3 c = go.transform.position + box.center;
				// A ray starting inside a box hits it at distance 0, unlike Unity, whose Raycast
				// does not report colliders that contain the ray's origin.
				float near = 0, far = best;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { c.x - box.size.x / 2, c.y - box.size.y / 2, c.z - box.size.z / 2 };
				float[] hi = { c.x + box.size.x / 2, c.y + box.size.y / 2, c.z + box.size.z / 2 };
				bool inside = true;
				for (int a = 0; a < 3 && inside; a++)
				{
					if (Math.Abs(d[a]) < 1e-9f)
						inside = o[a] >= lo[a] && o[a] <= hi[a];
					else
					{
						float t1 = (lo[a] - o[a]) / d[a], t2 = (hi[a] - o[a]) / d[a];
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
						inside = near <= far;
					}
				}
				if (inside && near < best)
				{
					best = near;
					found = true;
					hitInfo = new RaycastHit { transform = go.transform };
				}
			}
			return found;
		}
	}

	// An orthographic camera looking along +z; orthographicSize is half the screen height in world units.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5, nearClipPlane = 0.3f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.scene)
				{
					Camera c = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && c != null && c.enabled && go.activeInHierarchy)
						return c;
				}
				return null;
			}
		}

		float unitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unitsPerPixel, c.y + (p.y - Screen.height / 2f) * unitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / unitsPerPixel + Screen.width / 2f, (w.y - c.y) / unitsPerPixel + Screen.height / 2f, w.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), new Vector3(0, 0, 1));
		}
	}
}
