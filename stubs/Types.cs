// Stand-in for the game engine (Unity): the values and components the game's scripts use.
// Nothing moves or sounds by itself: velocities are stored, sounds and animations print a line.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static Vector2 left { get { return new Vector2 (-1, 0); } }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public static Vector2 down { get { return new Vector2 (0, -1); } }
		public static Vector2 operator * (Vector2 v, float d) { return new Vector2 (v.x * d, v.y * d); }
		public override string ToString () { return "(" + x + ", " + y + ")"; }
	}
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}
	public struct Quaternion { public static Quaternion identity; }
	public static class Mathf
	{
		public static int Clamp (int value, int min, int max) { return value < min ? min : value > max ? max : value; }
	}
	public static class Random
	{
		static System.Random random = new System.Random ();
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class Rigidbody2D : Component { public Vector2 velocity; }
	/// <summary>
	/// Unlike Unity, where Collider2D is abstract and cannot be added, this stub lets every object
	/// take one.
	/// </summary>
	public class Collider2D : Behaviour { }
	public class Collision2D { }
	public class Animator : Behaviour
	{
		public void Play (string stateName) { Debug.Log (gameObject.name + " plays " + stateName); }
	}
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Debug.Log ("Sound " + clip.name); }
	}
}
