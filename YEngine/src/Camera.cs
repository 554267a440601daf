using Microsoft.Xna.Framework;

namespace YEngine
{
	/// <summary>
	/// A look-at camera: the view follows Position and LookAt, the projection the viewport.
	/// </summary>
	public class Camera
	{
		public Vector3 Position;
		public Vector3 LookAt;
		public float FieldOfView = MathHelper.PiOver4;
		public float NearPlane = 0.1f;
		public float FarPlane = 10000f;

		public Camera(Vector3 position, Vector3 lookAt)
		{
			Position = position;
			LookAt = lookAt;
		}

		public Matrix ViewMatrix
		{
			get { return Matrix.CreateLookAt(Position, LookAt, Vector3.Up); }
		}

		public Matrix ProjectionMatrix
		{
			get { return Matrix.CreatePerspectiveFieldOfView(FieldOfView, Engine.GraphicsDevice.Viewport.AspectRatio, NearPlane, FarPlane); }
		}
	}
}
