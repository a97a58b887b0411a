// Stand-in for the Unity engine's frame loop and levels: only the members that the game's scripts
// call, plus the few that the host needs (register a level, run one frame). Not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Application {
		
		/// <summary>
		/// The loaded level's live objects.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		
		public static string loadedLevelName;
		
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static readonly Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static string levelToLoad;
		static float time;
		
		public static void RegisterLevel(string name, Action build){
			levels[name] = build;
		}
		
		public static void LoadLevel(string name){
			levelToLoad = name;
		}
		
		internal static void Destroy(GameObject obj, float t){
			float due;
			if(!destroys.TryGetValue(obj, out due) || time + t < due){
				destroys[obj] = time + t;
			}
		}
		
		/// <summary>
		/// Start where due, FixedUpdate, the trigger messages, Update, then the frame's destroys and
		/// level load.
		/// </summary>
		public static void RunFrame(){
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach(GameObject o in objects){
				behaviours.AddRange(o.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c));
			}
			foreach(MonoBehaviour b in behaviours){
				if(!b.started){
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach(MonoBehaviour b in behaviours){
				Send(b, "FixedUpdate");
			}
			Triggers();
			foreach(MonoBehaviour b in behaviours){
				Send(b, "Update");
			}
			
			foreach(KeyValuePair<GameObject, float> d in new List<KeyValuePair<GameObject, float>>(destroys)){
				if(d.Value <= time){
					destroys.Remove(d.Key);
					d.Key.destroyed = true;
					objects.Remove(d.Key);
				}
			}
			time += Time.deltaTime;
			Input.EndFrame();
			if(levelToLoad != null){
				foreach(GameObject o in objects){
					o.destroyed = true;
				}
				objects.Clear();
				destroys.Clear();
				touching.Clear();
				loadedLevelName = levelToLoad;
				levelToLoad = null;
				levels[loadedLevelName]();
			}
		}
		
		/// <summary>
		/// OnTriggerEnter2D on the frame two enabled colliders start to overlap, OnTriggerStay2D on
		/// each frame after, to both objects.
		/// </summary>
		static void Triggers(){
			List<Collider2D> colliders = new List<Collider2D>();
			foreach(GameObject o in objects){
				Collider2D c = o.collider2D;
				if(c != null && c.enabled){
					colliders.Add(c);
				}
			}
			// Unlike Unity, this stub needs no Rigidbody2D or trigger flag for these messages, and
			// it never sends OnTriggerExit2D when an overlap ends.
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for(int i = 0; i < colliders.Count; i++){
				for(int j = i + 1; j < colliders.Count; j++){
					Collider2D a = colliders[i];
					Collider2D b = colliders[j];
					if(a.Contains(b.transform.position, b.size)){
						now.Add((a, b));
						string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
						Send(a.gameObject, message, b);
						Send(b.gameObject, message, a);
					}
				}
			}
			touching = now;
		}
		
		static void Send(GameObject target, string message, params object[] args){
			foreach(Component c in target.components.ToArray()){
				if(c is MonoBehaviour){
					Send((MonoBehaviour)c, message, args);
				}
			}
		}
		
		static void Send(MonoBehaviour target, string message, params object[] args){
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null){
				method.Invoke(target, args);
			}
		}
	}
	
	public static class Time {
		/// <summary>
		/// Fixed at 0.02 seconds in this stub, whereas Unity's deltaTime is the measured length of
		/// the last frame.
		/// </summary>
		public const float deltaTime = 0.02f;
	}
	
	public static class PlayerPrefs {
		
		/// <summary>
		/// Kept in memory for the process only in this stub, whereas Unity saves PlayerPrefs
		/// between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		
		public static int GetInt(string key){
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}
		
		public static void SetInt(string key, int value){
			ints[key] = value;
		}
		
		public static void DeleteAll(){
			ints.Clear();
		}
	}
	
	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}
}
