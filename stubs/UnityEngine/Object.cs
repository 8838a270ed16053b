// Stand-in for UnityEngine.Object: the base of what the engine owns, with Destroy and Instantiate.
namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		// Destroys a GameObject and its children: their scripts get OnDisable and OnDestroy.
		public static void Destroy(Object obj) {
			GameObject g = obj as GameObject;
			if(g != null) {
				g.Destroyed();
				g.transform.Siblings().Remove(g.transform);
			}
		}

		// Clones a component's object, with its components and children, under the same parent.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Component c = (Component)original;
			GameObject copy = c.gameObject.Clone(c.transform.parent);
			copy.name += "(Clone)";
			copy.transform.localPosition = position;
			return copy.components[c.gameObject.components.IndexOf(c)];
		}

		public static void DontDestroyOnLoad(Object target) {
		}
	}
}
