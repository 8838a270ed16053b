// Stand-in for UnityEngine's Component, Behaviour, MonoBehaviour and Transform: scripts and their life cycle.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal virtual void Sync() {
		}

		internal virtual void Destroyed() {
		}

		internal virtual Component Copy(GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component {
		bool on = true;

		public bool enabled {
			get { return on; }
			set { on = value; Sync(); }
		}
	}

	// The engine sends Awake, OnEnable, Start, Update, OnDisable and OnDestroy, as Unity does.
	public class MonoBehaviour : Behaviour {
		bool awoken, live;
		internal bool started, destroyed;

		internal bool isLive { get { return live; } }

		internal override void Sync() {
			if(destroyed) {
				return;
			}
			bool active = gameObject.activeInHierarchy;
			if(active && !awoken) {
				awoken = true;
				Send("Awake");
			}
			bool on = active && enabled;
			if(on != live) {
				live = on;
				Send(on ? "OnEnable" : "OnDisable");
			}
		}

		internal override void Destroyed() {
			if(live) {
				live = false;
				Send("OnDisable");
			}
			if(awoken) {
				Send("OnDestroy");
			}
			destroyed = true;
		}

		internal override Component Copy(GameObject owner) {
			MonoBehaviour m = (MonoBehaviour)base.Copy(owner);
			m.awoken = m.live = m.started = false;
			return m;
		}

		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Call { time = Engine.now + time, target = this, method = methodName });
		}

		// Calls a method of the script by name, private ones too; its exception is printed and the game goes on.
		internal void Send(string methodName, object value = null) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m == null) {
				return;
			}
			try {
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			} catch(TargetInvocationException e) {
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component, IEnumerable {
		internal List<Transform> children = new List<Transform>();
		Transform mParent;
		public Vector3 localPosition;
		/// <summary>
		/// Only local position and scale exist, with no world position or rotation as Unity's
		/// Transform has.
		/// </summary>
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// Setting the parent leaves localPosition and localScale unchanged, while Unity keeps the
		/// world position by changing them.
		/// </summary>
		public Transform parent {
			get { return mParent; }
			set {
				Siblings().Remove(this);
				mParent = value;
				Siblings().Add(this);
				gameObject.Sync();
			}
		}

		internal List<Transform> Siblings() {
			return mParent == null ? Engine.roots : mParent.children;
		}

		// Finds a child, active or not, by its path below this one.
		public Transform Find(string path) {
			Transform t = this;
			foreach(string n in path.Split('/')) {
				t = t.children.Find(c => c.name == n);
				if(t == null) {
					return null;
				}
			}
			return t;
		}

		public IEnumerator GetEnumerator() {
			return children.GetEnumerator();
		}

		internal override Component Copy(GameObject owner) {
			Transform t = (Transform)base.Copy(owner);
			t.children = new List<Transform>();
			return t;
		}
	}
}
