using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using YEngine;
using GameTemplateUpdated;

namespace GalnoRix
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        // load all custom avatar animation values.
        void LoadAvatarAnimations()
        {
            // Slots 0 to 3 hold the built-in presets and slots 4 to 15 hold the custom clips, so
            // the size must grow whenever a clip is added below.
            SceneEnv.animations= new IAvatarAnimation[16];

           

            // Each index is cast to AvatarAnimationPreset, so slots 0 to 3 get the first four
            // preset values in enum order.
            for (int i = 0; i <= 3; i++)
            {
                SceneEnv.animations[i] = new AvatarAnimation((AvatarAnimationPreset)i);
            }

            CustomAvatarAnimation.CustomAvatarAnimationData data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/Walk");

            // Other code reads clips by slot number, so moving a load to a different index changes
            // which clip plays.
            SceneEnv.animations[4] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/Jump");

            SceneEnv.animations[5] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/die");

            SceneEnv.animations[6] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/Punch");

            SceneEnv.animations[7] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/thinking");

            SceneEnv.animations[8] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);



            // new animations has been loaded




            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/avatar_gun_idle_v001");

            SceneEnv.animations[9] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/avatar_gun_run_v001");

            SceneEnv.animations[10] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/avatar_gun_die_v001");

            SceneEnv.animations[11] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/avatar_gun_walk_v001");

            SceneEnv.animations[12] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
 @"Content/AvatarAnimations/avatar_gun_attack_v001");

            SceneEnv.animations[13] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
@"Content/AvatarAnimations/avatar_missile_idle_v001");

            SceneEnv.animations[14] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>(
@"Content/AvatarAnimations/aa_gun_sking_v001");

            SceneEnv.animations[15] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(
                data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            SceneEnv.bonesWorldSpace = new List<Matrix>(59+ 12);
            // The transform array and the list below both hold 59 + 13 = 72 matrices; keep the two
            // counts in step.
            SceneEnv.bonesWorldTransforms = new Matrix[59 + 13];

            // The list is filled with 72 identity matrices so that per-bone writes by index have
            // an entry to replace.
            for (int i = 0; i < 59 + 13; i++)
                SceneEnv.bonesWorldSpace.Add(Matrix.Identity);

                

            // Called only after every slot is filled, since an idle clip is chosen from this
            // array.
            PlayRandomIdle();

            world = Matrix.Identity;
            SceneEnv.avatarProp = player.pistol;
        }

        protected override void UnloadContent()
        {
            sceneInterface.Unload();
            lightingSystemManager.Unload();
            environment = null;
        }
        protected override void Update(GameTime gameTime)
        {
            // The exit request is flagged before Exit so every later block in this frame skips its
            // update.
            if(Engine.TriggerState == TriggerStates.EscapeStateTriggered)
            {
                levelManager.IsExitGotRequest = true;
                this.Exit();
            }

            if (!levelManager.IsExitGotRequest)
            {
                UpdateForTrialMode();
                CheckPauseConditions();
            }

            #region For LightingSystem

            if (!levelManager.IsExitGotRequest)
            {



                // While the script-transition loader thread runs, scene and menu updates are
                // skipped so they do not touch assets being built.
                if (!newThreadFlag)
                {
                 
                        sceneInterface.Update(gameTime);

                        UpdateForMainMenuGame(gameTime);
                  
                }
            }
            
            #endregion

            if (!levelManager.IsExitGotRequest)
            {
                // The engine is not updated while either loader thread is running; each thread
                // clears its own flag when it finishes.
                if (!threadFlag && !newThreadFlag)
                    YEngine.Engine.Update(gameTime);

                
            }

           

            if (!levelManager.IsExitGotRequest)
            {
                // update the game state
                base.Update(gameTime);
            }
            

           
        }

        void UpdateForTrialMode()
        {
            // This fires once more than 7 diamonds are collected, which means on the eighth. The
            // IsVisible check keeps the box from reopening every frame while it is shown.
            if (!Guide.IsVisible && Guide.IsTrialMode && SceneEnv.NoOfDiamondsCollected > 7)
            {
                Guide.BeginShowMessageBox(Engine.GamePadDevice .PlayerIndex , "Trial period expired", "Unlock to play full game.", new String[1] { "Ok" }, 0, MessageBoxIcon.None, new AsyncCallback(promptCallBack), null);
                trailOnce = true;

              
            }

            // Runs once per trial session. The four items move up to 80 px spacing so the fifth
            // "Unlock" item fits at y = 500.
            if (Guide.IsTrialMode && !executeOnce)
            {

                MainMenuSystem.MenuScreenList[1].lstMenuItems[0].position = new Vector2(340, 180);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[1].position = new Vector2(340, 260);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[2].position = new Vector2(340, 340);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[3].position = new Vector2(340, 420);

                // The new item lands at index 4, which the lines below and RemoveMenuItem(4)
                // depend on.
                MainMenuSystem.MenuScreenList[1].AddMenuItem("Unlock", 100, 0);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].ItemTexure = Content.Load<Texture2D>(@"Textures/Menu/Buttons/unlock_game");
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].ItemTextureSel = Content.Load<Texture2D>(@"Textures/Menu/Buttons/select");
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].position = new Vector2(340, 500);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].IsLocked = false;

                // In trial mode, item 1 on screen 2 is locked.
                MainMenuSystem.MenuScreenList[2].lstMenuItems[1].IsLocked = true;
                executeOnce = true;
            }

            // When the game is no longer a trial, the original 100 px spacing returns, the unlock
            // item is dropped, and item 1 on screen 2 is unlocked. This runs once.
            if (!Guide.IsTrialMode && !executeTwo)
            {

              
                MainMenuSystem.MenuScreenList[1].lstMenuItems[0].position = new Vector2(340, 200);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[1].position = new Vector2(340, 300);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[2].position = new Vector2(340, 400);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[3].position = new Vector2(340, 500);

                MainMenuSystem.MenuScreenList[1].RemoveMenuItem(4);

                MainMenuSystem.MenuScreenList[2].lstMenuItems[1].IsLocked = false;

                // The selection is reset because the removed item at index 4 may have been the one
                // selected.
                SelectedItemOnScreen = 0;

                executeTwo = true;
            }
        }

        void UpdateForMainMenuGame(GameTime localTime)
        {
           

            if (base.IsActive && !Engine.IsPaused)
            {

                if (Engine.StateOfGame != StateOfGame.Suspended)
                {



                    if (Engine.StateOfGame == StateOfGame.LevelCompleted)
                    {
                        // First need to restart the level 
                        if (level1.Initialized && level1[1].Visible)
                        {
                            


                            // The thread starts only while no loader exists and nothing is loaded
                            // yet. The thread nulls its own reference when done, so a later
                            // completion can start another.
                            if (loadingContentThread == null && !loaded)
                            {
                                threadFlag = true;
                                loadingContentThread = new Thread((ThreadStart)delegate
                                {

                                    // On Xbox 360 the affinity applies to the calling thread, so
                                    // it must be set from inside the thread body.
#if XBOX
                                    loadingContentThread.SetProcessorAffinity(5); //core 2 and thread 2
#endif

                                    // The handler is attached from the worker thread. Unless the
                                    // thread has already cleared its reference, it lets the game
                                    // end without waiting for the loading to finish.
                                    this.Exiting += delegate
                                    {
                                        if (loadingContentThread != null)
                                        {
                                            loadingContentThread.IsBackground = true;
                                        }
                                    };

                                    InitializeAssets();

                                    // Clearing the flag lets Engine.Update run again on the next
                                    // frame.
                                    threadFlag = false;

                                    loadingContentThread = null;
                                });

                                threadMessage = "Loading ....";
                                loadingContentThread.Start();
                            }

                            // Until loaded becomes true, this branch does nothing each frame while
                            // the thread works.
                            if (loaded)// If xTile level has been loaded properly
                            {
                              

                                if (levelManager.GameThemeReturn == LevelManager.LMGameTheme.Adventure)
                                    SceneEnv.gameTheme = GameTheme.Adventure;
                                if (levelManager.GameThemeReturn == LevelManager.LMGameTheme.actionAdventure)
                                    SceneEnv.gameTheme = GameTheme.Wipeout;

                                // The level is set to 0 before LevelRestart and then incremented,
                                // so play continues with currentLevel at 1.
                                SceneEnv.currentLevel = 0;
                                LevelRestart();
                                levelManager.isPauseingEnabled = false;
                                if (SceneEnv.gameTheme == GameTheme.Adventure)
                                {
                                    SceneEnv.currentLevel++;
                                    gameState = GamePlayState.ScriptSceneTransition;
                                }
                                else
                                {
                                    SceneEnv.currentLevel++;

                                    // In the Wipeout theme the script scene is replayed only if it
                                    // has not already finished.
                                    if (SceneEnv.LevelScriptSceneDone)
                                    {
                                        gameState = GamePlayState.StartTransition;

                                    }
                                    else
                                    {
                                        gameState = GamePlayState.ScriptSceneTransition;

                                    }

                                }

                                // Clearing Initialized stops this completion branch from running
                                // again on the next frame.
                                level1.Initialized = false;
                                

                            }
                        }
                        else // When level object disappears, reinitialise components
                        {
                            // The half-completion flag is used to re-arm Initialized once and to
                            // clear both completion flags.
                            if (levelManager.levelCompletionHalfFlag)
                            {
                                level1.Initialized = true;
                                levelManager.levelCompletionHalfFlag = false;
                                levelManager.levelCompletionFlag = false;
                            }
                        }

                      
                    }
                    else
                    {
                        if (Engine.StateOfGame == StateOfGame.Suspended)
                        {
                            Engine.GamePadDevice.SetVibration(0,0);
                        }

                    }

                    // Gameplay input is read only outside the menu state.
                    if (levelManager.levelManagerState != LevelManagerState.InsideMenu)
                    {
                        input.Update();
                        ProcessMenuInput();
                    }

                    CheckGameStatesAndRun(localTime);
                    if (gameState == GamePlayState.Run)
                    {
                        // The background music starts once per control handover.
                        // MediaPlayer.GameHasControl is false while the user plays their own
                        // music, so the game does not replace it.
                        if (Engine.GameSound != null)
                        if (!isBackgroundMusicStarted && (MediaPlayer.GameHasControl && SceneEnv.IsAudioBackLoaded))
                        {
                            MediaPlayer.Play(Engine.GameSound.mBackgroundMusic);


                            isBackgroundMusicStarted = true;
                        }
                    }


                }
                else
                {
                    // While suspended, a back-to-menu request resets to the start screen before
                    // sound and vibration resume.
                    if (LevelManager.IsBacktoMenuCalled)
                    {
                        gameState = GamePlayState.StartScreen;
                        BackToMenuReset();
                    }

                    ResumeSound_Vibration();

                }
            }
            else
            {
                // When the window is inactive or the engine is paused, sound and vibration are
                // paused every frame.
                PauseSound_Vibration();
            }

           
          

        }

        void LoadAssetsOneByOneInScriptTransition()
        {
            
            // This uses the same single-start pattern as the level-completion loader, but with its
            // own flag, thread and loaded state.
            if (NewLoadingContentThread == null && !newLoaded)
            {
                newThreadFlag = true;
                NewLoadingContentThread = new Thread((ThreadStart)delegate
                {

#if XBOX
                    NewLoadingContentThread.SetProcessorAffinity(5); //core 2 and thread 2
#endif

                    this.Exiting += delegate
                    {
                        if (NewLoadingContentThread != null)
                        {
                            NewLoadingContentThread.IsBackground = true;
                        }
                    };

                    // The two asset sets load in order on this thread. newThreadFlag stays true
                    // until both are finished.
                    InitializeAssets1();
                    InitializeAssets2();

                    newThreadFlag = false;

                    NewLoadingContentThread = null;
                });

                newThreadMessage = "Loading ....";
                NewLoadingContentThread.Start();
            }
        }

        void UpdateSpotLights()
        {

            SceneEnv.spotLightOfHero.Position = player.currentGun.body.Position + SceneEnv.heroSpotLightOffset;
            // Rotation is applied before translation, so the light turns about its own origin and
            // is then placed at the gun body plus the offset.
            SceneEnv.spotLightOfHero.World = Matrix.Identity *
                 Matrix.CreateRotationY(player.rotation.Y) *
                 Matrix.CreateTranslation(player.currentGun .body.Position + SceneEnv.heroSpotLightOffset);

        }
        void ScriptSceneUpdateCode() { }


    }
}
