// Stand-in for the Unity engine's objects and components: only the members that the game's scripts
// call, plus the few that the host needs to build a level. Not the engine.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		
		/// <summary>
		/// False for a missing or destroyed object.
		/// </summary>
		public static implicit operator bool(Object o){
			GameObject g = o as GameObject;
			return o != null && (g == null || !g.destroyed);
		}
		
		/// <summary>
		/// Clones a GameObject and its components into the loaded level.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			foreach(Component c in source.components){
				clone.components.Add(c.CloneTo(clone));
			}
			return clone;
		}
		
		/// <summary>
		/// Removes the object at the end of the frame in which t seconds have passed; a later call
		/// never postpones it.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f){
			Application.Destroy((GameObject)obj, t);
		}
	}
	
	public class GameObject : Object {
		
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		
		/// <summary>
		/// Joins the loaded level, unless it is a prefab, which is neither found nor updated.
		/// </summary>
		public GameObject(string name, bool prefab = false){
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			if(!prefab){
				Application.objects.Add(this);
			}
		}
		
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		
		public T GetComponent<T>() where T : Component {
			foreach(Component c in components){
				if(c is T){
					return (T)c;
				}
			}
			return null;
		}
		
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		
		public static GameObject Find(string name){
			return Application.objects.Find(o => o.name == name);
		}
	}
	
	public class Component : Object {
		
		public GameObject gameObject;
		
		public Transform transform { get { return gameObject.transform; } }
		
		public string name { get { return gameObject.name; } }
		
		public string tag { get { return gameObject.tag; } }
		
		public Renderer renderer { get { return gameObject.renderer; } }
		
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
		
		internal Component CloneTo(GameObject clone){
			Component c = (Component)MemberwiseClone();
			c.gameObject = clone;
			return c;
		}
	}
	
	public class Transform : Component {
		public Vector3 position;
	}
	
	public class MonoBehaviour : Component {
		
		internal bool started;
		
		public static void print(object message){
			Debug.Log(message);
		}
	}
	
	public class Renderer : Component {
		
		public bool enabled = true;
		public Vector2 size = new Vector2(1f, 1f);
		public Material material = new Material();
		
		public Bounds bounds { get { return new Bounds(new Vector3(size.x / 2, size.y / 2, 0)); } }
	}
	
	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}
	
	public class Sprite : Object {
	}
	
	public class Material {
		public Color color = new Color(1f, 1f, 1f, 1f);
	}
	
	public struct Bounds {
		public Vector3 extents;
		
		public Bounds(Vector3 extents){
			this.extents = extents;
		}
	}
	
	/// <summary>
	/// A box collider; every overlap counts as a trigger.
	/// </summary>
	public class Collider2D : Component {
		
		public bool enabled = true;
		public Vector2 size = new Vector2(1f, 1f);
		
		public Rigidbody2D attachedRigidbody { get { return GetComponent<Rigidbody2D>(); } }
		
		internal bool Contains(Vector2 point, Vector2 otherSize){
			Vector3 p = transform.position;
			return System.Math.Abs(point.x - p.x) < (size.x + otherSize.x) / 2 && System.Math.Abs(point.y - p.y) < (size.y + otherSize.y) / 2;
		}
	}
	
	public class Rigidbody2D : Component {
		public bool isKinematic;
	}
}
