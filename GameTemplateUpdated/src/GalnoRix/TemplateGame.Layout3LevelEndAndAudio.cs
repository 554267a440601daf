/*
 * Loads the third tunnel layout, its three exits and its entrance door as Sunburn scene objects,
 * loads menu textures and audio, and decides when a level is finished. Each of the five models
 * goes through the same steps: wrap it in a GameObject, set bounds and scale, build a World
 * matrix, register it with CreateSceneObject, then set its visibility. LevelEndedOrnot checks the
 * goal for the current theme and calls LevelAfterReset when the goal is met, while
 * LevelRestartReset puts back the score and grenades saved before the level began. LoadAudio has
 * to run before LoadBackgroundSong, because the song is stored on the Sound object that LoadAudio
 * creates.
 */
using System.Timers;

//Code for Sunburn
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using System.Xml.Linq; //LINQ to XML 
using YEngine;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Collision;
using Point = Microsoft.Xna.Framework.Point;
using GameTemplateUpdated;

namespace GalnoRix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class TemplateGame : Game
    {
        public void LoadLayout3()
        {

            // The tunnel model and the four door models are all loaded before any scene object is
            // built, so a missing asset fails here before any object is built.
            Model Lay3Model = Content.Load<Model>("Models/Tunnels/layout_3");
            Model Lay3Exit1Model = Content.Load<Model>("Models/TunnelExits/Lay3/layout3_exit1");
            Model Lay3Exit2Model = Content.Load<Model>("Models/TunnelExits/Lay3/layout3_exit2");
            Model Lay3Exit3Model = Content.Load<Model>("Models/TunnelExits/Lay3/layout3_exit3");
            Model Lay3EntryModel = Content.Load<Model>("Models/TunnelExits/Lay3/entrance_door");
            
            #region Lay3Model Structuring

            // The tunnel body is held in a Layout, while the exits and the entrance below are held
            // in SunburnObject instances.
            SceneEnv.layout3 = new Layout();
          
            // Every body starts at the origin with an axis-aligned bounding box, and all five are
            // given the same minPos and maxPos bounds.
            SceneEnv.layout3.body = new GameObject(ref Lay3Model, new Vector3(0, 0, 0), BoundingBoxTypes.AABB);
            SceneEnv.layout3.body.SetBoundaryPoints(minPos, maxPos);
            // Y is scaled to 0.75 on the tunnel and on every door, so the doors keep lining up
            // with the tunnel openings. If this value changes, it must change in all five places.
            SceneEnv.layout3.body.Scale = new Vector3(1f, 0.75f, 1f);
            // XNA multiplies row vectors, so the steps run left to right: rotate about X, then Y,
            // then Z, then scale, then translate. The scale is non-uniform and comes after the
            // rotations, so when EulerRotation is not zero it stretches along world axes, not the
            // model's own axes.
            SceneEnv.layout3.World = Matrix.CreateRotationX(SceneEnv.layout3.body.EulerRotation.X) *
                                      Matrix.CreateRotationY(SceneEnv.layout3.body.EulerRotation.Y) *
                                      Matrix.CreateRotationZ(SceneEnv.layout3.body.EulerRotation.Z) *
                                      Matrix.CreateScale(SceneEnv.layout3.body.Scale) *
                                      Matrix.CreateTranslation(SceneEnv.layout3.body.Position);

            // World must be computed before this call because it is passed by ref. sceneObject is
            // also passed by ref and only read on the next line, so Visibility has to be set after
            // CreateSceneObject.
            CreateSceneObject(SceneEnv.layout3.body.Model, ref SceneEnv.layout3.World, ref SceneEnv.layout3.sceneObject);
            // RenderedAndCastShadows makes the tunnel both drawn and a shadow caster.
            SceneEnv.layout3.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            #endregion

            #region Lay3 Exit1 Model Structuring

            // The first exit uses exactly the tunnel's steps, including setting Visibility only
            // after CreateSceneObject has filled sceneObject.
            SceneEnv.lay3Exit1 = new SunburnObject();

            SceneEnv.lay3Exit1.body = new GameObject(ref Lay3Exit1Model, new Vector3(0, 0, 0), BoundingBoxTypes.AABB);
            SceneEnv.lay3Exit1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay3Exit1.body.Scale = new Vector3(1f, 0.75f, 1f);
            SceneEnv.lay3Exit1.World = Matrix.CreateRotationX(SceneEnv.lay3Exit1.body.EulerRotation.X) *
                                      Matrix.CreateRotationY(SceneEnv.lay3Exit1.body.EulerRotation.Y) *
                                      Matrix.CreateRotationZ(SceneEnv.lay3Exit1.body.EulerRotation.Z) *
                                      Matrix.CreateScale(SceneEnv.lay3Exit1.body.Scale) *
                                      Matrix.CreateTranslation(SceneEnv.lay3Exit1.body.Position);

            // World is passed by ref, so it has to be fully built on the line above before this
            // call.
            CreateSceneObject(SceneEnv.lay3Exit1.body.Model, ref SceneEnv.lay3Exit1.World, ref SceneEnv.lay3Exit1.sceneObject);
            SceneEnv.lay3Exit1.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            #endregion

            #region Lay3 Exit2 Model Structuring

            // The second exit repeats the same steps with its own model.
            SceneEnv.lay3Exit2 = new SunburnObject();

            SceneEnv.lay3Exit2.body = new GameObject(ref Lay3Exit2Model, new Vector3(0, 0, 0), BoundingBoxTypes.AABB);
            SceneEnv.lay3Exit2.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay3Exit2.body.Scale = new Vector3(1f, 0.75f, 1f);
            SceneEnv.lay3Exit2.World = Matrix.CreateRotationX(SceneEnv.lay3Exit2.body.EulerRotation.X) *
                                      Matrix.CreateRotationY(SceneEnv.lay3Exit2.body.EulerRotation.Y) *
                                      Matrix.CreateRotationZ(SceneEnv.lay3Exit2.body.EulerRotation.Z) *
                                      Matrix.CreateScale(SceneEnv.lay3Exit2.body.Scale) *
                                      Matrix.CreateTranslation(SceneEnv.lay3Exit2.body.Position);

            CreateSceneObject(SceneEnv.lay3Exit2.body.Model, ref SceneEnv.lay3Exit2.World, ref SceneEnv.lay3Exit2.sceneObject);
            SceneEnv.lay3Exit2.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            #endregion

            #region Lay3 Exit3 Model Structuring

            // The third exit repeats the same steps with its own model.
            SceneEnv.lay3Exit3 = new SunburnObject();

            SceneEnv.lay3Exit3.body = new GameObject(ref Lay3Exit3Model, new Vector3(0, 0, 0), BoundingBoxTypes.AABB);
            SceneEnv.lay3Exit3.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay3Exit3.body.Scale = new Vector3(1f, 0.75f, 1f);
            SceneEnv.lay3Exit3.World = Matrix.CreateRotationX(SceneEnv.lay3Exit3.body.EulerRotation.X) *
                                      Matrix.CreateRotationY(SceneEnv.lay3Exit3.body.EulerRotation.Y) *
                                      Matrix.CreateRotationZ(SceneEnv.lay3Exit3.body.EulerRotation.Z) *
                                      Matrix.CreateScale(SceneEnv.lay3Exit3.body.Scale) *
                                      Matrix.CreateTranslation(SceneEnv.lay3Exit3.body.Position);

            CreateSceneObject(SceneEnv.lay3Exit3.body.Model, ref SceneEnv.lay3Exit3.World, ref SceneEnv.lay3Exit3.sceneObject);
            SceneEnv.lay3Exit3.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            #endregion

            #region Lay3Entry Model Structuring

            // The entrance door is the fifth object built this way, with the same origin, bounds
            // and 0.75 Y scale.
            SceneEnv.lay3Entry = new SunburnObject();

            SceneEnv.lay3Entry.body = new GameObject(ref Lay3EntryModel, new Vector3(0, 0, 0), BoundingBoxTypes.AABB);
            SceneEnv.lay3Entry.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay3Entry.body.Scale = new Vector3(1f, 0.75f, 1f);
            SceneEnv.lay3Entry.World = Matrix.CreateRotationX(SceneEnv.lay3Entry.body.EulerRotation.X) *
                                      Matrix.CreateRotationY(SceneEnv.lay3Entry.body.EulerRotation.Y) *
                                      Matrix.CreateRotationZ(SceneEnv.lay3Entry.body.EulerRotation.Z) *
                                      Matrix.CreateScale(SceneEnv.lay3Entry.body.Scale) *
                                      Matrix.CreateTranslation(SceneEnv.lay3Entry.body.Position);

            CreateSceneObject(SceneEnv.lay3Entry.body.Model, ref SceneEnv.lay3Entry.World, ref SceneEnv.lay3Entry.sceneObject);
            SceneEnv.lay3Entry.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            #endregion
        }

        /// <summary>
        /// Each of the 26 passes assigns a new BloodPatch to the bPatch field and loads its texture
        /// through YEngine.Engine.Content, using a path that starts with "Content/", rather than
        /// through this game's Content manager.
        /// </summary>
        private void LoadBloodPatches()
        {
            for (int i = 0; i < 26; i++)
            {
                bPatch = new BloodPatch();
                bPatch.bloodPatchTex = YEngine.Engine.Content.Load<Texture2D>("Content/TexturesNew/danger_128");
            }
        }
        /// <summary>
        /// Loads every menu screen into its own field in one call, so the menu code can draw them
        /// without loading anything later.
        /// </summary>
        void LoadVariousTextures()
        {
            gameBackground = Content.Load<Texture2D>("Textures/Menu/MenuScreens/plain_screen");

            gameStartScreen = Content.Load<Texture2D>("Textures/Menu/MenuScreens/start_screen_5");
            mainMenuScreen = Content.Load<Texture2D>("Textures/Menu/MenuScreens/main_menu");
            optionsScreen = Content.Load<Texture2D>("Textures/Menu/MenuScreens/options_2");
            settingsScreen = Content.Load<Texture2D>("Textures/Menu/MenuScreens/settings");
            howToPlayTex = Content.Load<Texture2D>("Textures/Menu/MenuScreens/how_to_play");
            hallOfFameTex = Content.Load<Texture2D>("Textures/Menu/MenuScreens/hall_of_fame");
            creditsScreen = Content.Load<Texture2D>("Textures/Menu/MenuScreens/credits_1");
            controlScreen = Content.Load<Texture2D>("Textures/Menu/MenuScreens/controls");

        }

        #region Level Reset,Level Completion,Restart

        /// <summary>
        /// The target depends on the theme. In Adventure, the diamond goal is 10 until
        /// QueenCarnivalUnlocked is set, 15 until QueenCarnivalRemoveVielUnlocked is set, and 20
        /// after that. For example, with the carnival unlocked but the veil not removed, 15
        /// diamonds are needed, and 15 collected returns true. Themes other than Adventure and
        /// Wipeout always return false.
        /// </summary>
        public bool LevelEndedOrnot(int Level)
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
               if (!SceneEnv.QueenCarnivalUnlocked)
                    DiamondsToBeCollected = 10;
                else if (!SceneEnv.QueenCarnivalRemoveVielUnlocked)
                    DiamondsToBeCollected = 15;
                else
                    DiamondsToBeCollected = 20;


                if (SceneEnv.NoOfDiamondsCollected >= DiamondsToBeCollected)
                {
                    // The labyrinth flag and the AfterCongratsCT timer reset are applied only the
                    // first time the goal is found met, so later calls do not restart that timer.
                    if (!SceneEnv.IsLabarynthEffectCanStart)
                    {
                        SceneEnv.IsLabarynthEffectCanStart = true;
                        SceneEnv.AfterCongratsCT.timeFlagStart = false;
                    }
                    // LevelAfterReset runs on every call that finds the goal met, not just the
                    // first, so a caller that polls each frame repeats it.
                    LevelAfterReset();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (SceneEnv.gameTheme == GameTheme.Wipeout)
            {
                // Wipeout ends the level once the number of zombies shot reaches
                // totalZombiestobeShot.
                if (SceneEnv.NoofZombiesShot >= SceneEnv.totalZombiestobeShot)
                {
                    LevelAfterReset();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// On Adventure level 1, a battery count of zero or less is raised to exactly 1, and a
        /// positive count is left alone. The zombie start-position flag is cleared for every theme
        /// and level.
        /// </summary>
        public void LevelAfterReset()
        {
            if (SceneEnv.currentLevel == 1 && SceneEnv.gameTheme == GameTheme.Adventure)
            {
                if (SceneEnv.NoOfBatteriesPresent <= 0)
                    SceneEnv.NoOfBatteriesPresent = 1;
            }
            SceneEnv.LevelStartZombiesPositionsTaken = false;
        }

        /// <summary>
        /// The score saved before the level is copied into both Score and Player.MoneyLeft, so
        /// money earned during the failed attempt is also lost. Grenades go back to their saved
        /// count.
        /// </summary>
        private void LevelRestartReset()
        {
            SceneEnv.Score = SceneEnv.levelRestartBeforeScore;
            Player.MoneyLeft = SceneEnv.levelRestartBeforeScore;
            SceneEnv.NoGrenadesLeft = SceneEnv.levelRestartBeforeGrenades;
        }
        #endregion

        #region Sound,Effects
        /// <summary>
        /// The signature matches a Sunburn collision callback. It only posts "Bang" to the console
        /// for one second and leaves collisionhandled as it was.
        /// </summary>
        private void OnCollision(IMovableObject collider, IMovableObject collidee, CollisionPoint worldcollisionpoint, ref bool collisionhandled)
        {
            SystemConsole.AddMessage("Bang", 1);

        }
        /// <summary>
        /// The Sound is bound to Engine.BackgroundScreen, loops its background track, may play
        /// sounds at the same time, and is marked not disposable. It is then registered as the
        /// engine's GameSound.
        /// </summary>
        private void LoadAudio()
        {
            gameAudio = new Sound("gameAudio", Engine.BackgroundScreen);
            gameAudio.Name = "GameAudio";

            gameAudio.PlayBackgroundInLoop = true;
            gameAudio.PlaySimultaniously = true;
            gameAudio.IsDisposable = false;

            Engine.GameSound = gameAudio;
        }

        private void LoadBackgroundSong()
        {
            // IsAudioBackLoaded is set only after the song has been assigned, so code that checks
            // the flag can rely on BackGroundSound being present.
            gameAudio.BackGroundSound = Content.Load<Song>("Audio/BackgroundMusic/The Dread");
            SceneEnv.IsAudioBackLoaded = true;

        }
        #endregion
        #region How To play loadXML

        private void LoadHowToPlayXML()
        {
        }
        #endregion

        /// <summary>
        /// None is the first member, so a GamePlayState field that has not been assigned defaults
        /// to None.
        /// </summary>
        private enum GamePlayState
        {
            None,
            SunburnScreen,
            FlashScreen,
            StartScreen,
            Menu,
            Run,
            CheckProfileStorage,
            StartTransition,
            ScriptSceneTransition,
            EndTransition,
            GameStart,
            GameEnd,
            Shoppingscreen,
            LevelReStart,
            LevelDone,
            LevelEnd,
            LevelFinishTransisition,
            LevelEndScreen,
            EndScreen,
            MiniGame,
            Camerazoom,
            ObjectiveScreen,
            TaskScreen,
            CityMapScreen,
            LoadingMaps,
            PauseScreen,
            IntroScreen
        }
    }
}
