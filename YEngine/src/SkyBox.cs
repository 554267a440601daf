using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace YEngine
{
	/// <summary>
	/// A cube drawn around the camera with a cube texture, using the sky box effect.
	/// </summary>
	public class SkyBox : Component
	{
		public Model Model;
		public Effect Effect;
		public TextureCube Texture;

		/// <summary>
		/// Offset of the box's centre from the camera.
		/// </summary>
		public Vector3 Position;

		/// <summary>
		/// Half the length of the box's side.
		/// </summary>
		public float Size = 1f;

		public SkyBox(Model model, Effect effect, TextureCube texture, Vector3 position, GameScreen parent)
			: base(parent)
		{
			Model = model;
			Effect = effect;
			Texture = texture;
			Position = position;
		}

		public void Draw()
		{
			Matrix world = Matrix.CreateScale(Size) * Matrix.CreateTranslation(Engine.camera.Position + Position);
			Effect.Parameters["World"].SetValue(world);
			Effect.Parameters["View"].SetValue(Engine.camera.ViewMatrix);
			Effect.Parameters["Projection"].SetValue(Engine.camera.ProjectionMatrix);
			Effect.Parameters["SkyBoxTexture"].SetValue(Texture);
			Effect.Parameters["CameraPosition"].SetValue(Engine.camera.Position);
			// The box is seen from inside, so its faces are drawn whichever way they wind.
			RasterizerState rasterizerState = Engine.GraphicsDevice.RasterizerState;
			Engine.GraphicsDevice.RasterizerState = RasterizerState.CullNone;
			foreach (ModelMesh mesh in Model.Meshes)
			{
				foreach (ModelMeshPart part in mesh.MeshParts)
					part.Effect = Effect;
				mesh.Draw();
			}
			Engine.GraphicsDevice.RasterizerState = rasterizerState;
		}
	}
}
