// Stand-in for the Unity engine, which no package registry serves: only what src/ uses, so that
// the script builds and the example host can play Unity's part. It renders and reads no device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public bool enabled = true;
	}

	public class RectTransform
	{
		public Vector2 anchoredPosition;
		public Vector3 localScale = new Vector3( 1.0f, 1.0f, 1.0f );
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2( float x, float y )
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator *( Vector2 vector, float factor ) => new Vector2( vector.x * factor, vector.y * factor );
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public enum KeyCode { Escape }

	/// <summary>
	/// What is held in this frame and in the one before, by name with its value, as the host sets
	/// it each frame.
	/// </summary>
	public static class Input
	{
		public static Dictionary<string, float> Held = new(), Before = new();

		public static bool GetKey( KeyCode key ) => Held.ContainsKey( key.ToString() );

		public static bool GetKeyDown( KeyCode key ) => GetKey( key ) && !Before.ContainsKey( key.ToString() );
	}

	public static class Time
	{
		public static float time;
	}

	public static class Application
	{
		/// <summary>
		/// The host listens here and stops running frames.
		/// </summary>
		public static event Action Quitting;

		public static void Quit() => Quitting?.Invoke();
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public RectTransform rectTransform = new();
	}

	public class Text
	{
		public string text;
	}
}
