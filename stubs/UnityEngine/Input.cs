// Stand-in for the Unity engine's input, screen, camera and 2D ray casts: only the members that the
// game's scripts call, plus the few that the host needs (set a frame's input). Not the engine.
namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	
	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}
	
	public static class Input {
		
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		static bool mouseDown;
		
		/// <summary>
		/// One touch for the next frame; as on a phone, a touch that begins is also a mouse press,
		/// and the mouse follows the touch.
		/// </summary>
		public static void SetTouch(TouchPhase phase, Vector2 position){
			touches = new Touch[] { new Touch { phase = phase, position = position } };
			mousePosition = position;
			mouseDown = phase == TouchPhase.Began;
		}
		
		/// <summary>
		/// A mouse press for the next frame.
		/// </summary>
		public static void SetClick(Vector2 position){
			mousePosition = position;
			mouseDown = true;
		}
		
		internal static void EndFrame(){
			touches = new Touch[0];
			mouseDown = false;
		}
		
		public static bool GetMouseButtonDown(int button){
			return button == 0 && mouseDown;
		}
	}
	
	public static class Screen {
		public const int width = 800;
		public const int height = 480;
	}
	
	/// <summary>
	/// An orthographic camera at the origin, orthographicSize world units from centre to top.
	/// </summary>
	public class Camera {
		
		public static Camera main = new Camera();
		public float orthographicSize = 5f;
		
		public Vector3 ScreenToWorldPoint(Vector3 position){
			float scale = 2 * orthographicSize / Screen.height;
			return new Vector3((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, position.z);
		}
		
		public Vector3 WorldToScreenPoint(Vector3 position){
			float scale = Screen.height / (2 * orthographicSize);
			return new Vector3(position.x * scale + Screen.width / 2f, position.y * scale + Screen.height / 2f, position.z);
		}
	}
	
	public struct RaycastHit2D {
		
		public Transform transform;
		
		public static implicit operator bool(RaycastHit2D hit){
			return hit.transform != null;
		}
	}
	
	public static class Physics2D {
		
		/// <summary>
		/// The enabled collider under the point, the newest where several are; direction is not
		/// used.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction){
			RaycastHit2D hit = new RaycastHit2D();
			foreach(GameObject o in Application.objects){
				Collider2D c = o.collider2D;
				if(c != null && c.enabled && c.Contains(origin, Vector2.zero)){
					hit.transform = o.transform;
				}
			}
			return hit;
		}
	}
}
