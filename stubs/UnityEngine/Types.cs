// Stand-in for UnityEngine's values and built-in components: vectors, textures, materials, colliders, sound, particles.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// t is not clamped here, unlike Unity's Vector3.Lerp, which clamps it to 0 to 1.
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect {
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;

		public RequireComponent(Type type) {
			this.type = type;
		}
	}

	public class Texture : Object {
		public int width { get; private set; }
		public int height { get; private set; }

		internal Texture(string name, int width, int height) {
			this.name = name;
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object {
		public int renderQueue = 3000;

		internal Material() {
		}

		public Material(Material source) {
			renderQueue = source.renderQueue;
		}
	}

	public class Renderer : Component {
		public Material sharedMaterial = new Material();

		/// <summary>
		/// Returns the shared material itself, while Unity's material getter gives the renderer its
		/// own copy first.
		/// </summary>
		public Material material {
			get { return sharedMaterial; }
			set { sharedMaterial = value; }
		}
	}

	public class Collider : Behaviour {
	}

	public class ParticleSystem : Component {
	}

	public class AudioSource : Behaviour {
		public void Play() {
			Console.WriteLine("sound: " + name + " plays");
		}

		public void Stop() {
			Console.WriteLine("sound: " + name + " stops");
		}
	}

	public class ParticleEmitter : Component {
		bool on;

		public bool emit {
			get { return on; }
			set {
				if(value != on) {
					Console.WriteLine("particles: " + name + (value ? " on" : " off"));
				}
				on = value;
			}
		}
	}
}
