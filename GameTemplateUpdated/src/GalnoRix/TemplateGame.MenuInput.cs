/*
 * Turns gamepad input into menu navigation. ProcessMenuInput handles the front-end screens chosen
 * by ActiveScreenNumber, and ProcessPauseMenuInput handles the in-game pause list. Both share
 * SelectedItemOnScreen as the highlighted row and read presses for gamePlayerIndex through the
 * shared input object, except the start screen, which polls all four pads. Choices move between
 * screen numbers taken from MainMenuSystem item data, or write global state on Engine and
 * levelManager to start or leave a level, and each plays a named sound by setting
 * Engine.GameSound.SoundName before PlaySound. If the marketplace fails to open, an asynchronous
 * message box is shown, and its callback, promptCallBack, returns the game to the start screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using YEngine;

namespace GalnoRix
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class TemplateGame : Game
	{


        #region Menu Input processing/housekeepin

        /// <summary>
        /// ActiveScreenNumber picks one of three branches: 0 is the press-start screen, 2 is the
        /// mode list, and every other number shares the last branch. In that branch A acts only on
        /// screens 1 and 3, and Back acts on screens 1 to 5. Within a branch the checks run in
        /// source order, so several presses in one call are applied one after another.
        /// </summary>
        public void ProcessMenuInput()
        {
           
            #region Start Screen Input
            if (ActiveScreenNumber == 0)
            {
              
                   
                    // Polls each of the four controllers in turn, and the switch maps the loop
                    // counter to a PlayerIndex before the select check. The loop does not stop
                    // after a match, so if two pads press select in the same call, the body runs
                    // once for each pad.
                    for (int i = 0; i < 4; i++)
                    {
                        switch (i)
                        {
                            case 0: localPlayerIndex = PlayerIndex.One;
                                break;
                            case 1: localPlayerIndex = PlayerIndex.Two;
                                break;
                            case 2: localPlayerIndex = PlayerIndex.Three;
                                break;
                            case 3: localPlayerIndex = PlayerIndex.Four;
                                break;
                        }
                        // localPlayerIndex names the pad being polled, and playerIndex receives
                        // the index reported by the input helper.
                        if (input.IsMenuSelect(localPlayerIndex, out playerIndex))
                        {
                            SelectGamePadDevice();
                            // Moves to screen 1. The shared last branch handles that screen on
                            // later calls.
                            ActiveScreenNumber = 1;
                            Engine.GameSound.SoundName = "menu_in_4";
                            Engine.GameSound.PlaySound();
                        }
                    }
                
            }
            #endregion // Start Screen
            #region Secound Menu
            else if (ActiveScreenNumber == 2)
            {
                #region DupDown+  Move

                // Down wraps: on the last item it returns to 0. With 3 items, index 2 goes to 0,
                // and indices 0 and 1 step up by one. The bound is read from the current screen's
                // item list each time, so it follows that list's length.
                if (input.IsMenuDown(gamePlayerIndex))
                {
                    if (SelectedItemOnScreen < MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems.Count - 1)
                    {
                        SelectedItemOnScreen++;
                    }
                    else
                    {
                        SelectedItemOnScreen = 0;
                    }

                    Engine.GameSound.SoundName = "menu_5"; Engine.GameSound.PlaySound();
                }

                // Up wraps the other way: from 0 it jumps to Count - 1, so with 3 items, 0 becomes
                // 2. Down is checked first, so a Down and an Up in the same call cancel out and
                // still play two sounds.
                if (input.IsMenuUp(gamePlayerIndex))
                {
                    if (SelectedItemOnScreen >= 1)//for value 1 and uptill second last
                    {
                        SelectedItemOnScreen--;
                    }
                    else//for 0 case 
                    {
                        SelectedItemOnScreen = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems.Count - 1;
                    }

                    Engine.GameSound.SoundName = "menu_5"; Engine.GameSound.PlaySound();
                }
                #endregion
                #region Back button
                // Back is checked before A in this branch. It returns to screen 1 and resets the
                // highlight to the first row.
                if (input.IsNewButtonPress(Buttons.Back, gamePlayerIndex, out playerIndex))
                {
                    ActiveScreenNumber = 1;
                    SelectedItemOnScreen = 0;
                    Engine.GameSound.SoundName = "menu_3"; Engine.GameSound.PlaySound();
                }
                #endregion
                #region Next or Selected ScreenNumber Or Select
                // The highlighted row picks the game mode. Both modes start from level index 1 and
                // differ only in the theme written to SceneEnv and in the lock check on the second
                // row.
                if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
                {
                    switch (SelectedItemOnScreen)
                    {
                        #region 1st adveture Mode
                        case 0:
                            {
                                // Switches the engine from menu to level: the game state becomes
                                // InLevel, the level manager's menu state is cleared and its own
                                // state set. ActiveScreenNumber is not changed here, so it still
                                // reads 2 afterwards.
                                YEngine.Engine.StateOfGame = YEngine.StateOfGame.InLevel;
                                this.levelManager.MenuSystem.MenuState = YEngine.MenuState.None;
                                levelManager.levelManagerState = YEngine.LevelManagerState.DebugEndEphysics;
                                YEngine.LevelManager.StartLevelIndex = 1;
                                GameTemplateUpdated.SceneEnv.gameTheme = GameTemplateUpdated.GameTheme.Adventure;
                                Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();

                            }
                            break;
                        #endregion
                        #region 2nd Wipeout Mode
                        case 1:
                            // A locked row does nothing but play the "some_change" sound. The lock
                            // comes from the item's IsLocked flag, so clearing that flag on the
                            // item is all this code needs to allow the mode.
                            if (!MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsLocked)
                            {
                                YEngine.Engine.StateOfGame = YEngine.StateOfGame.InLevel;
                                this.levelManager.MenuSystem.MenuState = YEngine.MenuState.None;
                                levelManager.levelManagerState = YEngine.LevelManagerState.DebugEndEphysics;
                                YEngine.LevelManager.StartLevelIndex = 1;
                                GameTemplateUpdated.SceneEnv.gameTheme = GameTemplateUpdated.GameTheme.Wipeout;
                                
                                Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();

                            }
                            else
                            {
                                Engine.GameSound.SoundName = "some_change"; Engine.GameSound.PlaySound();
                            }
                            break;
                        #endregion
                         
                        // Rows after the second ignore A.
                        default:

                            break;
                    }
                }
                #endregion // end Next Screen

                
            }
            #endregion // Second Menu Listing Screen
            #region Else Option
            else
            {
                #region DupDown+  Move

                // Same wrapping movement as on screen 2, measured against whichever screen is
                // active, so screens 1, 3, 4 and 5 all wrap over their own item counts.
                if (input.IsMenuDown(gamePlayerIndex))
                {
                    if (SelectedItemOnScreen < MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems.Count - 1)
                    {
                        SelectedItemOnScreen++;
                    }
                    else
                    {
                        SelectedItemOnScreen = 0;
                    }

                    Engine.GameSound.SoundName = "menu_5"; Engine.GameSound.PlaySound();
                }

                if (input.IsMenuUp(gamePlayerIndex))
                {
                    if (SelectedItemOnScreen >= 1)//for value 1 and uptill second last
                    {
                        SelectedItemOnScreen--;
                    }
                    else//for 0 case 
                    {
                        SelectedItemOnScreen = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems.Count - 1;
                    }

                    Engine.GameSound.SoundName = "menu_5"; Engine.GameSound.PlaySound();
                }
                #endregion
                #region Next or Selected ScreenNumber Or Select
                // A acts only on screen 1, the main list, and on screen 3, the settings list. On
                // any other screen reaching this branch, the press is ignored.
                if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
                {
                    if (ActiveScreenNumber == 1)
                    {
                        switch (SelectedItemOnScreen)
                        {
                            #region Story Screen Setup


                            case 0:
                                // A NextScreenNumber of 100 leaves the screen unchanged, and any
                                // other value becomes the active screen. The highlight resets to 0
                                // either way, so the new screen opens on its first row and the old
                                // index never carries over into a shorter list.
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                {
                                    ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                }
                                SelectedItemOnScreen = 0;
                                Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();
                                break;
                          #endregion
                            #region CharacterScreen setup

                            // Same navigation as row 0, driven only by this row's
                            // NextScreenNumber.
                            case 1:
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                {
                                    ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                }
                                SelectedItemOnScreen = 0;
                                Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();
                                break;
                           #endregion
                            #region Options Screen Setup

                            // Same navigation again. Which screen opens depends only on the item
                            // data, not on the row number.
                            case 2:
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                {
                                    ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                }
                                SelectedItemOnScreen = 0;
                                Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();
                                break;
                          #endregion 
                            #region More Option Screen Setup

                            // Same navigation as rows 0 to 2.
                            case 3:
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                {
                                    ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                }
                                SelectedItemOnScreen = 0;
                                Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();
                                break;
                           #endregion 
                            #region More Market Option in game

                            // Row 4 does not change screens. It plays the select sound first and
                            // then opens the marketplace for the active controller.
                            case 4:
                                Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();
                                try
                                {
                                    {
                                        // Any exception thrown while opening the marketplace is
                                        // caught below and turned into a message box instead of
                                        // ending the game.
                                        Guide.ShowMarketplace(gamePlayerIndex);
                                    }
                                   
                                }
                                catch (Exception e)
                                {
                                    PlayerIndex m = gamePlayerIndex;
                                    string s = "XBOX Live Membership Required";
                                    string msg = "Please login with a valid XBOX Live Account with purchase privileges.";
                                    string[] btn = new string[] { "Ok" };
                                    // BeginShowMessageBox returns at once. promptCallBack runs
                                    // later, when the box is closed. The single "Ok" button is at
                                    // index 0, which is also the focused button, and no state
                                    // object is passed.
                                    Guide.BeginShowMessageBox(m, s, msg, btn, 0, MessageBoxIcon.None, promptCallBack, null);

                                }
                                break;
                          #endregion // More Option in game
                                          
                        }
                    }
                    else if (ActiveScreenNumber == 3)
                    {
                        switch (SelectedItemOnScreen)
                        {
                            #region Music volume config
                            // Music volume steps up by volumeStep per press and wraps to 0 only on
                            // the press after it has reached full. With a step of 0.25: 0.5
                            // becomes 0.75, then 1.0 and the peak flag is set, and the next press
                            // sees 1.0 with the flag set and drops to 0.
                            case 0:
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                {
                                    // At full volume with the flag still false, for example when
                                    // the volume started at 1, this press changes nothing and only
                                    // sets the flag below, so two presses are needed to wrap.
                                    if (MediaPlayer.Volume >= 1f)
                                    {
                                        if (IsMusicVolumeReachedPeak)
                                        {
                                            MediaPlayer.Volume = 0.0f;
                                            IsMusicVolumeReachedPeak = false;
                                        }


                                    }
                                    else
                                    {
                                        // With a step that does not divide 1 evenly, say 0.3, the
                                        // value 0.9 + 0.3 becomes 1 rather than 1.2, so the top of
                                        // the cycle is always exactly full volume.
                                        MediaPlayer.Volume = MathHelper.Clamp(MediaPlayer.Volume + volumeStep, 0, 1f);
                                    }

                                    if (MediaPlayer.Volume >= 1f)
                                    {
                                        IsMusicVolumeReachedPeak = true;
                                    }
                                    // On this row the feedback sound plays only when the row has
                                    // sub items.
                                    Engine.GameSound.SoundName = "some_change"; Engine.GameSound.PlaySound();

                                }
                                break;
                            #endregion
                            #region SFX Volume config

                            // SFX volume follows the same cycle on Engine.GameSound.Volume with
                            // its own peak flag. Unlike the music row, the feedback sound at the
                            // end of this case plays even when the row has no sub items.
                            case 1:
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                {
                                    if (Engine.GameSound.Volume >= 1f)
                                    {
                                        if (IsSFXVolumeReachedPeak)
                                        {
                                            Engine.GameSound.Volume = 0.0f;
                                            IsSFXVolumeReachedPeak = false;
                                        }


                                    }
                                    else
                                    {
                                        // Clamping makes an overshoot land exactly on 1, so the
                                        // peak check below still fires.
                                        Engine.GameSound.Volume = MathHelper.Clamp(Engine.GameSound.Volume + volumeStep, 0, 1f);

                                    }

                                    if (Engine.GameSound.Volume >= 1f)
                                    {
                                        IsSFXVolumeReachedPeak = true;
                                    }

                                }
                                Engine.GameSound.SoundName = "some_change"; Engine.GameSound.PlaySound();
                                break;
                           #endregion
                            #region Vibration Config

                            // Vibration toggles between on and off. The row's IsSubItemOn and
                            // Engine.IsVibrationOn are written together, so the shown state and
                            // the engine setting change in the same press.
                            case 2:
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn)
                                    {
                                        MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = false;
                                        Engine.IsVibrationOn = false;
                                    }
                                    else
                                    {
                                        MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = true;
                                        Engine.IsVibrationOn = true;
                                    }

                                }
                                Engine.GameSound.SoundName = "some_change"; Engine.GameSound.PlaySound();
                                break;
                          #endregion
                            #region Axis Invert setup

                            // Same toggle, pairing the row's IsSubItemOn with Engine.InvertY.
                            case 3:
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn)
                                    {
                                        MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = false;
                                        Engine.InvertY = false;
                                    }
                                    else
                                    {
                                        MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = true;
                                        Engine.InvertY = true;
                                    }

                                }
                                Engine.GameSound.SoundName = "some_change"; Engine.GameSound.PlaySound();
                                break;
                          #endregion
                        }
                    }
                }
                #endregion // end Next Screen

                #region Back button
                // Back first asks whether the current screen has onward screens, which is when
                // NoNextScreenPresent is false. Those screens step back through the highlighted
                // row's PrevScreenNumber. Screens without onward screens use the row value on
                // screen 3 and the screen-level PreviousScreenNumber on screens 4 and 5.
                if (input.IsNewButtonPress(Buttons.Back, gamePlayerIndex, out playerIndex))
                {
                    if (!MainMenuSystem.MenuScreenList[ActiveScreenNumber].NoNextScreenPresent)
                    {
                        if (ActiveScreenNumber == 1)
                        {
                            // A PrevScreenNumber of 200 keeps the current screen, and any other
                            // value becomes the active screen. The highlight resets to 0 either
                            // way.
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                            // Only the back step from screen 1 clears LockGamePaddevice.
                            YEngine.Engine.LockGamePaddevice = false;
                            Engine.GameSound.SoundName = "menu_3"; Engine.GameSound.PlaySound();
                        }
                        else if (ActiveScreenNumber == 2)
                        {
                            // Same back step as screen 1, without touching LockGamePaddevice.
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                            Engine.GameSound.SoundName = "menu_3"; Engine.GameSound.PlaySound();
                        }
                        else if (ActiveScreenNumber == 3)
                        {
                            // Same back step, read from the highlighted settings row.
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                            Engine.GameSound.SoundName = "menu_3"; Engine.GameSound.PlaySound();
                        }
                        else if (ActiveScreenNumber == 4)
                        {
                            // Same back step for screen 4 when it has onward screens.
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                            Engine.GameSound.SoundName = "menu_3"; Engine.GameSound.PlaySound();
                        }
                        else if (ActiveScreenNumber == 5)
                        {
                            // Same back step for screen 5 when it has onward screens.
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                            Engine.GameSound.SoundName = "menu_3"; Engine.GameSound.PlaySound();
                        }

                    }
                    else
                    {
                        // On screen 3 this path uses the row's PrevScreenNumber and plays no
                        // sound.
                        if (ActiveScreenNumber == 3)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                        }
                        else if (ActiveScreenNumber == 4)
                        {
                            // Screens 4 and 5 here read the screen's own PreviousScreenNumber, so
                            // the result does not depend on which row is highlighted. The same 200
                            // check keeps the screen unchanged.
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].PreviousScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].PreviousScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                            Engine.GameSound.SoundName = "menu_3"; Engine.GameSound.PlaySound();
                        }
                        else if (ActiveScreenNumber == 5)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].PreviousScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].PreviousScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                            Engine.GameSound.SoundName = "menu_3"; Engine.GameSound.PlaySound();
                        }
                    }
                }
                #endregion
            }

            #endregion // else Option
        }
        #endregion

        #region Ingame Process Pause Menu Input

        /// <summary>
        /// Handles the pause list during play with the same SelectedItemOnScreen as the front-end
        /// menus. An index beyond the pause list jumps to 0 on the next Down and matches no case on
        /// A.
        /// </summary>
        public void ProcessPauseMenuInput()
        {
            #region DupDown+  Move

            if (input.IsMenuDown(gamePlayerIndex))
            {
                // Wraps over PauseScreen's rows exactly as the front-end lists do. With 3 rows,
                // Down from 2 gives 0.
                if (SelectedItemOnScreen < PauseScreen.lstMenuItems.Count - 1)
                {
                    SelectedItemOnScreen++;
                }
                else
                {
                    SelectedItemOnScreen = 0;
                }

                Engine.GameSound.SoundName = "menu_5"; Engine.GameSound.PlaySound();
            }

            // From row 0, Up moves to the last pause row.
            if (input.IsMenuUp(gamePlayerIndex))
            {
                if (SelectedItemOnScreen >= 1)//for value 1 and uptill second last
                {
                    SelectedItemOnScreen--;
                }
                else//for 0 case 
                {
                    SelectedItemOnScreen = PauseScreen.lstMenuItems.Count - 1;
                }

                Engine.GameSound.SoundName = "menu_5"; Engine.GameSound.PlaySound();
            }
            #endregion
            #region Buttton_Start   Next Screen
            if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
            {
                switch (SelectedItemOnScreen)
                {
                     #region Resume Screen

                    // Resume sets the play state back to Run, allows pausing again and clears
                    // isGamePaused.
                    case 0:
                        gameState = GamePlayState.Run;
                        levelManager.isPauseingEnabled = true;
                        isGamePaused = false;
                        Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();
                        
                        break;
                    #endregion // Resume Screen

                    #region Help Screen
                    // Help only raises IsControlScreenToBeDrawn. Up, Down and A keep working while
                    // it is set, and the Back check below clears it.
                    case 1:
                        IsControlScreenToBeDrawn = true;
                        Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();
                        
                        break;
#endregion help

                    #region Back to Menu Screen
                    // Leaving to the menu runs BackToMenuReset first. It then sets the level
                    // manager to StartLevel, returns both game states to the start screen and
                    // clears LockGamePaddevice. Screen 0 is set so the next front-end pass polls
                    // all four pads again.
                    case 2:
                        BackToMenuReset();
                        this.levelManager.levelManagerState = YEngine.LevelManagerState.StartLevel;
                        gameState = GamePlayState.StartScreen;
                        YEngine.Engine.StateOfGame = YEngine.StateOfGame.Start;
                        isGamePaused = false;
                        YEngine.Engine.LockGamePaddevice = false;
                        
                        ActiveScreenNumber = 0;
                       

                        SelectedItemOnScreen = 0;
                        Engine.GameSound.SoundName = "menu_in_4"; Engine.GameSound.PlaySound();
                        break;
#endregion // back to main menue
                    default:
                        break;
                }
            }
            #endregion // Back to play Game
            #region Back button Press
            // Back only closes the help overlay. With no overlay shown it does nothing, so Back
            // never leaves the pause menu by itself.
            if (input.IsNewButtonPress(Buttons.Back, gamePlayerIndex, out playerIndex))
            {
                if (IsControlScreenToBeDrawn)
                {
                    IsControlScreenToBeDrawn = false;
                    Engine.GameSound.SoundName = "menu_3"; Engine.GameSound.PlaySound();
                    
                }

            }
            #endregion // Back button Press
        }

        #endregion  // Ingame Process Pause Menu Input

        #region Miscallenous Fumctions

        /// <summary>
        /// Gamer.SignedInGamers gives null for a controller with no signed-in profile. In that case
        /// the sign-in panel opens with one pane, and the false argument allows local as well as
        /// online profiles.
        /// </summary>
        void CheckForSignedInProfile()
        {
            
            
                if (Gamer.SignedInGamers[gamePlayerIndex] == null)
                {
                    Guide.ShowSignIn(1, false);
                }
           
            
        }

        /// <summary>
        /// Runs when the marketplace error box is closed. EndShowMessageBox completes the
        /// asynchronous call begun by BeginShowMessageBox. Whatever button was chosen, the menu
        /// returns to screen 0, row 0.
        /// </summary>
        void promptCallBack(IAsyncResult result)
        {

            int? choice = Guide.EndShowMessageBox(result);


            gameState = GamePlayState.StartScreen;
            YEngine.Engine.StateOfGame = YEngine.StateOfGame.Start;
            ActiveScreenNumber = 0;
            SelectedItemOnScreen = 0;

            // Here the reset runs after the game states and screen number are set, the reverse of
            // the order on the pause menu's Back to Menu row.
            BackToMenuReset();

        }
        #endregion
       /// <summary>
       /// Resumes music and game audio only if MediaPlayer reports Paused, so calling it while
       /// music plays or is stopped leaves audio alone.
       /// </summary>
       void ResumeSound_Vibration()
       {
           
           if (MediaPlayer.State == MediaState.Paused)
           {
               MediaPlayer.Resume();
               gameAudio.ResumeSound();
           }
           // Vibration resumes only when level1[1] is visible and the pad's vibration is marked
           // paused. The second if is the body of the first, so both conditions must hold.
           if (level1[1].Visible)
           if( YEngine.Engine.GamePadDevice.vibrationPaused)YEngine.Engine.GamePadDevice.ResumeVibration();
       }
    }
}
