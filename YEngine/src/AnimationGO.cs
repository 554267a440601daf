using System;
using Microsoft.Xna.Framework;
using SgMotion;
using SynapseGaming.LightingSystem.Rendering;

namespace YEngine
{
	/// <summary>
	/// An animated (skinned) model in the world: its scene object, its animation controller, and
	/// the position, rotation, scale and hit box the game moves it by. The engine's background
	/// screen advances its animation every frame.
	/// </summary>
	public class AnimationGO : Component
	{
		public SkinnedModel skinnedModel;
		public AnimationController animationController;
		public SceneObject AnimationSceneObject;

		public Vector3 position;
		public Vector3 Rotation;
		public Vector3 scale = Vector3.One;

		/// <summary>
		/// Size of the hit box, centred on the position in X and Z and rising from it in Y.
		/// </summary>
		public Vector3 BoundingBoxSize;

		/// <summary>
		/// Offset of the hit box's base from the position.
		/// </summary>
		public Vector3 BBPosOffset;

		public AnimationGO(SkinnedModel model)
			: base(Engine.BackgroundScreen)
		{
			skinnedModel = model;
			AnimationSceneObject = new SceneObject(model.Model);
			animationController = new AnimationController(model);
			// The game reads the current clip's name before it first plays one.
			if (model.AnimationClips.ContainsKey("Idle"))
				animationController.StartClip(model.AnimationClips["Idle"]);
			else
				foreach (AnimationClip clip in model.AnimationClips.Values)
				{
					animationController.StartClip(clip);
					break;
				}
		}

		public BoundingBox BoundingBox
		{
			get { return GameObject.BoxAt(position + BBPosOffset, BoundingBoxSize); }
		}

		/// <summary>
		/// Plays the named clip from its start, blending from the current one over blendTime.
		/// </summary>
		public void PlayAnimation(string clipName, TimeSpan blendTime)
		{
			animationController.CrossFade(skinnedModel.AnimationClips[clipName], blendTime);
		}

		public override void Update()
		{
			animationController.Update(Engine.GameTime.ElapsedGameTime, Matrix.Identity);
		}
	}
}
