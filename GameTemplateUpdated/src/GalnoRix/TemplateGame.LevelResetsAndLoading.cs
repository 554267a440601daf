/*
 * Resets shared game state, loads level assets in stages, and moves the level-select marker.
 * Almost all state lives in static members of GameTemplateUpdated.SceneEnv, which every method
 * here reads or writes. BackToMenuReset zeroes progress, hides every scene object, and then runs
 * LevelRestart, so the per-level values come from level 0. InitializeAssets1 and InitializeAssets2
 * each load one stage per call, guarded by SceneEnv flags, so the caller must call them repeatedly
 * until all stages are done; newLoaded marks the end of the second set. Profile unlock flags are
 * read from the high-score data in GlobalVariablePool and written back through YEngine.HighScores.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.GamerServices;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;
using YEngine;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

#endregion

namespace GalnoRix
{
    /// <summary>
    /// Screen (level) displaying the main game content.  Can serve as a guide
    /// to implementing other aspects of a game.
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Helper methods for quickly resetting the screen.
        /// </summary>
        private void BackToMenuReset()
        {
            // Restores everything to a first-start state. It clears counters and flags, stops
            // music, hides every level object, and then calls LevelRestart for the per-level
            // values.
            trailOnce = false;
            LevelManager.IsBacktoMenuCalled = false;
            // Must be set to 0 before LevelRestart runs below, because LevelRestart uses
            // currentLevel as an index into NoEnemiesStartPerLevel.
            GameTemplateUpdated.SceneEnv.currentLevel = 0;
            GameTemplateUpdated.SceneEnv.NoOfDiamondsCollected = 0;
            GameTemplateUpdated.SceneEnv.LayoutCompleted = false;
            GameTemplateUpdated.SceneEnv.IsHeroJumping = false;
            GameTemplateUpdated.SceneEnv.IsHeroJumpingUp = false;
            GameTemplateUpdated.SceneEnv.IsHeroFallingDown = false;
            GameTemplateUpdated.SceneEnv.ScriptSceneMsgCounter = 0;
            GameTemplateUpdated.SceneEnv.BreathSoundCounter = 0;
            GameTemplateUpdated.SceneEnv.ScriptSceneLightCounter = 0;
            GameTemplateUpdated.SceneEnv.ScriptSceneLightIntenseIncreasingCanStart = false;
            // AudioStopOptions.AsAuthored lets the XACT music category stop the way its sounds
            // were authored, rather than cutting them off at once.
            Engine.GameSound.musicCategory.Stop(AudioStopOptions.AsAuthored);

            GameTemplateUpdated.SceneEnv.IsSubZombiesDanceCanStart = false;
            GameTemplateUpdated.SceneEnv.IsMainZombieVielCanLift = false;
            GameTemplateUpdated.SceneEnv.IsMainZombieDanceCanStart = false;
            GameTemplateUpdated.SceneEnv.IsLabarynthEndEffectDone = false;
            GameTemplateUpdated.SceneEnv.IsLabarynthEffectCanStart = false;
            GameTemplateUpdated.SceneEnv.IsLabyEndFirstSoundPlayed = false;
            GameTemplateUpdated.SceneEnv.IsLabyEndSecondSoundPlayed = false;
            GameTemplateUpdated.SceneEnv.IsUnlockMsgCanBeDrawn = false;
            GameTemplateUpdated.SceneEnv.IsLevelTaskMsgDrawn = false;
            // Cleared with the task-message flags above so the level task message starts its count
            // again.
            taskMsgCounter = 0;

            GameTemplateUpdated.SceneEnv.NoOfSlidingZombiesGenerated = 0;
            GameTemplateUpdated.SceneEnv.NoofRevZombiesShot = 0;
            GameTemplateUpdated.SceneEnv.NoofZombiesShot = 0;
            GameTemplateUpdated.SceneEnv.IsZombiePositionsLoadingDone = false;
            GameTemplateUpdated.SceneEnv.IsMainZombieDanceCanStart = false;
            GameTemplateUpdated.SceneEnv.IsSubZombiesDanceCanStart = false;
            // Puts the map marker back at (1, 1), the same start point MovePlayerafterZoom uses
            // when it wraps past the last target.
            GameTemplateUpdated.SceneEnv.CharacterblinkPos = new Vector2(1, 1);
            // Marks every zombie and reversed-zombie position slot as not taken. LevelRestart
            // clears them again later, so both paths leave every slot free.
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstZombiePositions.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstZombiePositions[i].IsTaken = false;
            }
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstRevZombiePositions.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstRevZombiePositions[i].IsTaken = false;
            }

            // Score, money and grenades go to zero. The pistol gets 6 bullets and 6 magazines, and
            // NoOfBulletsFired is set to 6, matching what LevelRestart sets.
            GameTemplateUpdated.SceneEnv.Score = 0;
            GameTemplateUpdated.Player.MoneyLeft = 0;
            GameTemplateUpdated.SceneEnv.NoGrenadesLeft = 0;
            GameTemplateUpdated.SceneEnv.IsReloadSoundPlayed = false;
            this.player.pistol.totalbullets = 6;
            this.player.pistol.totalmags = 6;
            GameTemplateUpdated.SceneEnv.NoOfBulletsFired = 6;
            // Lighting goes back to dim ambient at 0.2 with the hero spotlight at 0.
            GameTemplateUpdated.SceneEnv.ambientLight1.Intensity = 0.2f;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Intensity = 0f;

            GameTemplateUpdated.SceneEnv.levelTask1Shown = false;
            GameTemplateUpdated.SceneEnv.levelTask2Shown = false;
            GameTemplateUpdated.SceneEnv.levelTask3Shown = false;
            GameTemplateUpdated.SceneEnv.levelTask4Shown = false;
            GameTemplateUpdated.SceneEnv.IsFirstSMDone = false;
            GameTemplateUpdated.SceneEnv.IsSecondSMDone = false;
            GameTemplateUpdated.SceneEnv.IsThirdSMDone = false;
            GameTemplateUpdated.SceneEnv.scriptMessageCT.timeFlagStart = false;
            GameTemplateUpdated.SceneEnv.player.fpsCamOn = false;
            // Starts with one battery at zero health.
            GameTemplateUpdated.SceneEnv.NoOfBatteriesPresent = 1;
            GameTemplateUpdated.SceneEnv.BatteryHealth = 0;

            GameTemplateUpdated.SceneEnv.NoOfStreetLightsPurchased = 0;
            GameTemplateUpdated.SceneEnv.TotalNoOfStreetLights = 0;

            // The torch flag is set true while the four numbered lights and the central light are
            // disabled.
            GameTemplateUpdated.SceneEnv.GotTorchLight = true;
            GameTemplateUpdated.SceneEnv.Light1.Enabled = false;
            GameTemplateUpdated.SceneEnv.Light2.Enabled = false;
            GameTemplateUpdated.SceneEnv.Light3.Enabled = false;
            GameTemplateUpdated.SceneEnv.Light4.Enabled = false;
            GameTemplateUpdated.SceneEnv.CentralLight.Enabled = false;

            // Each single scene object is null-checked, so a reset before that object exists skips
            // it. Each hidden object is followed by UpdateWorld on the same object.
            if (GameTemplateUpdated.SceneEnv.OuterBlackBox != null)
            {
                GameTemplateUpdated.SceneEnv.OuterBlackBox.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.OuterBlackBox.UpdateWorld();
            }

            if (GameTemplateUpdated.SceneEnv.QueenChair != null)
            {
                GameTemplateUpdated.SceneEnv.QueenChair.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.QueenChair.UpdateWorld();
            }
            if (GameTemplateUpdated.SceneEnv.VielAroundQueen != null)
            {
                GameTemplateUpdated.SceneEnv.VielAroundQueen.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.VielAroundQueen.UpdateWorld();
            }

            // Calls the layout-unpositioning method for each of the three layouts.
            GameTemplateUpdated.SceneEnv.UnpositionLayout1();
            GameTemplateUpdated.SceneEnv.UnpositionLayout2();
            GameTemplateUpdated.SceneEnv.UnpositionLayout3();

            // These lists are not null-checked, so each must already exist when this runs. An
            // empty list simply skips its loop.
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstAudinces.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstAudinces[i].sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstAudinces[i].UpdateWorld();
            }

            // Each zombie is hidden, its parameters are reset, and it is updated once. The plain
            // zombie list has no state reset here; LevelRestart sets its state to None afterwards.
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstZombies.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstZombies[i].ResetAllAlienParameters();
                GameTemplateUpdated.SceneEnv.lstZombies[i].Update();
            }
            // Real zombies and reversed zombies also have their state set to None before the
            // parameter reset and update.
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstRealZombies.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstRealZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstRealZombies[i].state = GameTemplateUpdated.ZombieState.None;
                GameTemplateUpdated.SceneEnv.lstRealZombies[i].ResetAllAlienParameters();
                GameTemplateUpdated.SceneEnv.lstRealZombies[i].Update();
            }
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstRevZombies.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstRevZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstRevZombies[i].state = GameTemplateUpdated.RevZombieState.None;
                GameTemplateUpdated.SceneEnv.lstRevZombies[i].ResetAllAlienParameters();
                GameTemplateUpdated.SceneEnv.lstRevZombies[i].Update();
            }

            // Sliding zombies are only hidden here; LevelRestart also sets their IsAlive to false.
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstSlidingZombies.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstSlidingZombies[i].UpdateWorld();
            }
            if (GameTemplateUpdated.SceneEnv.ScriptMainZombie != null)
            {
                GameTemplateUpdated.SceneEnv.ScriptMainZombie.body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.ScriptMainZombie.Update();
            }

            if (GameTemplateUpdated.SceneEnv.Ground1 != null)
            {
                GameTemplateUpdated.SceneEnv.Ground1.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.Ground1.UpdateWorld();
            }
            if (GameTemplateUpdated.SceneEnv.Ground1Rocks != null)
            {
                GameTemplateUpdated.SceneEnv.Ground1Rocks.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.Ground1Rocks.UpdateWorld();
            }
            if (GameTemplateUpdated.SceneEnv.Ground1AroundTrees != null)
            {
                GameTemplateUpdated.SceneEnv.Ground1AroundTrees.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.Ground1AroundTrees.UpdateWorld();
            }
            if (GameTemplateUpdated.SceneEnv.Stage != null)
            {
                GameTemplateUpdated.SceneEnv.Stage.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.Stage.UpdateWorld();
            }

            // Ribbons, zoom balls, checkpoints, diamonds and magazines are all hidden the same
            // way, with an UpdateWorld after each.
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstRibbons.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstRibbons[i].sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstRibbons[i].UpdateWorld();
            }
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstZoomBalls.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstZoomBalls[i].sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstZoomBalls[i].UpdateWorld();
            }

            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstCheckPoints.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstCheckPoints[i].sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstCheckPoints[i].UpdateWorld();
            }
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstDiamonds.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstDiamonds[i].sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstDiamonds[i].UpdateWorld();
            }

            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstMagazines.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstMagazines[i].sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstMagazines[i].UpdateWorld();
            }
            GameTemplateUpdated.SceneEnv.IsManPresentPerLevel = false;
            GameTemplateUpdated.SceneEnv.IsWomanPresentPerLevel = false;
            GameTemplateUpdated.SceneEnv.totalLightsPresentInternal = 0;
            GameTemplateUpdated.SceneEnv.TotalNoOfStreetLights = 0;
            GameTemplateUpdated.SceneEnv.NoOfStreetLightsPurchased = 0;

            GameTemplateUpdated.SceneEnv.NoofZombiesShot = 0;
            // Set to 0 here, but LevelRestart below overwrites it with NoEnemiesStartPerLevel[0],
            // because currentLevel is 0 at that point.
            GameTemplateUpdated.SceneEnv.totalZombiestobeShot = 0;
            GameTemplateUpdated.SceneEnv.totalZombiesGenerated = 0;
            GameTemplateUpdated.SceneEnv.totalRevZombiesGenerated = 0;

            // Grenade state and the intro sound counter are reset before the boundary lights are
            // turned off.
            GameTemplateUpdated.SceneEnv.ResetGrenades();
            GameTemplateUpdated.SceneEnv.introSoundCounter = 0;
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstBoundaryLights.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstBoundaryLights[i].Enabled = false;
            }

            GameTemplateUpdated.SceneEnv.LevelScriptSceneDone = false;
            // With currentLevel at 0, this sets health to 100 and the enemy target to
            // NoEnemiesStartPerLevel[0]. That array must therefore have at least one element.
            LevelRestart();
           
            // Both gamepad vibration motors are set to 0.
            GameTemplateUpdated.SceneEnv.LeftVibration = 0f;
            GameTemplateUpdated.SceneEnv.RightVibration = 0f;

            // The level manager is put into Resuming, and level1 is marked initialized.
            levelManager.levelManagerState = LevelManagerState.Resuming;
            level1.Initialized = true;

            // The gamepad lock is cleared only as the last step, after all the state above has
            // been reset.
            Engine.LockGamePaddevice = false;
        }

        /// <summary>
        /// Method helping the player to pause the game.
        /// </summary>
        private void PauseSound_Vibration()
        {
            // Media and game audio are paused only when the MediaPlayer reports Playing, so
            // gameAudio.PauseSound runs only in that case.
            if (MediaPlayer.State == MediaState.Playing)
            {
                MediaPlayer.Pause();
                gameAudio.PauseSound();
            }
            // Vibration is paused only if it is not already paused, so repeated pause calls do not
            // pause it twice.
            if (!Engine.GamePadDevice.vibrationPaused)
                Engine.GamePadDevice.PauseVibration();
        }

        private void LoadInitialAssets()
        {
        }

        /// <summary>
        /// Marks the game assets as loaded; the loader thread calls it last.
        /// </summary>
        private void InitializeAssets()
        {
            loaded = true;
        }
        private void InitializeAssets1()
        {
            // Loads one stage per call: the first call runs InitSub1, the second InitSub2 and the
            // third InitSub3, and later calls do nothing. Each flag is set only after its stage
            // returns, so a stage that throws is tried again on the next call.
            if (!GameTemplateUpdated.SceneEnv.IsSub1Loaded)
            {
                InitSub1();
                GameTemplateUpdated.SceneEnv.IsSub1Loaded = true;
            }
            else if (!GameTemplateUpdated.SceneEnv.IsSub2Loaded)
            {
                InitSub2();
                GameTemplateUpdated.SceneEnv.IsSub2Loaded = true;
            }
            else if (!GameTemplateUpdated.SceneEnv.IsSub3Loaded)
            {
                InitSub3();
                GameTemplateUpdated.SceneEnv.IsSub3Loaded = true;
            }
        }
        private void InitSub1()
        {
            LoadSurroundScenes();
        }
        private void InitSub2()
        {
            LoadScriptMainZombie();
        }
        /// <summary>
        /// The third stage loads the regular zombies and the skybox together.
        /// </summary>
        private void InitSub3()
        {
            LoadZombies();
            LoadSkyBox();
        }
        private void InitializeAssets2()
        {
            // Uses the same one-stage-per-call pattern as InitializeAssets1, with five stages and
            // so five calls. Flags IsSub11Loaded to IsSub15Loaded record progress.
            if (!GameTemplateUpdated.SceneEnv.IsSub11Loaded)
            {
                Init2Sub1();
                GameTemplateUpdated.SceneEnv.IsSub11Loaded = true;
            }
            else if (!GameTemplateUpdated.SceneEnv.IsSub12Loaded)
            {
                Init2Sub2();
                GameTemplateUpdated.SceneEnv.IsSub12Loaded = true;
            }
            else if (!GameTemplateUpdated.SceneEnv.IsSub13Loaded)
            {
                Init2Sub3();
                GameTemplateUpdated.SceneEnv.IsSub13Loaded = true;
            }
            else if (!GameTemplateUpdated.SceneEnv.IsSub14Loaded)
            {
                Init2Sub4();
                GameTemplateUpdated.SceneEnv.IsSub14Loaded = true;
            }

            else if (!GameTemplateUpdated.SceneEnv.IsSub15Loaded)
            {
                Init2Sub5();
                GameTemplateUpdated.SceneEnv.IsSub15Loaded = true;
                // newLoaded becomes true only after the fifth stage, so a caller polling it knows
                // all five stages of this set have run.
                newLoaded = true;
            }
        }
        private void Init2Sub1()
        {
            LoadRevZombies();
            LoadSlidingZombieObjects();
        }
        /// <summary>
        /// The rope objects and the first two layouts load in one stage, and layout 3 follows in
        /// the next.
        /// </summary>
        private void Init2Sub2()
        {
            LoadRopeObjects();
            LoadLayout1();
            LoadLayout2();
        }
        private void Init2Sub3()
        {
            LoadLayout3();
            LoadCheckPointObjects();
            LoadDiamondObjects();
        }
        private void Init2Sub4()
        {
            LoadArrowObject();
            LoadMagazineObjects();
            LoadOuterBlackBox();
        }
        /// <summary>
        /// Runs after the stages that load layouts 1 to 3. It loads nine bounding-box sets: plain,
        /// New and Rev for each of the three layouts.
        /// </summary>
        private void Init2Sub5()
        {
            LoadLay1BoundingBoxes();
            LoadLay2BoundingBoxes();
            LoadLay3BoundingBoxes();

            LoadLay1BoundingBoxesNew();
            LoadLay2BoundingBoxesNew();
            LoadLay3BoundingBoxesNew();

            LoadLay1BoundingBoxesRev();
            LoadLay2BoundingBoxesRev();
            LoadLay3BoundingBoxesRev();
        }
        /// <summary>
        /// Has no stage flags, so one call loads everything listed, and each further call loads
        /// them all again.
        /// </summary>
        private void InitializeAssets3()
        {
            LoadRealZombies();
            LoadQueenChairNViel();
            LoadAudiences();
            LoadRibbonObjects();
            LoadZoomBallObjects();
            LoadAudiences();
        }
        private void InitializeAssets4()
        {

            // Loads in a single call, without flags, the checkpoint, diamond, magazine, ribbon,
            // zoom-ball, chair, audience and black-box objects and all nine bounding-box sets.
            // Several of these are also loaded by InitializeAssets2 or InitializeAssets3.
            LoadCheckPointObjects();
            LoadDiamondObjects();
            LoadMagazineObjects();
            LoadRibbonObjects();
            LoadZoomBallObjects();
            LoadQueenChairNViel();
            LoadAudiences();
            LoadOuterBlackBox();
           
            LoadLay1BoundingBoxes();
            LoadLay2BoundingBoxes();
            LoadLay3BoundingBoxes();

            LoadLay1BoundingBoxesNew();
            LoadLay2BoundingBoxesNew();
            LoadLay3BoundingBoxesNew();

            LoadLay1BoundingBoxesRev();
            LoadLay2BoundingBoxesRev();
            LoadLay3BoundingBoxesRev();

        }
        private void LoadSavedProfileDataIntoGame()
        {
            // Reads the saved high-score table from the global pool. The cast throws if the pool
            // holds a different type under this key.
            HighScoreData highData = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
            for (int i = 0; i < highData.Count; i++)
            {
                // Only indices 0 to 9 with a non-null name are checked. If more than one entry
                // matches the menu player name, the last match decides the three unlock flags.
                if (highData.PlayerName[i] != null && (i < 10))
                {
                    if (levelManager.MenuSystem.PlayerName == highData.PlayerName[i])
                    {
                        // The three finished flags for the first, second and third levels of the
                        // entry become the three unlock flags for the queen carnival content.
                        GameTemplateUpdated.SceneEnv.QueenCarnivalUnlocked = highData.FLFinished[i];
                        GameTemplateUpdated.SceneEnv.QueenCarnivalRemoveVielUnlocked = highData.SLFinished[i];
                        GameTemplateUpdated.SceneEnv.QueenCarnivalInvitationUnlocked = highData.TLFinished[i];
                    }
                }
            }
        }

        private void UpdateScoreData()
        {
            // Saves only in the Adventure theme and outside trial mode. The three unlock flags are
            // recorded for gamePlayerName with a score of 0, and the table is then written to the
            // storage device.
            if (GameTemplateUpdated.SceneEnv.gameTheme == GameTemplateUpdated.GameTheme.Adventure && !Guide.IsTrialMode)
            {
                YEngine.HighScores.SaveHighScore(gamePlayerName, GameTemplateUpdated.SceneEnv.QueenCarnivalUnlocked, GameTemplateUpdated.SceneEnv.QueenCarnivalRemoveVielUnlocked, GameTemplateUpdated.SceneEnv.QueenCarnivalInvitationUnlocked, 0);
                YEngine.HighScores.SaveHighScores(LevelManager.storageDevice);
            }
        }

        #region avatar, player name and level start

        public void AddAvatar()
        {
            // Builds the avatar from the engine's renderer and description, makes it cast shadows,
            // and places it at the world matrix. The renderer is handed to the scene's resource
            // manager before the avatar is submitted to the avatar manager.
            GameTemplateUpdated.SceneEnv.avatarObject = new Avatar(Engine.avatarRenderer, Engine.avatarDescription);
            GameTemplateUpdated.SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            GameTemplateUpdated.SceneEnv.avatarObject.World = world;
            sceneInterface.ResourceManager.AssignOwnership(Engine.avatarRenderer);
            sceneInterface.AvatarManager.Submit(GameTemplateUpdated.SceneEnv.avatarObject);
        }
        public void GameEndConditions()
        {
        }

        private void LoadPlayerName()
        {

            // The name comes from the gamer signed in on the gamepad's player index; if none is
            // signed in, a fixed default name is used. Either way the result is also copied into
            // LevelManager.playerName.
            if (Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex] != null)
            {
                gamePlayerName = Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex].Gamertag;
            }
            else
            {
                gamePlayerName = "Korvin";
            }
            LevelManager.playerName = gamePlayerName;
        }
        private void LoadHighScoreData()
        {
            // Works like LoadSavedProfileDataIntoGame but matches gamePlayerName, so
            // LoadPlayerName must run first. The table is also kept in gameHighScoreData.
            gameHighScoreData = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
            for (int i = 0; i < gameHighScoreData.Count; i++)
            {
                if (gameHighScoreData.PlayerName[i] != null && (i < 10))
                {
                    if (gameHighScoreData.PlayerName[i] == gamePlayerName)
                    {
                        GameTemplateUpdated.SceneEnv.QueenCarnivalUnlocked = gameHighScoreData.FLFinished[i];
                        GameTemplateUpdated.SceneEnv.QueenCarnivalRemoveVielUnlocked = gameHighScoreData.SLFinished[i];
                        GameTemplateUpdated.SceneEnv.QueenCarnivalInvitationUnlocked = gameHighScoreData.TLFinished[i];
                        // Outside trial mode, the first unlock flag unlocks item 1 of menu screen
                        // 2. This needs MenuScreenList to have at least three screens and that
                        // screen to have at least two items.
                        if (!Guide.IsTrialMode)
                        {
                            if (GameTemplateUpdated.SceneEnv.QueenCarnivalUnlocked)
                            {
                                MainMenuSystem.MenuScreenList[2].lstMenuItems[1].IsLocked = false;
                            }
                        }
                    }
                }
            }
        }

        private void LevelRestart()
        {
            // Resets only the per-level state and leaves score, unlocks and scene objects other
            // than enemies and the avatar as they are.
            GameTemplateUpdated.SceneEnv.LevelStartZombiesPositionsTaken = false;
            // Health is restored to 100 on every restart.
            GameTemplateUpdated.Player.Health = 100;
            this.player.pistol.totalbullets = 6;
            this.player.pistol.totalmags = 6;
            GameTemplateUpdated.SceneEnv.NoOfBulletsFired = 6;
            GameTemplateUpdated.SceneEnv.NoOfSlidingZombiesGenerated = 0;
            GameTemplateUpdated.SceneEnv.totalZombiesGenerated = 0;
            GameTemplateUpdated.SceneEnv.NoofRevZombiesShot = 0;
            // The enemy target comes from the table for the current level. For example,
            // currentLevel 2 gives NoEnemiesStartPerLevel[2], so currentLevel must be a valid
            // index into that array.
            GameTemplateUpdated.SceneEnv.totalZombiestobeShot = GameTemplateUpdated.SceneEnv.NoEnemiesStartPerLevel[GameTemplateUpdated.SceneEnv.currentLevel];
            GameTemplateUpdated.SceneEnv.NoofZombiesShot = 0;
            GameTemplateUpdated.SceneEnv.IsZombiePositionsLoadingDone = false;
            GameTemplateUpdated.SceneEnv.IsRevZombiePositionsLoadingDone = false;
            GameTemplateUpdated.SceneEnv.LevelInitialSettingsTakenPlace = false;
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstZombiePositions.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstZombiePositions[i].IsTaken = false;
            }
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstRevZombiePositions.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstRevZombiePositions[i].IsTaken = false;
            }

            // Sliding zombies are marked not alive and hidden. Unlike BackToMenuReset, there is no
            // UpdateWorld call here.
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstSlidingZombies.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstSlidingZombies[i].IsAlive = false;
                GameTemplateUpdated.SceneEnv.lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.None;
            }
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstZombies.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstZombies[i].state = GameTemplateUpdated.ZombieState.None;
                GameTemplateUpdated.SceneEnv.lstZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
            }
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstRevZombies.Count; i++)
            {
                GameTemplateUpdated.SceneEnv.lstRevZombies[i].state = GameTemplateUpdated.RevZombieState.None;
                GameTemplateUpdated.SceneEnv.lstRevZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
            }

            // The avatar is hidden only if AddAvatar has created it.
            if (GameTemplateUpdated.SceneEnv.avatarObject != null)
                GameTemplateUpdated.SceneEnv.avatarObject.Visibility = ObjectVisibility.None;
        }

        public Vector2 GetPlayerMiniGamePos(int Level)
        {
            // A level equal to the list count wraps to 0. With 4 target points, level 4 returns
            // point 0; level 5 or a negative level makes the List indexer throw.
            if (Level == lstTargetpoints.Count)
            {
                Level = 0;
            }
            return lstTargetpoints[Level];
        }

        public void MovePlayerafterZoom()
        {
            // When the previous arrival pushed currentLevel one past the last target, it wraps to
            // 0 and the marker returns to (1, 1).
            if (GameTemplateUpdated.SceneEnv.currentLevel == lstTargetpoints.Count)
            {
                GameTemplateUpdated.SceneEnv.currentLevel = 0;
                GameTemplateUpdated.SceneEnv.CharacterblinkPos = new Vector2(1, 1);
            }
            if (isMoveTex)
            {
                // Each call moves the marker one unit along the unit vector toward the target.
                // From (1, 1) toward (4, 5) the distance goes 5, 4, 3, 2, 1, so arrival happens on
                // the fifth call, one unit short of the target. Normalize only runs while the
                // distance is above 1, so it never gets a zero vector.
                if (Vector2.Distance(GameTemplateUpdated.SceneEnv.CharacterblinkPos, lstTargetpoints[GameTemplateUpdated.SceneEnv.currentLevel]) > 1f)
                {
                    GameTemplateUpdated.SceneEnv.CharacterblinkPos += Vector2.Normalize(lstTargetpoints[GameTemplateUpdated.SceneEnv.currentLevel] - GameTemplateUpdated.SceneEnv.CharacterblinkPos);
                }
                else
                {
                    // On arrival, movement stops, the level index advances, a tick sound plays and
                    // pausing is disabled. currentLevel may now equal the target count, and the
                    // next call wraps it to 0.
                    isMoveTex = false;
                    GameTemplateUpdated.SceneEnv.currentLevel++;
                    Engine.GameSound.SoundName = "tik-14";
                    Engine.GameSound.PlaySound();
                    levelManager.isPauseingEnabled = false;
                    // In the Adventure theme, both level 1 and later levels go to the objective
                    // screen; other themes go to the start transition.
                    if (GameTemplateUpdated.SceneEnv.gameTheme == GameTemplateUpdated.GameTheme.Adventure)
                    {
                        if (GameTemplateUpdated.SceneEnv.currentLevel == 1)
                        {
                            gameState = GamePlayState.ObjectiveScreen;
                        }
                        else
                        {
                            gameState = GamePlayState.ObjectiveScreen;
                        }
                    }
                    else
                    {
                        gameState = GamePlayState.StartTransition;
                    }
                }
            }
        }

        public void LevelStart()
        {
            // Only clears the pause flag; no other level state is touched here.
            isGamePaused = false;
        }
        #endregion

    }
}
