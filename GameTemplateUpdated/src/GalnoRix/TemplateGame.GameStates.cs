/*
 * Runs the game's screen-to-screen flow as a state machine. CheckGameStatesAndRun receives the
 * frame's GameTime, switches on gameState, does that state's work and writes the next state into
 * gameState for a later call. The boot screens lead through StartScreen and a profile check to
 * Menu. Play then moves between briefing screens, the fade states ScriptSceneTransition,
 * StartTransition and EndTransition, Run, and the end-of-level states LevelEndScreen,
 * LevelReStart, LevelDone and Shoppingscreen. The fade states share transitionAlpha,
 * fadePeakReached, isTransition and bgcolor, and many states read and write flags on SceneEnv,
 * player and levelManager that later states depend on, such as the asset-loading flags and
 * isPauseingEnabled.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using YEngine;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Editor;

using GameTemplateUpdated;

using System.Xml.Serialization;

using SynapseGaming.LightingSystem.Lights;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using SynapseGaming.LightingSystem.Core;
using System.Resources;
using System.Threading;

#endregion

namespace GalnoRix
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        #region gameState management
        /// <summary>
        /// Handles exactly one case per call. Setting gameState inside a case does not stop that
        /// case; the rest of it still runs in the same call. For example, Run can switch to
        /// ObjectiveScreen and then still update the scene, the avatar and vibration. localgametime
        /// is used only by the avatar updates in Run.
        /// </summary>
        private void CheckGameStatesAndRun(GameTime localgametime)
        {
            // Cases that do not assign gameState keep the game in the same state, so their checks
            // repeat on every update until a condition or a button press moves it on.
            switch (gameState)
            {

                #region SunBurnScreenState
                // Waits for the splash component to report completion. blockMenuUpdate is set true
                // on every update spent here, including the one that sees DisplayComplete.
                // FlashScreen is what clears it again.
                case GamePlayState.SunburnScreen:
                    // The comparison is made on each update, so the move to FlashScreen happens on
                    // the first update after DisplayComplete turns true.
                    if (SplashScreenGameComponent.DisplayComplete == true)
                    {
                        gameState = GamePlayState.FlashScreen;
                    }
                    levelManager.blockMenuUpdate = true;
                    break;
                #endregion

                #region FlashScreenState
                case GamePlayState.FlashScreen:
                    // flashScreenDisplayed is set true just before it is tested, so the branch is
                    // taken on the first update and FlashScreen lasts a single update.
                    flashScreenDisplayed = true;
                    if (flashScreenDisplayed == true)
                    {
                        gameState = GamePlayState.StartScreen;
                        // This re-enables menu updates that SunburnScreen blocked, at the same
                        // moment the start screen takes over.
                        levelManager.blockMenuUpdate = false;                                              
                    }
                    break;
                #endregion

                #region Start Screen
                /// <summary>
                /// Displaying the start Screen
                /// </summary>
                case GamePlayState.StartScreen:

                    // Either the A trigger or the Start trigger from the engine's trigger state
                    // starts the game from here.
                    if (Engine.TriggerState==TriggerStates.A || Engine.TriggerState==TriggerStates.Start) 
                    {
                        // While LevelManager.confirmExit is true, the press is ignored and the
                        // game stays on StartScreen.
                        if (LevelManager.confirmExit == false)
                        {
                            #region Lock the gamepaddevice
                            // The pad stays locked from here on. LevelDone clears the lock when an
                            // Adventure run returns to the start screen.
                            Engine.LockGamePaddevice = true;
                            #endregion

                            #region Check if profile storage is done
                            // Control goes to the profile check next, not straight to Menu.
                            gameState = GamePlayState.CheckProfileStorage;                                                        
                            #endregion

                        }
                        
                        
                    }
                    break;
                #endregion

                #region CheckProfileStorage

                // Waits until LevelManager.decisionState is Accepted. Any other decision value
                // leaves the game in this state, because there is no else branch.
                case GamePlayState.CheckProfileStorage:

                    ///if the profilestorage request decision is done then go to Menu state
                    if (LevelManager.decisionState == DecisionState.Accepted)
                    {
                        #region Storage Present

                        //check if gamerprofile is alive
                        //if alive get gamerprofile and set the menu attributes accordingly
                        
                        if (Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex] != null)
                        {

                            // Copies the invert-Y preference from the signed-in gamer at the pad's
                            // PlayerIndex. If no gamer is signed in at that index, InvertY keeps
                            // whatever value it already had.
                            Engine.InvertY = Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex].GameDefaults.InvertYAxis;
                            // This only pushes a true value into the menu. When InvertY is false
                            // nothing is applied, so the menu item keeps its current setting.
                            if (Engine.InvertY == true)
                            {
                                // Item 4 of menu screen 7 is given a Left selection through
                                // UpDateWithMenu, so that screen agrees with the profile's Y
                                // setting.
                                levelManager.MenuSystem.MenuScreens[7].UpDateWithMenu(levelManager.MenuSystem.MenuScreens[7].itemList[4], MenuScreen.Selection.Left);
                            }
                        }
                        else
                        {
                        }
                        #endregion
                        // Player name and high scores are loaded after the profile settings are
                        // read, once per pass through this state, and just before Menu is entered.
                        LoadPlayerName();
                        LoadHighScoreData();
                        gameState =GamePlayState.Menu;
                    }

                   
                    break;
                #endregion

                #region Menu
                /// <summary>
                /// Displaying the menu screen 
                /// </summary>               
                case GamePlayState.Menu:

                    // Menu only resumes music that is paused. Nothing in this case changes
                    // gameState.
                    if (MediaPlayer.State == MediaState.Paused)
                    {
                        MediaPlayer.Resume();
                    }
                    break;
                #endregion

                #region Run
                /// <summary>
                /// Running when the game is being played
                /// </summary>
                case GamePlayState.Run:

                    #region Overall Part of RunState

                    #region do for wipeout and adventure
                    // Pausing with Start is available only in these themes, and only while the
                    // game is not already paused.
                    if (SceneEnv.gameTheme == GameTheme.home || SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        // Once isGamePaused is set, a second Start press while paused is not seen
                        // here.
                        if (isGamePaused == false)
                        {
                            // WasButtonPressed is used so that holding Start does not trigger the
                            // pause again on every update.
                            if (Engine.GamePadDevice.WasButtonPressed(Buttons.Start))
                            {
                                if (gameState != GamePlayState.PauseScreen)
                                {
                                    #region StopVibration

                                    // Both motors are set to zero and pushed to the pad at once,
                                    // so the pad does not keep its last rumble during the pause.
                                    SceneEnv.LeftVibration = 0f;
                                    SceneEnv.RightVibration = 0f;
                                    UpdateVibration();

                                    #endregion

                                    // isGamePaused blocks the Start check above from
                                    // firing again until a resume clears it.
                                    isGamePaused = true;
                                    gameState = GamePlayState.PauseScreen;
                                    // The pause menu opens on its first item. isPauseingEnabled is
                                    // cleared for as long as the pause screen is up.
                                    SelectedItemOnScreen = 0;
                                    levelManager.isPauseingEnabled = false;
                                }
                            }
                        }
                    }
                    #endregion

                    #region do for adventure
                    // This is the opening script scene of a level. It ends either by timeout or by
                    // an A press, and both paths run the same reset before going to
                    // ObjectiveScreen.
                    if (SceneEnv.LevelScriptSceneDone == false)
                    {
                        #region check for 4*4 than enable this to set background

                        // Once the scriptMessageCT counter reports that 5.0 has elapsed, the
                        // warning message is allowed to be drawn. The flag stays set until the
                        // scene ends.
                        if (SceneEnv.scriptMessageCT.CheckTimeCounter(5.0f))
                        {
                            SceneEnv.scriptWarningMessageCanDrawn = true;
                        }

                        // The timeout path: after ScriptSceneMsgCounter passes 400, the script
                        // scene is finished and its state is reset.
                        if (SceneEnv.ScriptSceneMsgCounter > 400)
                        {
                            SceneEnv.scriptWarningMessageCanDrawn = false;
                            SceneEnv.LevelScriptSceneDone = true;
                            SceneEnv.LevelStartZombiesPositionsTaken = false;
                            // The cue is paused only if it is playing, so a cue that has already
                            // stopped is left alone.
                            if (Engine.GameSound.cue.IsPlaying)
                            {
                                Engine.GameSound.cue.Pause();
                            }
                            // The main script zombie becomes visible with shadows as play begins.
                            SceneEnv.ScriptMainZombie.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                            // Every zombie in lstZombies is put back to ZombieState.None, so none
                            // of them carry script-scene behaviour into the level.
                            for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
                            {
                                SceneEnv.lstZombies[i].state = ZombieState.None;
                            }

                            // Health is restored before the health check further down. That check
                            // runs in this same call, because LevelScriptSceneDone is now true, so
                            // damage taken during the script scene cannot end the level at once.
                            Player.Health = 100f;

                            // The spawn counters restart from zero for the level proper.
                            SceneEnv.totalZombiesGenerated = 0;
                            SceneEnv.totalRevZombiesGenerated = 0;


                            // The rest of the Run case still runs in this call, including the
                            // level-end checks and the scene updates that read the now-true
                            // LevelScriptSceneDone.
                            gameState = GamePlayState.ObjectiveScreen;
                        }
                        // Script-scene logic runs on every update of the scene, including the
                        // update on which the timeout above has just ended it.
                        ScriptSceneUpdateCode();
                        // Pressing A skips the scene. It repeats the timeout reset. If both fire
                        // in the same update, the reset simply runs twice with the same values.
                        if (Engine.GamePadDevice.WasButtonPressed(Buttons.A))
                        {
                            SceneEnv.scriptWarningMessageCanDrawn = false;
                            SceneEnv.LevelScriptSceneDone = true;
                            SceneEnv.LevelStartZombiesPositionsTaken = false;
                            if (Engine.GameSound.cue.IsPlaying)
                            {
                                Engine.GameSound.cue.Pause();
                            }
                            SceneEnv.ScriptMainZombie.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                            for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
                            {
                                SceneEnv.lstZombies[i].state = ZombieState.None;
                            }
                            SceneEnv.totalZombiesGenerated = 0;
                            SceneEnv.totalRevZombiesGenerated = 0;
                            Player.Health = 100f;

                            gameState = GamePlayState.ObjectiveScreen;
                        }
                        #endregion
                    }
                    #endregion


                    // This is true on the same update the script scene ends, so level checks begin
                    // straight away.
                    if (SceneEnv.LevelScriptSceneDone == true)
                    {

                        #region Check for player health
                        // While IsLabarynthEffectCanStart is true, health is not checked, so the
                        // player cannot die during that effect.
                        if (SceneEnv.IsLabarynthEffectCanStart == false)
                        {
                            // Zero and negative health both count as death.
                            if (Player.Health <= 0)
                            {
                                gameState =GamePlayState.EndTransition;
                            }
                        }
                        #endregion

                        #region check for level being done
                        // When the level is reported ended, checkLevelEndedTime must also fire,
                        // with an interval of 1, before anything happens. That gives a delay
                        // before the end transition.
                        if (LevelEndedOrnot(SceneEnv.currentLevel))
                        {
                            if (checkLevelEndedTime.CheckTimeCounter(1f))
                            {
                                // Vibration is stopped every time the timer fires after the level
                                // has ended.
                                SceneEnv.LeftVibration = 0f;
                                SceneEnv.RightVibration = 0f;
                                UpdateVibration();

                                // The end transition starts only once IsLabarynthEndEffectDone is
                                // true. Until then the timer keeps firing and resetting grenades
                                // without leaving Run.
                                if (SceneEnv.IsLabarynthEndEffectDone == true)
                                {
                                    gameState = GamePlayState.EndTransition;
                                }
                                // Grenades are reset on each firing of the timer, whether or not
                                // the state changes.
                                SceneEnv.ResetGrenades();
                            }
                        }
                        #endregion



                    }
                    
                    #endregion

                    #region State Specific Update

                    // Scene, player and enemy updates differ by theme and by phase: script scene
                    // or level proper.
                    if(SceneEnv.gameTheme==GameTheme.Adventure)
                    {
                        // During an Adventure script scene the camera follows the script offsets,
                        // and the main script zombie and lstZombies are animated. lstRevZombies is
                        // not updated here.
                        if(SceneEnv.LevelScriptSceneDone==false)
                        {
                            SceneEnv.Update();
                            player.UpDate();
                            player.UpdateCamOffset4Script();
                            player.UpDateCamera4Script();                                                                                                               

                            SceneEnv.ScriptMainZombie.Update();
                            for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
                            {
                                SceneEnv.lstZombies[i].Update();
                            }

                        }else
                        {

                                // In the Adventure level proper, nothing of the scene is updated
                                // until IsMainAssetsLoadingDone2 is set. StartTransition sets it
                                // after loading the background song.
                                if (SceneEnv.IsMainAssetsLoadingDone2 == true)
                                {
                                    SceneEnv.Update();
                                    player.UpDate();
                                    player.UpDateCamera();
                                    for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
                                    {
                                        SceneEnv.lstZombies[i].Update();
                                    }
                                    // Both enemy lists are updated here: lstZombies first, then
                                    // lstRevZombies.
                                    for (int i = 0; i < SceneEnv.lstRevZombies.Count; i++)
                                    {
                                        SceneEnv.lstRevZombies[i].Update();
                                    }
                                }
                            
                        }
                    }else//if theme is wipeout
                    {

                        // Every theme other than Adventure takes this branch. Its script phase
                        // updates only the scene, the player and the normal camera, with no
                        // enemies.
                        if (SceneEnv.LevelScriptSceneDone == false)
                        {
                            SceneEnv.Update();
                            player.UpDate();
                            player.UpDateCamera();

                        }
                        else
                        {
                            // Play waits for IsMainAssetsLoadingDone3, which StartTransition sets
                            // after InitializeAssets3. lstRealZombies and the main script zombie
                            // are updated instead of the Adventure lists.
                            if (SceneEnv.IsMainAssetsLoadingDone3 == true)
                            {
                                SceneEnv.Update();
                                player.UpDate();
                                player.UpDateCamera();
                                for (int i = 0; i < SceneEnv.lstRealZombies.Count; i++)
                                {
                                    SceneEnv.lstRealZombies[i].Update();
                                }

                                SceneEnv.ScriptMainZombie.Update();

                            }
                            
                        }
                        
                      
                    }
                    
                    #endregion

                    // These calls run on every Run update whatever the theme, phase or loading
                    // flags are, after the scene and enemy updates above.
                    UpdateAvatarMovement(localgametime);
                    UpdateAvatar(localgametime);
                    UpdateSpotLights();

                    #region Vibration
                    // The motor values set by the scene updates are sent to the pad once per
                    // update here.
                    UpdateVibration();
                    #endregion

                    #region Resume MediaPlayer

                    // Paused music resumes whenever Run is active. For example, music paused from
                    // the pause screen starts again on the first Run update after resuming.
                    if (MediaPlayer.State == MediaState.Paused)
                    {
                        MediaPlayer.Resume();
                    }
                    #endregion
                    break;
                #endregion


              
                #region LoadingMaps
                // Waits for IsMainAssetsLoadingDone1, which ScriptSceneTransition sets once both
                // IsSub3Loaded and IsSub15Loaded are true.
                case GamePlayState.LoadingMaps:
                    if (SceneEnv.IsMainAssetsLoadingDone1 == true)
                    {
                        gameState = GamePlayState.Run;
                    }
                    break;
                #endregion



                #region CityMapScreen
                case GamePlayState.CityMapScreen:

                    #region check if i is pressed
                    // Continuing is blocked while isGamePaused is true.
                    if (isGamePaused == false)
                    {
                        // The X key is tested with IsKeyDown, so it fires while held. The pad's A
                        // fires only on a new press. Both start a fade from zero alpha toward
                        // StartTransition.
                        if (keyboardDevice.IsKeyDown(Keys.X) || Engine.GamePadDevice.WasButtonPressed(Buttons.A))
                        {
                            transitionAlpha = 0f;
                            isTransition = true;
                            fadePeakReached = false;
                            gameState =GamePlayState.StartTransition;
                        }
                    }
                    #endregion

                    #region checkif left shoulder button is pressed then goto run state
                    // LeftShoulder jumps straight to Run. This check comes after the X/A check, so
                    // if both happen in one update, Run overwrites StartTransition.
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.LeftShoulder))
                    {
                        gameState = GamePlayState.Run;
                        #region gun start

                        // When a gun exists, the scene's avatar prop is set to the current gun and
                        // shown with shadows.
                        if (player.gun != null)
                        {
                            SceneEnv.avatarProp = player.currentGun;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        }

                        #region for first person cam
                        // Both branches end by showing the prop lit. The first-person branch also
                        // shows the avatar object and clamps the pitch.
                        if (player.fpsCamOn)
                        {
                            // The pitch is held within 0.07 to 0.5. For example, 0.9 becomes 0.5
                            // and 0.0 becomes 0.07.
                            player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                            SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadowsAndLit;
                        }
                        else
                        {
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadowsAndLit;
                        }
                        #endregion
                        player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);

                        #endregion
                        #region enable pause
                        // Pausing is allowed again, and isGamePaused is cleared so Start can pause
                        // Run.
                        levelManager.isPauseingEnabled = true;
                        #endregion

                        isGamePaused = false;
                    }
                    #endregion

                    break;
                #endregion



                #region PauseScreen
                /// <summary>
                /// Displaying the Pause screen
                /// </summary>
                case GamePlayState.PauseScreen:
                    // Input is refreshed before the pause menu reads it, so the menu acts on this
                    // update's presses.
                    input.Update();
                    ProcessPauseMenuInput();
                    break;
                #endregion

                #region ShoppingScreen
                /// <summary>
                /// Displaying the shopping screen
                /// </summary>
                case GamePlayState.Shoppingscreen:
                    // Shopping runs on every update while the shop is the state. Any exit from
                    // this state has to come from Shopping.
                    Shopping();
                    break;
                #endregion

                #region EndScreen
                /// <summary>
                /// Displaying the end screen when player completes game
                /// </summary>
                case GamePlayState.EndScreen:
                    // EndScreen does no work here.
                    break;
                #endregion

                #region ScriptSceneTransition
                case GamePlayState.ScriptSceneTransition:
                    #region Transition Effect

                    // This is a two-phase fade driven by fadePeakReached. While it is false, alpha
                    // climbs by 0.05 per update until it reaches 1. After that it falls by 0.05
                    // until it reaches 0. Whatever enters this state must set transitionAlpha to 0
                    // and fadePeakReached to false first, or the fade starts midway.
                    isDrawTrasitionTexture = true;
                    if (fadePeakReached == false)
                    {
                        // The float steps may not sum exactly to 1.0, so the peak is detected with
                        // >= rather than equality.
                        transitionAlpha += 0.05f;
                        bgcolor = new Color(new Vector4(1f, 1f, 1f, transitionAlpha));
                        if (transitionAlpha >= 1.0f)
                        {
                            fadePeakReached = true;
                            // isTransition drops to false at the peak, halfway through the fade.
                            isTransition = false;
                        }
                    }
                    else
                    {
                        transitionAlpha -= 0.05f;
                        bgcolor = new Color(new Vector4(1f, 1f, 1f, transitionAlpha));
                        if (transitionAlpha <= 0f)
                        {
                            // Alpha is clamped to exactly zero and the phase flag is reset, so the
                            // next fade starts clean.
                            transitionAlpha = 0f;
                            fadePeakReached = false;


                            #region StartScreenResetCode
                            // The reset at the fade's end stops vibration, runs LevelBeforeReset,
                            // and then places the current gun at a fixed position and rotation.
                            SceneEnv.LeftVibration = 0f;
                            SceneEnv.RightVibration = 0f;
                            UpdateVibration();


                            LevelBeforeReset();
                            player.currentGun.body.Position = new Vector3(-420f, 0f, -355f);
                            player.currentGun.body.EulerRotation = new Vector3(0.3f, 1.57f, 0f);

                            // The camera offsets are chosen by camera mode: first-person offsets
                            // with the pitch clamped, or scriptStartCamOffset with a high look
                            // offset.
                            if (player.fpsCamOn)
                            {
                                player.camOffset = new Vector3(0f, 6f, 2f);
                                player.camLookOffset = new Vector3(0f, 5f, -33.5f);

                                player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                            }
                            else
                            {
                                player.camOffset = player.scriptStartCamOffset;
                                player.camLookOffset = new Vector3(0f, 165f, 0f);

                            }

                            #region enable pause
                            // Pausing is re-enabled at the end of the fade.
                            levelManager.isPauseingEnabled = true;
                            #endregion

                            #endregion



                        }
                    }
                    #endregion

                    // LoadAssetsOneByOneInScriptTransition is called on every update of this state
                    // until IsMainAssetsLoadingDone1 turns true, alongside the fade.
                    if (SceneEnv.IsMainAssetsLoadingDone1 == false)
                    {
                        LoadAssetsOneByOneInScriptTransition();
                    }

                    // Both angles advance by 5 per update. After 72 updates they have grown by
                    // 360.
                    rotationIntAngle += 5f;
                    SceneEnv.rotationLoadValue += 5f;


                    if (SceneEnv.IsMainAssetsLoadingDone1 == false)
                    {
                        // Loading counts as done only when both IsSub3Loaded and IsSub15Loaded are
                        // true. Either one alone keeps the loop going.
                        if (SceneEnv.IsSub3Loaded == true && SceneEnv.IsSub15Loaded == true)
                        {
                            SceneEnv.IsMainAssetsLoadingDone1 = true;
                        }
                    }


                    // When loading completes, the state leaves in the same update, even if the
                    // fade has not finished. The next state inherits the current transitionAlpha and
                    // fadePeakReached.
                    if (SceneEnv.IsMainAssetsLoadingDone1 == true)
                    {
                        // This runs once, on the update the state is left. If the state is entered
                        // again with IsMainAssetsLoadingDone1 already true, it runs on the first
                        // update and the state is left after a single fade step.
                        LevelBasedAssetsLoadingForScriptScene();


                        #region GoTo RunState or StartSceneTransition
                        // Adventure plays its script scene inside Run. Other themes mark the
                        // script scene done here, so Run's script block is skipped for them, and
                        // they go on to StartTransition.
                        if (SceneEnv.gameTheme == GameTheme.Adventure)
                        {
                            gameState = GamePlayState.Run;
                        }
                        else
                        {
                            SceneEnv.LevelScriptSceneDone = true;
                            gameState = GamePlayState.StartTransition;

                        }
                        #endregion

                        // The camera offsets and gun pose are set again on exit, because exit can
                        // come before the fade reaches its bottom.
                        if (player.fpsCamOn)
                        {
                            player.camOffset = new Vector3(0f, 6f, 2f);
                            player.camLookOffset = new Vector3(0f, 5f, -33.5f);

                            player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                        }
                        else
                        {
                            player.camOffset = player.scriptStartCamOffset;
                            
                            player.camLookOffset = new Vector3(0f, 165f, 0f);
                        }

                        player.currentGun.body.Position = new Vector3(-420f, 0f, -355f);
                        player.currentGun.body.EulerRotation = new Vector3(0.3f, 1.57f, 0f);
                    }

                    break;
                #endregion

                #region StartTransition

                case GamePlayState.StartTransition:
                    #region TransitionEffect

                    // This fade has the same rise-and-fall shape as the others. The level setup
                    // below runs only at the bottom of the fall.
                    isDrawTrasitionTexture = true;
                    if (fadePeakReached == false)
                    {
                        transitionAlpha += 0.05f;
                        bgcolor = new Color(new Vector4(1f, 1f, 1f, transitionAlpha));
                        if (transitionAlpha >= 1.0f)
                        {
                            fadePeakReached = true;
                            isTransition = false;
                        }
                    }
                    else
                    {
                        transitionAlpha -= 0.05f;
                        bgcolor = new Color(new Vector4(1f, 1f, 1f, transitionAlpha));
                        if (transitionAlpha <= 0f)
                        {
                            transitionAlpha = 0f;
                            fadePeakReached = false;

                            #region MostImportant

                                // The avatar prop is made visible and lit first, before the level
                                // resets.
                                SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadowsAndLit;

                            #endregion

                            #region StartScreenResetCode
                                SceneEnv.LeftVibration = 0f;
                                SceneEnv.RightVibration = 0f;
                            
                                


                                // The zeroed motor values are pushed to the pad before the heavy
                                // level setup.
                                UpdateVibration();


                                #region First Time Assets Load

                                /// Loading Assets for all Levels of three themes

                                AfterScriptSceneResetBeforeLevel();

                                // Per-theme assets load at most once, guarded by their flags.
                                // Adventure loads the background song; other themes run
                                // InitializeAssets3. Setting these flags also lets Run start its
                                // level-proper updates.
                                if (SceneEnv.gameTheme == GameTheme.Adventure)
                                {

                                    //Loading Sounds
                                    if (SceneEnv.IsMainAssetsLoadingDone2 == false)
                                    {
                                        LoadBackgroundSong();
                                        SceneEnv.IsMainAssetsLoadingDone2 = true;
                                    }
                                }
                                else
                                {
                                    #region Theme3Assets

                                    if (SceneEnv.IsMainAssetsLoadingDone3 == false)
                                    {
                                         InitializeAssets3();
                                    SceneEnv.IsMainAssetsLoadingDone3 = true;
                                    }

                                    #endregion
                                }







                                // LevelBeforeReset runs before LevelBasedAssetsLoading, so the
                                // level's assets load into a reset scene.
                                // LevelStartZombiesPositionsTaken is cleared afterwards.
                                LevelBeforeReset();
                                LevelBasedAssetsLoading();
                                SceneEnv.LevelStartZombiesPositionsTaken = false;

                                // Wipeout places the gun at its own starting pose, different from
                                // the one used in the script transition.
                                if (SceneEnv.gameTheme == GameTheme.Wipeout)
                                {
                                    player.currentGun.body.Position = new Vector3(-416f, 0f, -292f);
                                    player.currentGun.body.EulerRotation = new Vector3(0f, 0.7f, 0f);
                                }

                                #endregion


                                #region enable pause
                                levelManager.isPauseingEnabled = true;
                                #endregion

                            #endregion

                                // Run is entered only at the bottom of the fade, after all the
                                // setup above.
                                gameState = GamePlayState.Run;

                            // First-person mode is switched on at every level start from this
                            // transition.
                            player.fpsCamOn = true;

                            #region Check for cam mode

                            #region For New Level assets update avatar position and prop visibility                            
                              
                            if (player.fpsCamOn)
                            {
                                player.camOffset = new Vector3(0f, 6f, 2f);
                                player.camLookOffset = new Vector3(0f, 5f, -33.5f);

                                player.camOffset = new Vector3(0f, 1f, 1.5f);
                                player.camLookOffset = new Vector3(0f, 0f, -30f);

                                // The pitch is held within 0.07 to 0.5 after the camera offsets
                                // change.
                                player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                            
                                // The avatar object may be null here, so its visibility is set
                                // only when it exists.
                                if (SceneEnv.avatarObject != null)
                                {
                                  SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                                }

                                SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadowsAndLit;
                            }
                                else
                                {
                                    player.camOffset = new Vector3(0f, 10f, 20f);
                                    player.camLookOffset = new Vector3(0f, 5f, 0f);

                                    player.missleLancherAim.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                                    if (SceneEnv.avatarObject != null)
                                    {
                                        if (SceneEnv.avatarProp != null)
                                        {
                                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadowsAndLit;
                                        }
                                    }
                                }
                                player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                                #endregion

                            #endregion

                        }

                    }
                    #endregion
                    break;
                #endregion

                #region End Transition
                #region case GamePlayState.EndTransition:
                // The end text and flags below are computed again on every update of this fade,
                // not once.
                case GamePlayState.EndTransition:

                    // Only Adventure chooses end text. Other themes leave the text, its case
                    // number and IsLevelFailHappened as they were.
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        // Death counts as a failure only when the labyrinth effect is off, which
                        // matches the check in Run. A failure gives text case 2 and sets
                        // IsLevelFailHappened.
                        if (Player.Health <= 0 && SceneEnv.IsLabarynthEffectCanStart == false)
                        {
                            levelEndScreenText = "You Died! Try Again?";
                            levelEndScreenTextCaseNumber = 2;
                            SceneEnv.IsLevelFailHappened = true;
                        }
                        else
                        {
                            // Without death the case follows the unlocks: QueenCarnivalUnlocked
                            // false gives case 0; unlocked with the veil flag false gives case 0;
                            // both true gives case 1.
                            if (SceneEnv.QueenCarnivalUnlocked == false)
                            {
                                levelEndScreenText = "Play Again to Unlock More";
                                levelEndScreenTextCaseNumber = 0;
                            }
                            else
                            {
                                if (SceneEnv.QueenCarnivalRemoveVielUnlocked == false)
                                {
                                    levelEndScreenText = "Play Again to Unlock More";
                                    levelEndScreenTextCaseNumber = 0;
                                }
                                else
                                {
                                    levelEndScreenText = "Congratulations!!!";
                                    levelEndScreenTextCaseNumber = 1;
                                }
                            }

                            // LayoutCompleted is set only on the non-death path, for
                            // LevelEndScreen to consume.
                            SceneEnv.LayoutCompleted = true;
                        }
                    }
                    else
                    {

                    }

                    #region Transition Effect

                    // This is the same two-phase fade as the other transitions. Alpha rises by
                    // 0.05 per update to at least 1, then falls back to 0, which takes about 20
                    // updates each way. The switch to the shop, or after a death to LevelEndScreen,
                    // happens only at the bottom of the fall.
                    isDrawTrasitionTexture = true;
                    if (fadePeakReached == false)
                    {
                        transitionAlpha += 0.05f;
                        bgcolor = new Color(new Vector4(1f, 1f, 1f, transitionAlpha));
                        if (transitionAlpha >= 1.0f)
                        {
                            fadePeakReached = true;
                            isTransition = false;
                        }
                    }
                    else
                    {
                        transitionAlpha -= 0.05f;
                        bgcolor = new Color(new Vector4(1f, 1f, 1f, transitionAlpha));
                        if (transitionAlpha <= 0f)
                        {
                            transitionAlpha = 0f;
                            fadePeakReached = false;
                            // IsLevelFailHappened picks the next state at the fade's bottom. It is
                            // not cleared here.
                            gameState = SceneEnv.IsLevelFailHappened ? GamePlayState.LevelEndScreen : GamePlayState.Shoppingscreen;
                            transitionAlpha = 0f;


                            #region StartScreenResetCode
                            // Vibration is zeroed and pushed as the end screen or shop takes over.
                            SceneEnv.LeftVibration = 0f;
                            SceneEnv.RightVibration = 0f;
                            UpdateVibration();

                            #endregion





                        }
                    }
                    #endregion
                    break;
                #endregion
                #endregion

                // currentLevel is lowered around LevelRestart and raised again afterwards. Level 3
                // becomes 2 during LevelRestart and returns to 3. At level 0 there is no
                // decrement, so the increment leaves currentLevel at 1.
                case GamePlayState.LevelReStart:

                    #region Change Level based on needs
                    if (SceneEnv.currentLevel >= 1)
                        SceneEnv.currentLevel--;
                    #endregion

                    LevelRestart();

                    #region enable pause
                    // Pausing stays off until StartTransition's fade ends or Y is pressed on a
                    // briefing screen.
                    levelManager.isPauseingEnabled = false;
                    #endregion

                    // Adventure replays through ObjectiveScreen. Other themes go straight to
                    // StartTransition, which arrives with alpha at zero because EndTransition
                    // cleared it.
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.currentLevel++;
                        gameState = GamePlayState.ObjectiveScreen;
                    }
                    else
                    {
                        SceneEnv.currentLevel++;
                        gameState = GamePlayState.StartTransition;
                    }
                    break;

                #region case GamePlayState.LevelDone:
                case GamePlayState.LevelDone:


                    // currentLevel must be a valid index into NoEnemiesStartPerLevel and
                    // NoRevEnemiesStartPerLevel, or these reads throw. The kill targets come from
                    // those tables and the counters restart at zero.
                    SceneEnv.NoofZombiesShot = 0;
                    SceneEnv.totalZombiestobeShot = SceneEnv.NoEnemiesStartPerLevel[SceneEnv.currentLevel];
                    SceneEnv.totalRevZombiestobeShot = SceneEnv.NoRevEnemiesStartPerLevel[SceneEnv.currentLevel];
                    SceneEnv.totalZombiesGenerated = 0;
                    SceneEnv.totalRevZombiesGenerated = 0;


                    LevelRestart();

                    #region enable pause
                    levelManager.isPauseingEnabled = false;
                    #endregion

                    // Adventure ends the run and returns to the title. Every other theme advances
                    // one level and fades in again.
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {

                        // Level manager, engine state, pause flag, pad lock and the menu screen
                        // and item indexes are all reset, so the start screen behaves as it did at
                        // boot.
                        BackToMenuReset();

                        levelManager.levelManagerState = LevelManagerState.StartScreen;
                        gameState = GamePlayState.StartScreen;

                        Engine.StateOfGame = StateOfGame.TitleScreen;

                        isGamePaused = false; 

                        // This undoes the pad lock taken when the game was started from
                        // StartScreen.
                        Engine.LockGamePaddevice = false;

                        ActiveScreenNumber = 0;
                        SelectedItemOnScreen = 0;
                    }
                    else
                    {
                        // The other themes go on to their next level.
                        SceneEnv.currentLevel++;
                        gameState = GamePlayState.StartTransition;
                    }
                    break;



                #endregion

                case GamePlayState.LevelEndScreen:


                    // LayoutCompleted is consumed once and cleared below. EndTransition keeps
                    // setting it on every update of its fade but stops once the fade has ended,
                    // so each completed level advances the unlocks exactly once.
                    if(SceneEnv.LayoutCompleted==true)
                    {
                        // LayoutNumberSelected counts finished layouts up to 2. Going from 0 to 1
                        // unlocks QueenCarnival, from 1 to 2 unlocks the veil removal, and at 2 or
                        // more each further completion sets the invitation unlock.
                        if (SceneEnv.LayoutNumberSelected < 2)
                        {
                            SceneEnv.LayoutNumberSelected++;

                            if (SceneEnv.LayoutNumberSelected == 1)
                            {
                                SceneEnv.QueenCarnivalUnlocked = true;
                            }
                            else if (SceneEnv.LayoutNumberSelected == 2)
                            {
                                SceneEnv.QueenCarnivalRemoveVielUnlocked = true;
                            }
                            
                        }
                        else
                        {
                            SceneEnv.QueenCarnivalInvitationUnlocked = true;
                        }
                        // Score data is saved once per consumed completion, after the unlock flags
                        // change.
                        UpdateScoreData();

                        SceneEnv.LayoutCompleted = false;
                    }



                    // The keyboard A fires while held and the pad A only on a new press. Either
                    // one leaves this screen.
                    if (Engine.KeyBoardDevice.IsKeyDown(Keys.A)
                        || Engine.GamePadDevice.WasButtonPressed(Buttons.A))
                    {
                        // A failure replays the level. Kill, diamond and spawn counters are
                        // cleared, and LevelRestartReset and ResetGrenades run before LevelReStart
                        // executes on the next update.
                        if (SceneEnv.IsLevelFailHappened)
                        {
                            #region ReplayLevel
                            gameState = GamePlayState.LevelReStart;
                            SceneEnv.NoofZombiesShot = 0;
                            SceneEnv.NoOfDiamondsCollected = 0;

                            SceneEnv.totalZombiesGenerated = 0;
                            SceneEnv.totalRevZombiesGenerated = 0;

                            LevelRestartReset();
                            SceneEnv.ResetGrenades();
                            #endregion
                        }
                        else
                        {
                            #region Level Completed
                            // A success goes to LevelDone, which decides between the title screen
                            // and the next level.
                            gameState = GamePlayState.LevelDone;
                            #endregion
                        }
                    }
                    break;

                #region IntroScreenState
                case GamePlayState.IntroScreen:

                    // currentLevel is raised before the transition starts, so anything the
                    // transition runs sees the new level.
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.A))
                    {
                        #region For script scene
                        SceneEnv.currentLevel++;
                        gameState = GamePlayState.ScriptSceneTransition;
                        #endregion


                    }

                    break;
                #endregion

                #region ObjectiveScreenState
                case GamePlayState.ObjectiveScreen:

                    #region check if i is pressed
                    // While isGamePaused is true, X and A are ignored here, but Y below still
                    // works.
                    if (isGamePaused == false)
                    {
                        if (keyboardDevice.IsKeyDown(Keys.X) || Engine.GamePadDevice.WasButtonPressed(Buttons.A))
                        {

                            // Both branches start a fresh fade. A finished script scene goes to
                            // StartTransition; otherwise the script scene is loaded and played
                            // first.
                            if (SceneEnv.LevelScriptSceneDone == true)
                            {
                                transitionAlpha = 0f;
                                isTransition = true;
                                fadePeakReached = false;
                                gameState = GamePlayState.StartTransition;
                            }
                            else
                            {
                                transitionAlpha = 0f;
                                isTransition = true;
                                fadePeakReached = false;
                                gameState = GamePlayState.ScriptSceneTransition;
                            }
                        }
                    }
                    #endregion

                    #region checkif Y button is pressed then goto run state
                    // Y skips the fade and goes straight to Run. It is checked after X/A, so in
                    // the same update it overwrites their choice.
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.Y))
                    {
                        gameState = GamePlayState.Run;

                        #region gun start
                        #region save player and set it as gun
                        // The pose is copied from currentGun to gun before currentGun is
                        // reassigned. Reversing that order would copy the gun's pose onto itself.
                        if (player.gun != null)
                        {
                            player.gun.body.Position = player.currentGun.body.Position;
                            player.gun.body.EulerRotation = player.currentGun.body.EulerRotation;
                            // UpdateWorld applies the copied position and rotation before the gun
                            // becomes the avatar prop.
                            player.gun.UpdateWorld();
                            player.currentGun = player.gun;
                            SceneEnv.avatarProp = player.currentGun;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        }

                        #endregion
                        #region proper for new character cursor

                        #region for first person cam
                        // Both camera modes show the avatar object, when it exists, and the prop
                        // lit. First-person also clamps the pitch.
                        if (player.fpsCamOn)
                        {
                            player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                            if (SceneEnv.avatarObject != null)
                                SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadowsAndLit;
                        }
                        else
                        {
                            if (SceneEnv.avatarObject != null)
                                SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadowsAndLit;
                        }
                        #endregion
                        player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);

                        #endregion

                        #endregion
                        #region enable pause
                        // Pausing is allowed again, and isGamePaused is cleared so Run's Start
                        // check can pause.
                        levelManager.isPauseingEnabled = true;
                        #endregion

                        isGamePaused = false;
                    }
                    #endregion

                  

                    break;
                #endregion

                #region "TaskScreen State"
                // TaskScreen handles input the same way as ObjectiveScreen: X/A fades toward the
                // script scene or the level, and Y jumps straight to Run.
                case GamePlayState.TaskScreen:


                    #region check if i is pressed
                    if (isGamePaused == false)
                    {
                        if (keyboardDevice.IsKeyDown(Keys.X) || Engine.GamePadDevice.WasButtonPressed(Buttons.A))
                        {
                            if (SceneEnv.LevelScriptSceneDone == true)
                            {
                                transitionAlpha = 0f;
                                isTransition = true;
                                fadePeakReached = false;
                                gameState = GamePlayState.StartTransition;
                            }
                            else
                            {
                                transitionAlpha = 0f;
                                isTransition = true;
                                fadePeakReached = false;
                                gameState = GamePlayState.ScriptSceneTransition;
                            }
                        }
                    }
                    #endregion

                    #region checkif Y button is pressed then goto run state
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.Y))
                    {
                        gameState = GamePlayState.Run;

                        #region gun start
                        #region save player and set it as gun

                        if (player.gun != null)
                        {
                            player.gun.body.Position = player.currentGun.body.Position;
                            player.gun.body.EulerRotation = player.currentGun.body.EulerRotation;
                            player.gun.UpdateWorld();
                            player.currentGun = player.gun;
                            SceneEnv.avatarProp = player.currentGun;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        }


                        #endregion
                        #region proper for new character cursor
                        #region for first person cam
                        if (player.fpsCamOn)
                        {
                            player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                            // Here the avatar object is used without a null check, in both camera
                            // modes.
                            SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadowsAndLit;
                        }
                        else
                        {
                            SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadowsAndLit;
                        }
                        #endregion
                        player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                        #endregion

                        #endregion
                        #region enable pause
                        levelManager.isPauseingEnabled = true;
                        #endregion
                        isGamePaused = false;
                    }
                    #endregion
                    break;
                #endregion

                #region MiniGame
                // MiniGame does no work in this method.
                case GamePlayState.MiniGame:
                    break;
                #endregion



            }

        }
        #endregion
    }

}
