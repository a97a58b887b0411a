// Stand-in for the Unity engine's vectors, colours and maths: only the members that the game's
// scripts call. Not the engine.
namespace UnityEngine {

	public struct Vector2 {
		
		public float x, y;
		
		public static readonly Vector2 zero = new Vector2(0f, 0f);
		
		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
		
		public static implicit operator Vector3(Vector2 v){
			return new Vector3(v.x, v.y, 0f);
		}
		
		public static implicit operator Vector2(Vector3 v){
			return new Vector2(v.x, v.y);
		}
	}
	
	public struct Vector3 {
		
		public float x, y, z;
		
		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta){
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if(distance <= maxDistanceDelta){
				return target;
			}
			float k = maxDistanceDelta / distance;
			return new Vector3(current.x + dx * k, current.y + dy * k, current.z + dz * k);
		}
	}
	
	public struct Quaternion {
		/// <summary>
		/// A blank value in this stub, not Unity's identity rotation with w set to 1.
		/// </summary>
		public static readonly Quaternion identity = new Quaternion();
	}
	
	public struct Color {
		
		public float r, g, b, a;
		
		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
	
	public static class Mathf {
		public static float Clamp(float value, float min, float max){
			return value < min ? min : value > max ? max : value;
		}
	}
}
