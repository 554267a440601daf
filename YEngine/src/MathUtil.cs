using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace YEngine
{
	/// <summary>
	/// Vector and matrix helpers.
	/// </summary>
	public static class MathUtil
	{
		/// <summary>
		/// The point step units along the way from "from" to "to".
		/// </summary>
		public static Vector3 NewPositionInDirection(Vector3 from, Vector3 to, float step)
		{
			Vector3 direction = to - from;
			if (direction == Vector3.Zero)
				return to;
			direction.Normalize();
			return from + direction * step;
		}

		/// <summary>
		/// Rotation matrix from Euler angles (X pitch, Y yaw, Z roll).
		/// </summary>
		public static Matrix Vector3ToMatrix(Vector3 rotation)
		{
			return Matrix.CreateFromYawPitchRoll(rotation.Y, rotation.X, rotation.Z);
		}
	}

	/// <summary>
	/// General helpers for angles and plain textures.
	/// </summary>
	public static class Util
	{
		public static float WrapAngle(float angle)
		{
			return MathHelper.WrapAngle(angle);
		}

		/// <summary>
		/// Pitch (X) and yaw (Y) that turn an object at "location" to face "from".
		/// </summary>
		public static Vector3 AngleTo(Vector3 from, Vector3 location)
		{
			Vector3 angle = Vector3.Zero;
			Vector3 direction = Vector3.Normalize(location - from);
			angle.X = (float)Math.Asin(direction.Y);
			angle.Y = (float)Math.Atan2(-direction.X, -direction.Z);
			return angle;
		}

		/// <summary>
		/// A 1x1 texture of one colour, stretched by SpriteBatch to draw filled rectangles.
		/// </summary>
		public static Texture2D DrawRectangle(Color color)
		{
			Texture2D texture = new Texture2D(Engine.GraphicsDevice, 1, 1);
			texture.SetData(new[] { color });
			return texture;
		}
	}

	/// <summary>
	/// Shared random numbers for the game's placement and timing.
	/// </summary>
	public static class RandomVarClass
	{
		private static Random random = new Random();

		/// <summary>
		/// A float from 0 up to 1.
		/// </summary>
		public static float GetRandomFloat()
		{
			return (float)random.NextDouble();
		}

		/// <summary>
		/// An int from min up to but not including max.
		/// </summary>
		public static int GetRandomInt(int min, int max)
		{
			return random.Next(min, max);
		}

		/// <summary>
		/// A point inside the box spanned by min and max.
		/// </summary>
		public static Vector3 GetRandomVector3(Vector3 min, Vector3 max)
		{
			return min + (max - min) * new Vector3(GetRandomFloat(), GetRandomFloat(), GetRandomFloat());
		}
	}
}
