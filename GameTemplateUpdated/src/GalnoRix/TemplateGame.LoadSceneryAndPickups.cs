/*
 * Builds the level's scenery and its pools of pickups, enemies and markers. Each model is loaded
 * through Engine.Content and wrapped in a GameObject body, which then gets a render-side scene
 * object. Every loader except the skybox follows the same order: load the Model, create the
 * holder, give it a GameObject with bounds from minPos and maxPos and a scale, compose World from
 * the body's rotation, scale and position, pass the model and World to CreateSceneObject, then set
 * the resulting sceneObject's Visibility. Single objects go straight into SceneEnv fields.
 * Repeated items are made in fixed-count loops, appended to SceneEnv lists, and use one class
 * field as the working instance for each pass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

using YEngine;

using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Editor;


using GameTemplateUpdated;

namespace GalnoRix
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {

        #region add_game_objects

        /// <summary>
        /// Builds four static pieces: ground, ground rocks, surrounding trees and stage. All four
        /// get the same constructor vector (1, 4, 1), a uniform 1.2 scale and shadow-casting
        /// visibility. In each block body.Scale must be set before World is composed, because World
        /// reads the body's values at that moment and is not recomputed here.
        /// </summary>
        public void LoadSurroundScenes()
        {

            #region ground1
            // The local Model is passed by ref into GameObject, and CreateSceneObject later reads
            // it back through body.Model rather than through this local.
            Model ground1Model = Engine.Content.Load<Model>(@"Content/Models/OutsideScene/Ground/ground_3");
            SceneEnv.Ground1 = new SunburnObject();
            SceneEnv.Ground1.body = new GameObject(ref ground1Model, new Vector3(1.0f, 4.0f, 1.0f), BoundingBoxTypes.ModelBox);
            // Every body in this file receives the same minPos and maxPos class fields, so all
            // objects share one boundary pair, whatever those fields hold when the loader runs.
            SceneEnv.Ground1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.Ground1.body.Scale = new Vector3(1.2f);
            // XNA multiplies row vectors from the left, so a vertex is rotated about X, then Y,
            // then Z, then scaled, then translated. With all Euler angles zero the rotations are
            // identity, so a vertex at (1, 0, 0) ends at (1.2, 0, 0) plus body.Position.
            SceneEnv.Ground1.World = Matrix.CreateRotationX(SceneEnv.Ground1.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.Ground1.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.Ground1.body.EulerRotation.Z) *
                                    Matrix.CreateScale(SceneEnv.Ground1.body.Scale) * Matrix.CreateTranslation(SceneEnv.Ground1.body.Position);
            // CreateSceneObject takes World by ref and fills sceneObject, so World must be final before
            // this call. Changing body.Scale or Position afterwards does not move the scene object
            // until World is rebuilt.
            CreateSceneObject(SceneEnv.Ground1.body.Model, ref SceneEnv.Ground1.World, ref SceneEnv.Ground1.sceneObject);
            // Visibility is set after CreateSceneObject because sceneObject is only assigned inside that
            // call.
            SceneEnv.Ground1.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            #endregion

            #region ground1Rocks
            // The rocks, trees and stage blocks repeat the ground block step for step and differ
            // only in asset path and target SceneEnv field. A change to scale or constructor
            // vector in one block is not picked up by the others.
            Model ground1RocksModel = Engine.Content.Load<Model>(@"Content/Models/OutsideScene/ground_rocks");
            SceneEnv.Ground1Rocks = new SunburnObject();
            SceneEnv.Ground1Rocks.body = new GameObject(ref ground1RocksModel, new Vector3(1.0f, 4.0f, 1.0f), BoundingBoxTypes.ModelBox);
            SceneEnv.Ground1Rocks.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.Ground1Rocks.body.Scale = new Vector3(1.2f);
            SceneEnv.Ground1Rocks.World = Matrix.CreateRotationX(SceneEnv.Ground1Rocks.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.Ground1Rocks.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.Ground1Rocks.body.EulerRotation.Z) *
                                    Matrix.CreateScale(SceneEnv.Ground1Rocks.body.Scale) * Matrix.CreateTranslation(SceneEnv.Ground1Rocks.body.Position);
            CreateSceneObject(SceneEnv.Ground1Rocks.body.Model, ref SceneEnv.Ground1Rocks.World, ref SceneEnv.Ground1Rocks.sceneObject);
            SceneEnv.Ground1Rocks.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            #endregion

            #region ground1AroundTrees
            Model ground1AroundTreesModel = Engine.Content.Load<Model>(@"Content/Models/OutsideScene/Trees/trees_model_v001");
            SceneEnv.Ground1AroundTrees = new SunburnObject();
            SceneEnv.Ground1AroundTrees.body = new GameObject(ref ground1AroundTreesModel, new Vector3(1.0f, 4.0f, 1.0f), BoundingBoxTypes.ModelBox);
            SceneEnv.Ground1AroundTrees.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.Ground1AroundTrees.body.Scale = new Vector3(1.2f);
            SceneEnv.Ground1AroundTrees.World = Matrix.CreateRotationX(SceneEnv.Ground1AroundTrees.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.Ground1AroundTrees.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.Ground1AroundTrees.body.EulerRotation.Z) *
                                    Matrix.CreateScale(SceneEnv.Ground1AroundTrees.body.Scale) * Matrix.CreateTranslation(SceneEnv.Ground1AroundTrees.body.Position);
            CreateSceneObject(SceneEnv.Ground1AroundTrees.body.Model, ref SceneEnv.Ground1AroundTrees.World, ref SceneEnv.Ground1AroundTrees.sceneObject);
            SceneEnv.Ground1AroundTrees.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            #endregion

            #region stage
            // The stage uses the same 1.2 scale and constructor vector as the ground pieces, so
            // before any position changes its World matrix matches theirs apart from the model
            // drawn.
            Model stageModel = Engine.Content.Load<Model>(@"Content/Models/Stage/platform_model");
            SceneEnv.Stage = new SunburnObject();
            SceneEnv.Stage.body = new GameObject(ref stageModel, new Vector3(1.0f, 4.0f, 1.0f), BoundingBoxTypes.ModelBox);
            SceneEnv.Stage.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.Stage.body.Scale = new Vector3(1.2f);
            SceneEnv.Stage.World = Matrix.CreateRotationX(SceneEnv.Stage.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.Stage.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.Stage.body.EulerRotation.Z) *
                                    Matrix.CreateScale(SceneEnv.Stage.body.Scale) * Matrix.CreateTranslation(SceneEnv.Stage.body.Position);
            CreateSceneObject(SceneEnv.Stage.body.Model, ref SceneEnv.Stage.World, ref SceneEnv.Stage.sceneObject);
            SceneEnv.Stage.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            #endregion

        }

        #region load_torchLight
        /// <summary>
        /// Builds the single torch-light object in SceneEnv.torchLight. Unlike the scenery it gets
        /// its own constructor vector (-390, 2, -330), a non-uniform scale and an explicit
        /// bounding-box size.
        /// </summary>
        public void LoadTorchLight()
        {
            Model torchLightModel = Engine.Content.Load<Model>(@"Content/Models/TorchLight/tourch_light_model");
            SceneEnv.torchLight = new SunburnObject();
            SceneEnv.torchLight.body = new GameObject(ref torchLightModel, new Vector3(-390.0f, 2f, -330.0f), BoundingBoxTypes.ModelBox);
            SceneEnv.torchLight.body.SetBoundaryPoints(minPos, maxPos);
            // Scale comes after the rotations in World, so this non-uniform (0.75, 0.5, 1) stretch
            // acts along world axes. While EulerRotation is zero that is the same as stretching
            // the model's own axes, which halves its height and narrows X to three quarters.
            SceneEnv.torchLight.body.Scale = new Vector3(0.75f, 0.5f, 1.0f);
            // BoundingBoxSize is assigned directly as (1.5, 3, 1.5) and is not derived from Scale
            // here, so changing one leaves the other as it is.
            SceneEnv.torchLight.body.BoundingBoxSize = new Vector3(1.5f,3f,1.5f);
            SceneEnv.torchLight.World = Matrix.CreateRotationX(SceneEnv.torchLight.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.torchLight.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.torchLight.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.torchLight.body.Scale) * Matrix.CreateTranslation(SceneEnv.torchLight.body.Position);

            CreateSceneObject(SceneEnv.torchLight.body.Model, ref SceneEnv.torchLight.World, ref SceneEnv.torchLight.sceneObject);
            SceneEnv.torchLight.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }
        #endregion

        #region load_install_bloodPlan

        /// <summary>
        /// Creates a pool of 20 BloodPlane instances that share one loaded model, each appended to
        /// SceneEnv.bloodPlanes. The list is only added to, never cleared, so a second call leaves
        /// 40 entries.
        /// </summary>
        public void LoadBloodPlanes()
        {
            // The model is loaded once before the loop, so all twenty instances receive the same
            // Model reference rather than loading once per pass.
            Model bloodPlaneModel = Engine.Content.Load<Model>(@"Content/Models/BloodPlane/blood_plane");
            for (int i = 0; i < 20; i++)
            {
                // bloodP is a class field reused as the working instance and gets a fresh
                // BloodPlane on each pass. After the loop it still refers to the twentieth one,
                // which is also the last list entry.
                bloodP = new BloodPlane();
                bloodP.body = new GameObject(ref bloodPlaneModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                bloodP.body.SetBoundaryPoints(minPos, maxPos);
                bloodP.body.Scale = new Vector3(1f);
                bloodP.World = Matrix.CreateRotationX(bloodP.body.EulerRotation.X) * Matrix.CreateRotationY(bloodP.body.EulerRotation.Y) * Matrix.CreateRotationZ(bloodP.body.EulerRotation.Z) *
                                Matrix.CreateScale(bloodP.body.Scale) * Matrix.CreateTranslation(bloodP.body.Position);
                CreateSceneObject(bloodP.body.Model, ref bloodP.World, ref bloodP.sceneObject);
                bloodP.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // Adding only after Visibility is set means every entry in the list already has
                // its sceneObject created and configured.
                SceneEnv.bloodPlanes.Add(bloodP);
            }
        }
        #endregion

        #region load_install_magazines
        /// <summary>
        /// Uses the same pooling pattern with 12 Magazine instances appended to
        /// SceneEnv.lstMagazines. Afterwards sampleMagazine refers to the last one added, and
        /// repeat calls keep appending.
        /// </summary>
        public void LoadMagazineObjects()
        {
            Model magazineModel = Engine.Content.Load<Model>(@"Content/Models/Magazine/magazine_model");
            for (int i = 0; i < 12; i++)
            {
                sampleMagazine = new Magazine();
                sampleMagazine.body = new GameObject(ref magazineModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                sampleMagazine.body.SetBoundaryPoints(minPos, maxPos);
                sampleMagazine.body.Scale = new Vector3(1f);
                sampleMagazine.World = Matrix.CreateRotationX(sampleMagazine.body.EulerRotation.X) * Matrix.CreateRotationY(sampleMagazine.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleMagazine.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleMagazine.body.Scale) * Matrix.CreateTranslation(sampleMagazine.body.Position);
                CreateSceneObject(sampleMagazine.body.Model, ref sampleMagazine.World, ref sampleMagazine.sceneObject);
                sampleMagazine.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.lstMagazines.Add(sampleMagazine);
            }
        }
        #endregion

        #region arrow
        /// <summary>
        /// Builds the single arrow object. It passes a zero vector to GameObject and halves the
        /// scale to 0.5 on every axis.
        /// </summary>
        public void LoadArrowObject()
        {
            Model arrowModel = Engine.Content.Load<Model>(@"Content/Models/ArrowNModel/arrow_model");
            SceneEnv.ArrowObject = new SunburnObject();
            SceneEnv.ArrowObject.body = new GameObject(ref arrowModel, new Vector3(0.0f , 0.0f, 0.0f), BoundingBoxTypes.ModelBox);
            SceneEnv.ArrowObject.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.ArrowObject.body.Scale = new Vector3(0.5f);
            SceneEnv.ArrowObject.World = Matrix.CreateRotationX(SceneEnv.ArrowObject.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.ArrowObject.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.ArrowObject.body.EulerRotation.Z) *
                                    Matrix.CreateScale(SceneEnv.ArrowObject.body.Scale) * Matrix.CreateTranslation(SceneEnv.ArrowObject.body.Position);
            CreateSceneObject(SceneEnv.ArrowObject.body.Model, ref SceneEnv.ArrowObject.World, ref SceneEnv.ArrowObject.sceneObject);
            // Rendered without CastShadows, unlike the other objects built in this file, so the
            // arrow is drawn but throws no shadow.
            SceneEnv.ArrowObject.sceneObject.Visibility = ObjectVisibility.Rendered;

        }
        #endregion

        #region load_install_diamonds
        /// <summary>
        /// Creates 20 Diamond instances from one shared model and appends them to
        /// SceneEnv.lstDiamonds. When the loop ends, sampleDiamond is left pointing at the final
        /// instance.
        /// </summary>
        public void LoadDiamondObjects()
        {

            Model diamondModel = Engine.Content.Load<Model>(@"Content/Models/Diamonds/diamond_model");
            for (int i = 0; i < 20; i++)
            {
                sampleDiamond = new Diamond();
                sampleDiamond.body = new GameObject(ref diamondModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                sampleDiamond.body.SetBoundaryPoints(minPos, maxPos);
                sampleDiamond.body.Scale = new Vector3(1f);
                sampleDiamond.World = Matrix.CreateRotationX(sampleDiamond.body.EulerRotation.X) * Matrix.CreateRotationY(sampleDiamond.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleDiamond.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleDiamond.body.Scale) * Matrix.CreateTranslation(sampleDiamond.body.Position);
                CreateSceneObject(sampleDiamond.body.Model, ref sampleDiamond.World, ref sampleDiamond.sceneObject);
                sampleDiamond.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.lstDiamonds.Add(sampleDiamond);
            }
        }
        #endregion

        #region Load_Install_Ribbons
        /// <summary>
        /// Creates 20 RibbonRoll instances, each given either the ribbon model or the flame model.
        /// Both models are loaded once before the loop, so the random draw only chooses between two
        /// shared references.
        /// </summary>
        public void LoadRibbonObjects()
        {

            Model ribbonModel = Engine.Content.Load<Model>(@"Content/Models/Ribbons/ribbon_model");
            Model flameModel = Engine.Content.Load<Model>(@"Content/Models/Viel/flame_model");
            for (int i = 0; i < 20; i++)
            {
                sampleRibbon = new RibbonRoll();

                // A result of 0 selects the ribbon model and any other value selects the flame
                // model, so the mix across the 20 entries can differ on each call. Every step
                // after this branch is the same for both models, and the list holds RibbonRoll
                // objects whichever model they carry.
                if (RandomVarClass.GetRandomInt(0, 2) == 0)
                {
                    sampleRibbon.body = new GameObject(ref ribbonModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                }
                else
                {
                    sampleRibbon.body = new GameObject(ref flameModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                }
                sampleRibbon.body.SetBoundaryPoints(minPos, maxPos);
                sampleRibbon.body.Scale = new Vector3(1f);
                sampleRibbon.World = Matrix.CreateRotationX(sampleRibbon.body.EulerRotation.X) * Matrix.CreateRotationY(sampleRibbon.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleRibbon.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleRibbon.body.Scale) * Matrix.CreateTranslation(sampleRibbon.body.Position);
                CreateSceneObject(sampleRibbon.body.Model, ref sampleRibbon.World, ref sampleRibbon.sceneObject);
                sampleRibbon.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.lstRibbons.Add(sampleRibbon);
            }
        }
        #endregion

        #region load_install_zoomBalls
        /// <summary>
        /// Creates 12 ZoomBalls instances from the aa_powerball_1 model and appends them to
        /// SceneEnv.lstZoomBalls, leaving sampleZoomBall on the last one.
        /// </summary>
        public void LoadZoomBallObjects()
        {

            Model zoomBallModel = Engine.Content.Load<Model>(@"Content/Models/PowerBalls/aa_powerball_1");
            for (int i = 0; i < 12; i++)
            {
                sampleZoomBall = new ZoomBalls();
                sampleZoomBall.body = new GameObject(ref zoomBallModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                sampleZoomBall.body.SetBoundaryPoints(minPos, maxPos);
                sampleZoomBall.body.Scale = new Vector3(1f);
                sampleZoomBall.World = Matrix.CreateRotationX(sampleZoomBall.body.EulerRotation.X) * Matrix.CreateRotationY(sampleZoomBall.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleZoomBall.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleZoomBall.body.Scale) * Matrix.CreateTranslation(sampleZoomBall.body.Position);
                CreateSceneObject(sampleZoomBall.body.Model, ref sampleZoomBall.World, ref sampleZoomBall.sceneObject);
                sampleZoomBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.lstZoomBalls.Add(sampleZoomBall);
            }
        }
        #endregion

        #region load_install_revZombies
        /// <summary>
        /// Creates 20 SlidingZombie instances with a larger non-uniform scale and appends them to
        /// SceneEnv.lstSlidingZombies. They are set up fully but start hidden.
        /// </summary>
        public void LoadSlidingZombieObjects()
        {
            Model slidingZombieModel = Engine.Content.Load<Model>(@"Content/Models/RevLadyZ/lady_zombie_reverse_model");
            for (int i = 0; i < 20; i++)
            {
                sampleSlidingZ = new SlidingZombie();
                sampleSlidingZ.body = new GameObject(ref slidingZombieModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                sampleSlidingZ.body.SetBoundaryPoints(minPos, maxPos);
                // With zero rotation, (2, 1.5, 2) doubles width and depth but multiplies height by
                // only 1.5. Like the torch light, the stretch follows the rotations in World and
                // so acts along world axes.
                sampleSlidingZ.body.Scale = new Vector3(2.0f, 1.5f, 2.0f);
                sampleSlidingZ.World = Matrix.CreateRotationX(sampleSlidingZ.body.EulerRotation.X) * Matrix.CreateRotationY(sampleSlidingZ.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleSlidingZ.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleSlidingZ.body.Scale) * Matrix.CreateTranslation(sampleSlidingZ.body.Position);
                CreateSceneObject(sampleSlidingZ.body.Model, ref sampleSlidingZ.World, ref sampleSlidingZ.sceneObject);
                // Visibility None means these start neither rendered nor casting shadows. They
                // keep their scene objects and World matrices, so only Visibility has to change
                // for one to appear.
                sampleSlidingZ.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.lstSlidingZombies.Add(sampleSlidingZ);
            }
        }
        #endregion

        #region load_install_ropes
        /// <summary>
        /// Creates 20 RopeObject instances from a model in the same RevLadyZ content folder as the
        /// sliding zombies and appends them to SceneEnv.lstRopes. The pool size matches the
        /// sliding-zombie pool.
        /// </summary>
        public void LoadRopeObjects()
        {
            Model ropeModel = Engine.Content.Load<Model>(@"Content/Models/RevLadyZ/rope_model");
            for (int i = 0; i < 20; i++)
            {
                sampleRope = new RopeObject();
                sampleRope.body = new GameObject(ref ropeModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                sampleRope.body.SetBoundaryPoints(minPos, maxPos);
                sampleRope.body.Scale = new Vector3(1f, 1f, 1f);
                sampleRope.World = Matrix.CreateRotationX(sampleRope.body.EulerRotation.X) * Matrix.CreateRotationY(sampleRope.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleRope.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleRope.body.Scale) * Matrix.CreateTranslation(sampleRope.body.Position);
                CreateSceneObject(sampleRope.body.Model, ref sampleRope.World, ref sampleRope.sceneObject);
                sampleRope.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.lstRopes.Add(sampleRope);
            }
        }
        #endregion

        #region load_install_jumpingZombies
        /// <summary>
        /// Creates 20 JumpingZombie instances but loads the same aa_powerball_1 asset path as
        /// LoadZoomBallObjects, so jumping zombies and zoom balls are drawn with the same model.
        /// </summary>
        public void LoadJumpingZombieObjects()
        {

            Model jumpingZModel = Engine.Content.Load<Model>(@"Content/Models/PowerBalls/aa_powerball_1");
            for (int i = 0; i < 20; i++)
            {
                sampleJumpingZ = new JumpingZombie();
                sampleJumpingZ.body = new GameObject(ref jumpingZModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                sampleJumpingZ.body.SetBoundaryPoints(minPos, maxPos);
                sampleJumpingZ.body.Scale = new Vector3(1f);
                sampleJumpingZ.World = Matrix.CreateRotationX(sampleJumpingZ.body.EulerRotation.X) * Matrix.CreateRotationY(sampleJumpingZ.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleJumpingZ.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleJumpingZ.body.Scale) * Matrix.CreateTranslation(sampleJumpingZ.body.Position);
                CreateSceneObject(sampleJumpingZ.body.Model, ref sampleJumpingZ.World, ref sampleJumpingZ.sceneObject);
                sampleJumpingZ.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.lstJumpingZombies.Add(sampleJumpingZ);
            }
        }
        #endregion

        #region load_install_freeCheckPoints
        /// <summary>
        /// The loop bound of 1 creates exactly one CheckPointObject per call and appends it to
        /// SceneEnv.lstCheckPoints. Raising the bound adds more flags through the same list and
        /// field handling.
        /// </summary>
        public void LoadCheckPointObjects()
        {

            Model checkPointModel = Engine.Content.Load<Model>(@"Content/Models/Flag/flag_model");
            for (int i = 0; i < 1; i++)
            {
                sampleCPO = new CheckPointObject();
                sampleCPO.body = new GameObject(ref checkPointModel, new Vector3(1.0f, 4f, 1.0f), BoundingBoxTypes.ModelBox);
                sampleCPO.body.SetBoundaryPoints(minPos, maxPos);
                sampleCPO.body.Scale = new Vector3(1f);
                sampleCPO.World = Matrix.CreateRotationX(sampleCPO.body.EulerRotation.X) * Matrix.CreateRotationY(sampleCPO.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleCPO.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleCPO.body.Scale) * Matrix.CreateTranslation(sampleCPO.body.Position);
                CreateSceneObject(sampleCPO.body.Model, ref sampleCPO.World, ref sampleCPO.sceneObject);
                sampleCPO.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.lstCheckPoints.Add(sampleCPO);
            }
        }
        #endregion

        #region load_install_outerBlackBox

        /// <summary>
        /// Builds one large enclosing object in SceneEnv.OuterBlackBox from a model in the
        /// TunnelOutBox folder, with a bounding box 2000 units on each axis.
        /// </summary>
        public void LoadOuterBlackBox()
        {
            Model outerBlackBoxModel = Engine.Content.Load<Model>(@"Content/Models/TunnelOutBox/outer_model1");
            SceneEnv.OuterBlackBox = new SunburnObject();
            SceneEnv.OuterBlackBox.body = new GameObject(ref outerBlackBoxModel, new Vector3(0.0f, -1.0f, 0.0f), BoundingBoxTypes.ModelBox);
            SceneEnv.OuterBlackBox.body.SetBoundaryPoints(minPos, maxPos);
            // IsDisposable is set to false here, as it is for the skybox. No other object built in
            // this file changes it.
            SceneEnv.OuterBlackBox.body.IsDisposable = false;
            // The box size is set directly to 2000 on each axis and does not depend on Scale,
            // which this method never assigns.
            SceneEnv.OuterBlackBox.body.BoundingBoxSize = new Vector3(2000.0f, 2000.0f, 2000.0f);
            // World here is only scale times translation, so any EulerRotation on the body is
            // ignored. Because Scale is not assigned in this method, whatever value GameObject
            // starts with is used.
            SceneEnv.OuterBlackBox.World = Matrix.CreateScale(SceneEnv.OuterBlackBox.body.Scale) * Matrix.CreateTranslation(SceneEnv.OuterBlackBox.body.Position);
            CreateSceneObject(SceneEnv.OuterBlackBox.body.Model, ref SceneEnv.OuterBlackBox.World, ref SceneEnv.OuterBlackBox.sceneObject);
            SceneEnv.OuterBlackBox.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }
        #endregion

        /// <summary>
        /// Loads the skybox's cube model, its Effect and its TextureCube, then builds a SkyBox
        /// directly. It does not go through CreateSceneObject, so it gets no sceneObject, World
        /// field or Visibility setting here.
        /// </summary>
        public void LoadSkyBox()
        {
            Model skyBoxModel = Engine.Content.Load<Model>(@"Content/Models/SkyBox/skycube");
            Effect skyBoxEffect = Engine.Content.Load<Effect>(@"Content/Models/SkyBox/Skybox");
            TextureCube skyBoxTexture = Engine.Content.Load<TextureCube>(@"Content/Models/SkyBox/zs_skybox_v010");

            // The object-initializer values are assigned only after the SkyBox constructor
            // returns, so the constructor runs before Size becomes 1000 and IsDisposable becomes
            // false. The vector (0, -1000, 0) and level1[1] are passed in unchanged.
            skybox = new SkyBox(skyBoxModel, skyBoxEffect, skyBoxTexture, new Vector3(0.0f, -1000.0f, 0.0f),level1[1])
            {

                Size = 1000.0f,
                IsDisposable = false
            };
        }

        #region load_install_grenadeBox
        public void LoadGrenadeBox()
        {
        }
        #endregion

        #endregion

    }
}
