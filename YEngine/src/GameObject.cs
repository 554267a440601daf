using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace YEngine
{
	/// <summary>
	/// How a game object's bounding box was asked to be built. Every kind is taken from the
	/// model's mesh bounds, placed by the object's world matrix.
	/// </summary>
	public enum BoundingBoxTypes
	{
		AABB,
		ModelBox,
		Mesh,
		Complex,
		GraphicsModelMeshBoundingBoxes
	}

	/// <summary>
	/// A model placed in the world: position (kept inside its boundary points), Euler rotation,
	/// scale and the bounding box that collisions use.
	/// </summary>
	public class GameObject : Component
	{
		public Model Model;
		public Vector3 EulerRotation;
		public Vector3 Scale = Vector3.One;

		/// <summary>
		/// When set, the bounding box has this size, centred on the position in X and Z and
		/// rising from it in Y, instead of the model's bounds.
		/// </summary>
		public Vector3 BoundingBoxSize;

		public Vector3 MinPosition = new Vector3(float.MinValue);
		public Vector3 MaxPosition = new Vector3(float.MaxValue);

		private Vector3 position;

		public GameObject(ref Model model, Vector3 position)
			: this(ref model, position, BoundingBoxTypes.ModelBox)
		{
		}

		public GameObject(ref Model model, Vector3 position, BoundingBoxTypes boundingBoxType)
			: base(null)
		{
			Model = model;
			Position = position;
		}

		/// <summary>
		/// The position, clamped to the boundary points.
		/// </summary>
		public Vector3 Position
		{
			get { return position; }
			set { position = Vector3.Clamp(value, MinPosition, MaxPosition); }
		}

		/// <summary>
		/// Sets the bounds the position is kept in.
		/// </summary>
		public void SetBoundaryPoints(Vector3 minPosition, Vector3 maxPosition)
		{
			MinPosition = minPosition;
			MaxPosition = maxPosition;
			Position = position;
		}

		/// <summary>
		/// Rotation (X, then Y, then Z), then scale, then translation.
		/// </summary>
		public Matrix World
		{
			get
			{
				return Matrix.CreateRotationX(EulerRotation.X) * Matrix.CreateRotationY(EulerRotation.Y) *
					Matrix.CreateRotationZ(EulerRotation.Z) * Matrix.CreateScale(Scale) * Matrix.CreateTranslation(position);
			}
		}

		public BoundingBox BoundingBox
		{
			get
			{
				if (BoundingBoxSize != Vector3.Zero)
					return BoxAt(position, BoundingBoxSize);

				Matrix[] transforms = new Matrix[Model.Bones.Count];
				Model.CopyAbsoluteBoneTransformsTo(transforms);
				Matrix world = World;
				BoundingBox box = new BoundingBox(position, position);
				foreach (ModelMesh mesh in Model.Meshes)
				{
					BoundingBox meshBox = BoundingBox.CreateFromSphere(mesh.BoundingSphere);
					Vector3[] corners = meshBox.GetCorners();
					Vector3.Transform(corners, ref transforms[mesh.ParentBone.Index], corners);
					Vector3.Transform(corners, ref world, corners);
					box = BoundingBox.CreateMerged(box, BoundingBox.CreateFromPoints(corners));
				}
				return box;
			}
		}

		/// <summary>
		/// A box of the given size, centred on the base point in X and Z and rising from it in Y.
		/// </summary>
		internal static BoundingBox BoxAt(Vector3 basePoint, Vector3 size)
		{
			Vector3 half = new Vector3(size.X / 2, 0, size.Z / 2);
			return new BoundingBox(basePoint - half, basePoint + half + new Vector3(0, size.Y, 0));
		}
	}
}
