// Stand-in for the Unity engine: Vector3, Quaternion (Unity's Euler order: z, then x, then y) and Rect.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static readonly Vector3 zero = new Vector3 (0, 0, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public Quaternion normalized {
			get {
				float length = (float)Math.Sqrt (x * x + y * y + z * z + w * w);
				return length == 0 ? identity : new Quaternion (x / length, y / length, z / length, w / length);
			}
		}

		public static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
		}

		static Quaternion Axis (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		public Vector3 eulerAngles {
			get {
				double pitch = Math.Asin (Math.Max (-1, Math.Min (1, -2 * (y * z - w * x))));
				double yaw = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double roll = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (pitch), Degrees (yaw), Degrees (roll));
			}
		}

		static float Degrees (double radians)
		{
			double degrees = radians * 180 / Math.PI;
			return (float)(degrees < 0 ? degrees + 360 : degrees);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion (v.x, v.y, v.z, 0) * Inverse (q);
			return new Vector3 (turned.x, turned.y, turned.z);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
}
