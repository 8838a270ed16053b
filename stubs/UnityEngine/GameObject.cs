// Stand-in for UnityEngine.GameObject: a named object in the scene's tree, its components and active state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		bool active = true;
		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.roots.Add(transform);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active = value;
			Sync();
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		// Adds first what the type's [RequireComponent] names and the object lacks.
		public Component AddComponent(Type type) {
			foreach(RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if(GetComponent(r.type) == null) {
					AddComponent(r.type);
				}
			}
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			c.Sync();
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		// Calls the method on every script of the object, while it is active.
		public void SendMessage(string methodName, object value = null) {
			if(activeInHierarchy) {
				foreach(MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray()) {
					m.Send(methodName, value);
				}
			}
		}

		// Finds an active object by its path from a root, as "Mixing/Bowl/col".
		public static GameObject Find(string path) {
			GameObject g = Engine.Find(path);
			return g != null && g.activeInHierarchy ? g : null;
		}

		// Brings each script of the object and its children in line with whether it is active.
		internal void Sync() {
			foreach(Component c in components.ToArray()) {
				c.Sync();
			}
			foreach(Transform t in transform.children.ToArray()) {
				t.gameObject.Sync();
			}
		}

		internal void Destroyed() {
			foreach(Transform t in transform.children.ToArray()) {
				t.gameObject.Destroyed();
			}
			foreach(Component c in components) {
				c.Destroyed();
			}
		}

		internal GameObject Clone(Transform parent) {
			GameObject copy = (GameObject)MemberwiseClone();
			copy.components = components.Select(c => c.Copy(copy)).ToList();
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.parent = parent;
			foreach(Transform t in transform.children) {
				t.gameObject.Clone(copy.transform);
			}
			return copy;
		}
	}
}
