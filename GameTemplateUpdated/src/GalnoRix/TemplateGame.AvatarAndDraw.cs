/*
 * Part of the game class that places level assets per level and theme, steers and animates the
 * avatar, fades gamepad vibration, draws props, and runs the per-frame Draw sequence. Most state
 * is shared through SceneEnv fields, and the avatar's `world` matrix is shared between the
 * movement and animation updates. UpdateAvatar rebuilds `world` from `player.rotation` and
 * `player.Position`, so whatever UpdateAvatarMovement wrote there is replaced when UpdateAvatar
 * runs after it. The DrawProp overloads place models using bone matrices read from
 * `SceneEnv.bonesWorldSpace`. Each draw also records the latest prop position in SceneEnv.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using GameTemplateUpdated;
using YEngine;
using GalnoRix;
namespace GalnoRix
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        #region MargencyAction
        #region Avater Update
        private void LevelBasedAssetsLoading()
        {
            // Only level 1 has a case, so any other level value places nothing. Within level 1, a
            // theme other than Adventure or Wipeout also places nothing.
            switch (SceneEnv.currentLevel)
            {
                case 1:
                    {
                        if (SceneEnv.gameTheme == GameTheme.Adventure)
                        {
                            // Script-scene assets are unpositioned before the Adventure level's
                            // own assets are placed.
                            SceneEnv.UnpositionScriptSceneAssets();
                            SceneEnv.PositionSpotLightPerLevel();
                            SceneEnv.PositionAvatarPerLevel();
                            SceneEnv.PositionCheckPoints();
                            SceneEnv.PositionDiamonds();
                            SceneEnv.PositionMagazines();
                            SceneEnv.PositionLayoutsAdventure();
                            SceneEnv.PositionOutsideBlackBox();
                        }
                        else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                        {
                            SceneEnv.PositionSurroundScenes();
                            SceneEnv.PositionSpotLight4WipeOut();
                            SceneEnv.PositionQueenChair();
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// The script scene uses the same surround scenes as Wipeout but its own spot light
        /// placement.
        /// </summary>
        private void LevelBasedAssetsLoadingForScriptScene()
        {
            SceneEnv.PositionSurroundScenes();
            SceneEnv.PositionSpotLight4Script();
        }
        public void AfterScriptSceneResetBeforeLevel()
        {
            for (int index = 0; index < SceneEnv.lstZombies.Count; index++)
            {
            }
        }
        /// <summary>
        /// Each motor value fades by 0.1 per call. For example, 0.3 gives the motor 0.3, 0.2 and
        /// about 0.1 on successive calls, until the value is no longer positive and is reset to 0.
        /// </summary>
        private void UpdateVibration()
        {
            if (SceneEnv.leftVibration > 0)
            {
                Engine.GamePadDevice.leftMotor = SceneEnv.leftVibration;
                SceneEnv.leftVibration -= 0.1f;
            }
            else
            {
                Engine.GamePadDevice.leftMotor = SceneEnv.leftVibration;
                SceneEnv.leftVibration = 0;
            }

            if (SceneEnv.rightVibration > 0)
            {
                Engine.GamePadDevice.rightMotor = SceneEnv.rightVibration;
                SceneEnv.rightVibration -= 0.1f;
            }
            else
            {
                Engine.GamePadDevice.rightMotor = SceneEnv.rightVibration;
                SceneEnv.rightVibration = 0;
            }

            // The motor values are always stored on the device, but they reach the hardware only
            // while vibration is switched on.
            if (Engine.IsVibrationOn)
                Engine.GamePadDevice.SetVibration(Engine.GamePadDevice.leftMotor,
                    Engine.GamePadDevice.rightMotor);
        }
        /// <summary>
        /// Clears the fail and restart flags and all four task-shown flags.
        /// </summary>
        private void LevelBeforeReset()
        {
            SceneEnv.IsLevelFailHappened = false;
            SceneEnv.IsLevelRestarted = false;

            SceneEnv.levelTask1Shown = false;
            SceneEnv.levelTask2Shown = false;
            SceneEnv.levelTask3Shown = false;
            SceneEnv.levelTask4Shown = false;
        }
        private void UpdateAvatarMovement(GameTime gameTime)
        {
            Vector2 leftstickValue = Engine.GamePadDevice.LeftStickPosition;
            Vector3 forward = this.world.Forward;
            Vector3 moveStep = Vector3.Zero;
            // A 0.2 dead zone ignores small stick drift. Below it the avatar neither turns nor
            // moves.
            if (leftstickValue.Length() > 0.2f)
            {

                // Normalizing makes speed independent of how far the stick is pushed, so only its
                // direction matters.
                leftstickValue.Normalize();
                forward.X = leftstickValue.X;
                forward.Y = 0;	// keep him on the pitch 
                // Stick up is positive Y, while XNA's forward is negative Z, hence the sign flip.
                forward.Z = -leftstickValue.Y;

                // put forward into camera space
                forward = Vector3.Transform(forward,
                    Matrix.CreateRotationY(0));

                //V = D / T.
                //V -> velocity
                //T -> Time
                //D -> Distance
                forward.Normalize();
                // The step is 0.0009 units per millisecond, so a 16.67 ms frame moves the avatar
                // about 0.015 units.
                moveStep = forward * ((float)gameTime.ElapsedGameTime.TotalMilliseconds * .0009f);

                //Play gun walk animation
                SceneEnv.currentType = AnimationType.GunWalk;
            }
            else
            {
                // Leaving the walk state picks an idle animation once. Other non-walk animations
                // are left running.
                if (SceneEnv.currentType == AnimationType.GunWalk)
                {
                    this.PlayRandomIdle();
                }
            }
            // When the stick is idle, forward keeps the old world.Forward value and moveStep stays
            // zero, so the avatar holds its heading and position.
            this.world.Forward = forward;

            // Rebuilds an orthonormal basis from the new forward: Right = Forward × Up, then Up =
            // Right × Forward, each normalized.
            this.world.Right = Vector3.Cross(world.Forward, Vector3.Up);
            this.world.Right = Vector3.Normalize(world.Right);
            this.world.Up = Vector3.Cross(world.Right, world.Forward);
            this.world.Up = Vector3.Normalize(world.Up);

            this.world.Translation += moveStep;

            if (Engine.avatarRenderer != null)
            {
                Engine.avatarRenderer.World = this.world;
            }
        }
        private void UpdateAvatar(GameTime gameTime)
        {
            // Only GunWalk and GunRun loop. Every other animation plays once.
            bool loopAnimation = (SceneEnv.currentType == AnimationType.GunWalk ||
                   SceneEnv.currentType == AnimationType.GunRun);

            //merge avatar model with our animation
            if (SceneEnv.avatarObject != null)
            {
                // `currentType` is cast to an int and used as the index into `animations`, so the
                // enum order must match the array order.
                SceneEnv.avatarObject.ApplyAnimation(SceneEnv.animations[(int)SceneEnv.currentType]);
            }

            //Update our animation
            SceneEnv.animations[(int)SceneEnv.currentType].Update(gameTime.ElapsedGameTime, loopAnimation);

            if (!loopAnimation)
            {
                //For gun run and gun walk we don't set any random idles either we play it in loop or we stop it
                //also we don't play any idle animation but still set it in the animations array
                if (SceneEnv.animations[(int)SceneEnv.currentType].CurrentPosition == SceneEnv.animations[(int)SceneEnv.currentType].Length)
                {
                    this.PlayRandomIdle();
                }
            }

            //Update avatar renderer          
            world =
                Matrix.CreateRotationX(player.rotation.X) *
                Matrix.CreateRotationY(player.rotation.Y) *
                Matrix.CreateRotationZ(player.rotation.Z) *
                Matrix.CreateScale(6) *
               Matrix.CreateTranslation(player.Position);

            if (Engine.avatarRenderer != null)
            {
                //Update avatar renderer view matrix
                Engine.avatarRenderer.View = camera.ViewMatrix;
            }



            if (Engine.avatarRenderer != null)
            {
                //Update avatar renderer world matrix
                Engine.avatarRenderer.World = world;

                // Both the engine renderer and the avatar object's own renderer get the same world
                // matrix.
                SceneEnv.avatarObject.Renderer.World = world;
            }

        }
        #endregion
        #region Draw Prop
        /// <summary>
        /// Puts a model at a bone: the local prop matrix (rotation.Y in degrees, scale, offset) is
        /// multiplied by the bone's world matrix, so the prop follows the bone.
        /// </summary>
        public void DrawProp(GameObject g, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            Matrix propMat = Matrix.CreateRotationY(MathHelper.ToRadians(rotation.Y)) * Matrix.CreateScale(g.Scale) * Matrix.CreateTranslation(posOffset);
            foreach (ModelMesh mesh in g.Model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    effect.World = propMat * SceneEnv.bonesWorldSpace[boneNumber];
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;

                    // Each effect shifts the current position into the previous one. After the
                    // call, current holds the last effect's world translation and prev holds the
                    // one before it.
                    SceneEnv.prevPropPosition = SceneEnv.currentPropPosition;
                    SceneEnv.currentPropPosition = effect.World.Translation;
                }
                mesh.Draw();
            }
        }
        /// <summary>
        /// Unlike the GameObject overload, these rotations are in radians, applied in Y, X, Z
        /// order. Default lighting is not enabled here, so the effect keeps its existing lighting
        /// settings.
        /// </summary>
        public void DrawProp(Gun g, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            Matrix propMat =
                Matrix.CreateRotationY(rotation.Y) *
                Matrix.CreateRotationX(rotation.X) *
                Matrix.CreateRotationZ(rotation.Z) *
                Matrix.CreateScale(g.body.Scale) *
                Matrix.CreateTranslation(posOffset);
            foreach (ModelMesh mesh in g.body.Model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.World = propMat * SceneEnv.bonesWorldSpace[boneNumber];
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;

                    SceneEnv.prevPropPosition = SceneEnv.currentPropPosition;
                    SceneEnv.currentPropPosition = effect.World.Translation;
                }
                mesh.Draw();
            }
        }

        /// <summary>
        /// Draws a gun free of any bone, so its world matrix is the prop matrix alone. Rotations
        /// are in radians, applied in Z, X, Y order.
        /// </summary>
        public void DrawPropObject(Gun g, Vector3 posOffset, Vector3 rotation)
        {
            Matrix propMat =
                Matrix.CreateRotationZ(rotation.Z) *
                Matrix.CreateRotationX(rotation.X) *
                Matrix.CreateRotationY(rotation.Y) *
                Matrix.CreateScale(g.body.Scale) *
                Matrix.CreateTranslation(posOffset);
            foreach (ModelMesh mesh in g.body.Model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.World = propMat;
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;

                    SceneEnv.prevPropPosition = SceneEnv.currentPropPosition;
                    SceneEnv.currentPropPosition = effect.World.Translation;
                }
                mesh.Draw();
            }
        }
        #endregion
        #region Calculate World Space
        /// <summary>
        /// Walks the bones in index order. It relies on each parent's index being lower than its
        /// child's, so the parent's entry is already updated in this call. `boneToUpdate` must hold
        /// at least BoneCount entries.
        /// </summary>
        public static void BonesToWorldSpace(AvatarRenderer renderer,
                            IList<Matrix> animationPose, List<Matrix> boneToUpdate)
        {
            // Go through each bone in the renderer skeleton hierarchy ...
            IList<Matrix> bindPoses = renderer.BindPose;
            IList<int> parentBones = renderer.ParentBones;
            for (int i = 0; i < AvatarRenderer.BoneCount; i++)
            {
                // add our animation on top of it
                // check if this is root bone
                Matrix parentBoneTransform = parentBones[i] == -1
                                                 ? renderer.World
                                                 : boneToUpdate[parentBones[i]];

                // World bone = animation pose × bind pose × parent transform. The root bone
                // (parent -1) uses the renderer's world matrix as its parent.
                boneToUpdate[i] = Matrix.Multiply(
                    Matrix.Multiply(animationPose[i], bindPoses[i]),
                    parentBoneTransform);
            }
        }
        #endregion
        #region Draw Model 
        /// <summary>
        /// Each mesh uses its parent bone's absolute transform, then the caller's world matrix, so
        /// meshes keep their positions within the model.
        /// </summary>
        private void DrawModel(Model model, Matrix worldMatrix)
        {
            Matrix[] transforms = new Matrix[model.Bones.Count];
            model.CopyAbsoluteBoneTransformsTo(transforms);

            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    effect.View = Engine.camera.ViewMatrix;
                    effect.Projection = Engine.camera.ProjectionMatrix;
                    effect.World = transforms[mesh.ParentBone.Index] * worldMatrix;
                }
                mesh.Draw();
            }
        }
        #endregion
        #endregion
        #region Draw
        protected override void Draw(GameTime gameTime)
        {
            // Nothing at all is drawn once an exit has been requested.
            if (!levelManager.IsExitGotRequest)
            {
                // base.Draw can run up to three times in a frame: here while the splash shows, in
                // ClearingDevie when the window is inactive, and at the end.
                DrawSplashScreen(gameTime);
                ClearingDevie(gameTime);
                DrawScene(gameTime);
                DrawSpriteBatchAll();
                //must be after level and player draw
                GraphicsDevice.BlendState = BlendState.Additive;
                this.GraphicsDevice.DepthStencilState = DepthStencilState.None;
                base.Draw(gameTime);
            }
        }
        private void DrawSplashScreen(GameTime localTime)
        {
            if (!SplashScreenGameComponent.DisplayComplete)
            {
                base.Draw(localTime); //in case init isn't done by time of first draw, 
                                      //this will skip drawing our game and just draw the splash screen

            }
        }
        private void ClearingDevie(GameTime localTime)
        {
            // An inactive window gets a plain clear plus components. DrawScene requires IsActive,
            // so the 3D scene is skipped.
            if (!this.IsActive)
            {
                Engine.GraphicsDevice.Clear(Color.DarkSlateGray);
                base.Draw(localTime);
            }
        }
        private void DrawScene(GameTime localTime)
        {
            // The scene renders only when all of these hold: the window is active, the second
            // level1 entry is visible, the game is in Gameplay, the play state is Run, MiniGame or
            // Camerazoom, and the level manager is initialized.
            if (this.IsActive && level1[1].Visible && Engine.StateOfGame == StateOfGame.Gameplay && (gameState == GamePlayState.Run || gameState == GamePlayState.MiniGame || gameState == GamePlayState.Camerazoom) && (levelManager.levelManagerState != LevelManagerState.Uninitialize))
            {
                // The begin calls are paired with end calls in reverse order further down. Sprite
                // drawing happens afterwards, outside this frame.
                sceneState.BeginFrameRendering(Engine.camera.ViewMatrix, Engine.camera.ProjectionMatrix, localTime, env, frameBuffers, true);
                sceneInterface.BeginFrameRendering(sceneState);
                //GameComponent lib drawing
                sceneInterface.RenderManager.Render();
                // In Adventure the skybox shows only until the level's script scene is done. Every
                // other theme always draws it.
                if (SceneEnv.gameTheme == GameTheme.Adventure)
                {
                    if (!SceneEnv.LevelScriptSceneDone)
                        skybox.Draw();
                }
                else
                    skybox.Draw();

                sceneInterface.EndFrameRendering();
                sceneState.EndFrameRendering();
                // Particles are drawn after the lighting system's frame has ended, so they are not
                // part of its render.
                SceneEnv.DrawParticleSystem();
            }
        }
        #endregion
    }
}
