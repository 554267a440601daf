/*
 * Draws the game's HUD and menu layers with Engine.SpriteBatch: battery and torch status,
 * checkpoint and level-task messages, the labyrinth end sequence, the loading screen, the pause
 * and control screens, per-level objective text and the main menu screens. Every method only
 * issues Draw or DrawString calls, so the caller must have the sprite batch begun. Several methods
 * also advance state as they draw: torchHealthIncr and torchHealthCheck, taskMsgCounter,
 * loadingSpinnerAngle and a set of SceneEnv flags. Their timing therefore counts calls, and each
 * method should be called once per frame. DrawMenuSystem routes to a screen drawer by
 * ActiveScreenNumber, and the generic drawer reads MainMenuSystem.MenuScreenList at that index.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using System.Resources;
//
using GameTemplateUpdated;
using YEngine;
using System.Threading;

namespace GalnoRix
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws the battery count, the battery health and a torch icon that blinks when the
        /// battery runs low. The Adventure and Wipeout branches do the same work but start at
        /// different levels. Both branches share torchHealthIncr and torchHealthCheck, and only one
        /// branch runs per call. Any other theme draws nothing.
        /// </summary>
        public void DrawVariousHealths()
        {
            //to draw Battery & Torch
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                // In Adventure, currentLevel 1 shows no battery HUD, so the count, health and
                // torch appear from level 2 on.
                if (SceneEnv.currentLevel > 1)
                {
                    //draws number of batteries.
                    Engine.SpriteBatch.DrawString(menuFont, SceneEnv.NoOfBatteriesPresent.ToString(), SceneEnv.batteriesDrawVec, Color.White);

                    // Battery health is drawn by SceneEnv itself, after the count text, so it is
                    // layered in that call order.
                    SceneEnv.DrawBatteryHealth();

                    // With a low battery the torch blinks: torchAttackTex is drawn only while
                    // torchHealthCheck is false, and nothing is drawn while it is true. The flag
                    // is tested before it is toggled below, so a toggle only shows up on the next
                    // call.
                    if (SceneEnv.IsBatteryGettingOver)
                    {
                        if (torchHealthCheck)
                        {
                            //dont do any thing.  
                            //do not draw the very dark Torch
                        }
                        else
                        {
                            Engine.SpriteBatch.Draw(SceneEnv.torchAttackTex, SceneEnv.torchRect, Color.White);
                        }


                        // The counter rises by one per call and flips the flag at 20, 40, 60, 80
                        // and 100, then drops back to 0 when it reaches 119. The state set at 100
                        // therefore lasts 39 calls (101 to 119, then 1 to 20) instead of 20. Five
                        // flips per 119-call cycle is an odd count, so the visible phase swaps
                        // from one cycle to the next.
                        torchHealthIncr++;
                        if (torchHealthIncr % 20 == 0)
                        {
                            if (torchHealthCheck)
                                torchHealthCheck = false;
                            else
                                torchHealthCheck = true;
                        }

                        // Resets once the count passes 118, which happens at 119, so the value 120
                        // is never reached and the 20-step flips stay inside one cycle.
                        if (torchHealthIncr > 118)
                        {
                            torchHealthIncr = 0;
                        }


                    }
                    else
                    {
                        // While the battery is not running low, the steady torchTex is drawn every
                        // call, and the blink counter and flag are left frozen where they were.
                        Engine.SpriteBatch.Draw(SceneEnv.torchTex, SceneEnv.torchRect, Color.White);
                    }
                }
            }

            else if (SceneEnv.gameTheme == GameTheme.Wipeout)
            {
                // Wipeout shows the battery HUD from level 1 (currentLevel above 0), one level
                // earlier than Adventure.
                if (SceneEnv.currentLevel > 0)
                {
                    //draws number of batteries.
                    Engine.SpriteBatch.DrawString(menuFont, SceneEnv.NoOfBatteriesPresent.ToString(), SceneEnv.batteriesDrawVec, Color.White);

                    SceneEnv.DrawBatteryHealth();

                    // Same blink rule as the Adventure branch: torchAttackTex shows only while
                    // torchHealthCheck is false.
                    if (SceneEnv.IsBatteryGettingOver)
                    {
                        if (torchHealthCheck)
                        {
                            //dont do any thing.  
                            //do not draw the very dark Torch
                        }
                        else
                        {
                            Engine.SpriteBatch.Draw(SceneEnv.torchAttackTex, SceneEnv.torchRect, Color.White);
                        }


                        // Advances the same shared counter the Adventure branch uses, with the
                        // same flips at multiples of 20 and the same reset after 118.
                        torchHealthIncr++;
                        if (torchHealthIncr % 20 == 0)
                        {
                            if (torchHealthCheck)
                                torchHealthCheck = false;
                            else
                                torchHealthCheck = true;
                        }

                        if (torchHealthIncr > 118)
                        {
                            torchHealthIncr = 0;
                        }


                    }
                    else
                    {
                        // A battery that is not low gives the steady torch, as in the Adventure
                        // branch.
                        Engine.SpriteBatch.Draw(SceneEnv.torchTex, SceneEnv.torchRect, Color.White);
                    }


                }
            }

        }

        /// <summary>
        /// Draws the checkpoint message on every call until
        /// SceneEnv.IsMessageForCheckPointReachShown becomes true. Nothing here sets that flag, so
        /// hiding the message depends on code outside this method.
        /// </summary>
        public void DrawCheckPointMessage()
        {
            if (!SceneEnv.IsMessageForCheckPointReachShown)
            {
                Engine.SpriteBatch.Draw(SceneEnv.CheckPointMsgTex, SceneEnv.CheckPointMsgRect, Color.White);
            }
        }

        /// <summary>
        /// Shows a level-task message chosen by unlock progress. LevelTaskMsgTex1 is used before
        /// QueenCarnivalUnlocked, LevelTaskMsgTex2 once that is set but
        /// QueenCarnivalRemoveVielUnlocked is not, and LevelTaskMsgTex3 once both are set. All
        /// three use LevelTaskMsgRect. The message hides itself after a fixed number of calls.
        /// </summary>
        public void DrawLevelTaskMessage()
        {
            if (!SceneEnv.IsLevelTaskMsgDrawn)
            {
                if (!SceneEnv.QueenCarnivalUnlocked)
                {
                    Engine.SpriteBatch.Draw(SceneEnv.LevelTaskMsgTex1, SceneEnv.LevelTaskMsgRect, Color.White);
                }
                else
                {
                    if (!SceneEnv.QueenCarnivalRemoveVielUnlocked)
                    {
                        Engine.SpriteBatch.Draw(SceneEnv.LevelTaskMsgTex2, SceneEnv.LevelTaskMsgRect, Color.White);
                    }
                    else
                    {
                        Engine.SpriteBatch.Draw(SceneEnv.LevelTaskMsgTex3, SceneEnv.LevelTaskMsgRect, Color.White);
                    }
                }
            }
            // The counter increments on every call, even after the message is hidden. On the call
            // where it reaches 301 the flag is set, so the message is seen for 301 calls. Nothing
            // here resets taskMsgCounter, so setting IsLevelTaskMsgDrawn back to false elsewhere
            // is undone on the next call unless the counter is reset as well.
            taskMsgCounter++;
            if (taskMsgCounter > 300)
            {
                SceneEnv.IsLevelTaskMsgDrawn = true;
            }
        }

        public void DrawTestVariables()
        {
        }

        /// <summary>
        /// Writes the Visibility value of the wrapped scene object as text at localVec in
        /// screenFont. A null object draws nothing.
        /// </summary>
        private void DrawVisibilityOfAnObject(SunburnObject localObject, Vector2 localVec)
        {
            if (localObject != null)
            {
                Engine.SpriteBatch.DrawString(screenFont,
                    localObject.sceneObject.Visibility.ToString(), localVec, Color.White);
            }
        }

        /// <summary>
        /// Runs the labyrinth end sequence while SceneEnv.IsLabarynthEffectCanStart is true. The
        /// congratulations image is drawn every call and plays a sound once. After
        /// AfterCongratsCT.CheckTimeCounter(5) first returns true, an unlock message is added and a
        /// second sound plays once. IsLabarynthEndEffectDone is set after
        /// AfterUnlockMsgCT.CheckTimeCounter(5) returns true. Drawing itself only stops when
        /// IsLabarynthEffectCanStart is cleared elsewhere.
        /// </summary>
        public void DrawLabarynthEndTexts()
        {
            if (SceneEnv.IsLabarynthEffectCanStart)
            {
                Engine.SpriteBatch.Draw(SceneEnv.congratulationsTex, SceneEnv.congratulationsTexRect, Color.White);
                // IsLabyEndFirstSoundPlayed is a one-way latch, so the sound plays on the first
                // call only and not on every frame the image is shown.
                if (!SceneEnv.IsLabyEndFirstSoundPlayed)
                {
                    // PlaySound takes no argument, so SoundName has to be set right before it to
                    // pick the clip.
                    Engine.GameSound.SoundName = "some_change";
                    Engine.GameSound.PlaySound();
                    SceneEnv.IsLabyEndFirstSoundPlayed=true;
                }
                // The first timer's check only decides when the unlock message starts. Once
                // IsUnlockMsgCanBeDrawn is set it stays set here, even when the check later
                // returns false.
                if (SceneEnv.AfterCongratsCT.CheckTimeCounter(5))
                {
                    SceneEnv.IsUnlockMsgCanBeDrawn = true;
                    // timeFlagStart of the second timer is set false on each call where the first
                    // check passes, and always before the second timer is checked further down.
                    SceneEnv.AfterUnlockMsgCT.timeFlagStart = false;
                }
                // The unlock message follows the same three-way progress choice as
                // DrawLevelTaskMessage (neither unlock, the first only, or both), with all three
                // textures drawn at unlockedMsgTexRect1.
                if (SceneEnv.IsUnlockMsgCanBeDrawn)
                {
                    if (!SceneEnv.QueenCarnivalUnlocked)
                    {
                        Engine.SpriteBatch.Draw(SceneEnv.unlockedMsgTex1, SceneEnv.unlockedMsgTexRect1, Color.White);
                    }
                    else if (!SceneEnv.QueenCarnivalRemoveVielUnlocked) 
                    {
                        Engine.SpriteBatch.Draw(SceneEnv.unlockedMsgTex2, SceneEnv.unlockedMsgTexRect1, Color.White);                  
                    }
                    else
                    {
                        Engine.SpriteBatch.Draw(SceneEnv.unlockedMsgTex3, SceneEnv.unlockedMsgTexRect1, Color.White);                  
                    }

                    // Marks the end effect done for other code to read. The images keep drawing
                    // after this until IsLabarynthEffectCanStart changes.
                    if (SceneEnv.AfterUnlockMsgCT.CheckTimeCounter(5))
                    {
                        SceneEnv.IsLabarynthEndEffectDone = true;
                    }
                    // The second latch, IsLabyEndSecondSoundPlayed, is separate from the first, so
                    // the same clip plays once more when the unlock message first appears.
                    if (!SceneEnv.IsLabyEndSecondSoundPlayed)
                    {
                        Engine.GameSound.SoundName = "some_change";
                        Engine.GameSound.PlaySound();
                        SceneEnv.IsLabyEndSecondSoundPlayed=true;
                    }
                }
            }
        }

        public void DrawTasksList()
        {
        }


        /// <summary>
        /// Draws nothing unless gameState is GamePlayState.LoadingMaps. In that state it draws the
        /// full-screen background, the current threadMessage text in gold at (500, 300), and a
        /// spinning loading image on top.
        /// </summary>
        public void DrawLoadingMapsScreen()
        {
            //we will be drawing the Thread message here

            if (gameState == GamePlayState.LoadingMaps)
            {
                Engine.SpriteBatch.Draw(gameBackground, screenRectangle, Color.White);
                // threadMessage is read again on every call, so any new value set elsewhere shows
                // on the next frame with no further step.
                Engine.SpriteBatch.DrawString(menuFont, threadMessage,
                    new Vector2(500, 300), Color.Gold);

                // Rotation is loadingSpinnerAngle times 0.01 radians. With the +5 step per frame that is
                // 0.05 rad per frame, about 2.9 degrees, or close to one turn every 126 frames.
                // The origin (128,128) spins the image about its centre if the texture is 256 by
                // 256, and the scale 0.3 shrinks it.
                Engine.SpriteBatch.Draw(loadingTex, new Vector2(725, 365), null, Color.WhiteSmoke, loadingSpinnerAngle * (0.01f), new Vector2(128, 128), 0.3f, SpriteEffects.None, 0);

                // loadingSpinnerAngle grows without bound while loading. Float precision only matters
                // after a very long loading time.
                loadingSpinnerAngle += 5.0f;
            }
        }

        /// <summary>
        /// Draws the pause background and then each menu item. For the item whose index equals
        /// SelectedItemOnScreen, a gold ItemTextureSel is drawn first, shifted by
        /// pauseMenuItemOffset, and the normal ItemTexure follows at the item's position. Both use
        /// layer depth 1, so their front-to-back order depends on call order and the sort mode the
        /// caller gave the batch. An index outside the list highlights nothing.
        /// </summary>
        private void DrawPauseScreen()
        {
            Engine.SpriteBatch.Draw(PauseScreen.backgroundImage, screenRectangle, Color.White);
            for (int i = 0; i < PauseScreen.lstMenuItems.Count; i++)
            {
                if (i == SelectedItemOnScreen)
                {
                    Engine.SpriteBatch.Draw(PauseScreen.lstMenuItems[i].ItemTextureSel,
                        PauseScreen.lstMenuItems[i].position + pauseMenuItemOffset,
                        null,
                        Color.Gold,
                        0,
                        new Vector2(0, 0), 1,
                        SpriteEffects.None, 1);
                }
                Engine.SpriteBatch.Draw(PauseScreen.lstMenuItems[i].ItemTexure,
                    PauseScreen.lstMenuItems[i].position,
                    null,
                    Color.White,
                    0,
                    new Vector2(0, 0), 1,
                    SpriteEffects.None, 1);
            }
        }

        private void DrawControlScreen()
        {
            // The control screen image fills screenRectangle, and the B-button hint is placed from
            // the viewport size so it tracks the resolution.
            Engine.SpriteBatch.Draw(controlScreen, screenRectangle, Color.White);

            // Example: with a 1280 by 720 viewport the 40 by 40 button icon sits at (895, 595) and
            // the BACK text at (950, 595), 55 pixels to the right of the icon's left edge. rect
            // and pos are shared fields that are overwritten on every call.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;

            rect.Width = 40;
            rect.Height = 40;

            Engine.SpriteBatch.Draw(buttonTexture_B, rect, Color.White);

            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 310;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;

            Engine.SpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);
        }

        public void DrawMiniGameScreen()
        {
            if (gameState == GamePlayState.MiniGame)
            {
                if (SceneEnv.gameTheme == GameTheme.Adventure)
                {
                    if (SceneEnv.currentLevel == 5 || SceneEnv.currentLevel == 10 || SceneEnv.currentLevel == 15)
                    {
                    }
                    else
                    {
                    }
                }

                else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                {
                }
            }
        }

        /// <summary>
        /// Draws the objective text for SceneEnv.currentLevel 1 to 16 in menuFont, all starting at
        /// x 260. Any other level value matches no case and draws nothing.
        /// </summary>
        public void DrawObjectivesList()
        {
            switch(SceneEnv.currentLevel)
            {
                // Level 1 uses four lines starting at y 260. All other levels use three lines
                // starting at y 270. Lines are always 40 pixels apart.
                case 1:
                    Engine.SpriteBatch.DrawString(menuFont, "The last rescue operation went awry and the last flood-light has", new Vector2(260, 260), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "few minutes left before things go dark forever. The few survivors", new Vector2(260, 300), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "of the troubled Serene City looking for help! Will you risk your", new Vector2(260, 340), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "life and bring light into their lifes?", new Vector2(260, 380), Color.White);
                    break;
                // Each case draws fixed line breaks, so editing the text means balancing the words
                // across the lines by hand so they fit the width.
                case 2:
                    Engine.SpriteBatch.DrawString(menuFont, "You need to finish task list (Y) to cross each level. A word of", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "caution: Buy enough batteries to survive in this zombie-ridden", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "dark Serene City!", new Vector2(260, 350), Color.White);
                    break;
                case 3:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Unrest has little knowledge about the zombies that are hiding", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "in the Snowmans. Lure the zombies out of Snowmans (Go close", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "to them) and kill them. Rescue the poor civilian!", new Vector2(260, 350), Color.White);
                    break;
                case 4:
                    Engine.SpriteBatch.DrawString(menuFont, "Use LB to locate zombies and the civilian. Lure the zombies out", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "(Go close to the houses they are hiding) and kill them. Check", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "out the Task List (Y) for this level!", new Vector2(260, 350), Color.White);
                    break;
                case 5:
                    Engine.SpriteBatch.DrawString(menuFont, "The situation has become little more grim. Zombies attacked the", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "whole first street. Need to lure them out for killing. Also need", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "to watch out for House Health as well.", new Vector2(260, 350), Color.White);
                    break;
                case 6:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Biggun lost all his guns and ran out of his house. You need", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "protect Mr Biggun's house as well as the Candy Shop. Watch for", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "all the healths.", new Vector2(260, 350), Color.White);
                    break;
                case 7:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Goody is looking for some help. Protect Mr Goody's and", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Biggun's houses. Also exhume zombie-bodies behind", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Atlas's house.", new Vector2(260, 350), Color.White);
                    break;
                case 8:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Atlas's house is on attack. Protect his house along with", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Goody's house. Watch for those zombie-bodies that are", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "getting piled behind Mr. Atlas's house.", new Vector2(260, 350), Color.White);
                    break;
                case 9:
                    Engine.SpriteBatch.DrawString(menuFont, "The Gift Shop has now gone for a toss. Need to protect the", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Gift Shop along with Mr Atlas's shop. Don't forget to exhume", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "the zombie-bodies behind Mr. Atlas's house.", new Vector2(260, 350), Color.White);
                    break;
                case 10:
                    Engine.SpriteBatch.DrawString(menuFont, "The whole second street been evacuated due to zombies. Cleanse", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "the houses in Second Street and exhume the zombie body heaps", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "behind Mr Atlas's house", new Vector2(260, 350), Color.White);
                    break;
                case 11:
                    Engine.SpriteBatch.DrawString(menuFont, "Help required at Ms Dotdot's and the Gift Shops. Cleanse those", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "houses and resuce Ms Dotdot before it is too late. Firebomb", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "the zombie bodies behind Ms Nosy's House.", new Vector2(260, 350), Color.White);
                    break;
                case 12:
                    Engine.SpriteBatch.DrawString(menuFont, "Zombies attacked the two houses - Ms Dotdot and Mr Lifeboat's.", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Lifeboat along with cleansing the houses. Also ", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "exhume the zombie bodies behind Ms Nosy's House.", new Vector2(260, 350), Color.White);
                    break;
                case 13:
                    Engine.SpriteBatch.DrawString(menuFont, "Zombies are on rampage. Ms Nosy's house along with the", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "neighbors are being under attack.  Also exhume the zombie", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "bodies behind Ms Nosy's House.", new Vector2(260, 350), Color.White);
                    break;
                case 14:
                    Engine.SpriteBatch.DrawString(menuFont, "The last two houses on the third street are under attack.", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Lastman and Mr Lonely's Houses are to be cleansed up.", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Exhume the zombie bodies which are behind Ms Nosy's.", new Vector2(260, 350), Color.White);
                    break;
                case 15:
                    Engine.SpriteBatch.DrawString(menuFont, "The third street has been evacuated for the safety. Cleanse", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "the houses in the third street. Also exhume the bodies which", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "are behind Mr Lonely's House.", new Vector2(260, 350), Color.White);
                    break;
                case 16:
                    Engine.SpriteBatch.DrawString(menuFont, "The whole area near the water tank has been infected by the", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Zombies. Let us balst the Snowmans out and kill the zombies.", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Watch out for those sneaky zombies!!", new Vector2(260, 350), Color.White);
                    break;
            }
        }


        /// <summary>
        /// Screen 0 goes to the start screen, 4 to how-to-play and 5 to credits. Every other number
        /// goes to the generic drawer, which indexes MainMenuSystem.MenuScreenList with it, so that
        /// number must be a valid index in the list.
        /// </summary>
        private void DrawMenuSystem()
        {
            if (ActiveScreenNumber == 0)
            {
                DrawStartScreen(ActiveScreenNumber);
            }
            else if (ActiveScreenNumber == 4)
            {
                DrawHowToPlayScreen(ActiveScreenNumber);
            }
            else if (ActiveScreenNumber == 5)
            {
                DrawCreditsScreen(ActiveScreenNumber);
            }
            else
            {
                DrawMenuSystemScreen(ActiveScreenNumber);
            }
        }

        /// <summary>
        /// Draws a generic menu screen: the background from MenuScreenList[screenNumber], then
        /// DrawANDBTextures, then each item by its selected and locked state, then extra value
        /// displays for items that have sub-items.
        /// </summary>
        private void DrawMenuSystemScreen(int screenNumber)
        {
            Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].backgroundImage, screenRectangle, Color.White);
            DrawANDBTextures();

            for (int i = 0; i < MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems.Count; i++)
            {
                // A selected item gets a gold highlight shifted by selectMenuOffset, with
                // ItemTexureLockedSel if it is locked or ItemTextureSel if not. The normal
                // ItemTexure is then drawn at the unshifted position in both cases.
                if (i == SelectedItemOnScreen)
                {
                    if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].IsLocked)
                    {
                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].ItemTexureLockedSel,
                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + selectMenuOffset,
                            null,
                            Color.Gold,
                            0,
                            new Vector2(0, 0), 1,
                            SpriteEffects.None, 1);
                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].ItemTexure,
                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position,
                            null,
                            Color.White,
                            0,
                            new Vector2(0, 0), 1,
                            SpriteEffects.None, 1);
                    }
                    else
                    {
                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].ItemTextureSel,
                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + selectMenuOffset,
                            null,
                            Color.Gold,
                            0,
                            new Vector2(0, 0), 1,
                            SpriteEffects.None, 1);
                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].ItemTexure,
                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position,
                            null,
                            Color.White,
                            0,
                            new Vector2(0, 0), 1,
                            SpriteEffects.None, 1);
                    }
                }
                else
                {
                    // An unselected item shows only ItemTexureLocked if it is locked, or
                    // ItemTexure if not, with no offset and no highlight.
                    if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].IsLocked)
                    {
                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].ItemTexureLocked,
                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position,
                            null,
                            Color.White,
                            0,
                            new Vector2(0, 0), 1,
                            SpriteEffects.None, 1);
                    }
                    else
                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].ItemTexure,
                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position,
                            null,
                            Color.White,
                            0,
                            new Vector2(0, 0), 1,
                            SpriteEffects.None, 1);
                }

                // Sub-item extras are drawn only for screenNumber 3 and item indices 0 to 3. Items
                // with sub-items on other screens, or at other indices, match no case and draw
                // nothing more.
                if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].IsHavingSubItem)
                {
                    switch (screenNumber)
                    {
                        case 3:
                            switch (i)
                            {
                                case 0:
                                    // Shows the music volume as a percentage rounded to tens.
                                    // MediaPlayer.Volume is in 0 to 1, so 0.46 gives 4.6, which
                                    // rounds to 5, then 50. Math.Round uses round-half-to-even by
                                    // default, so 0.25 gives 2.5, which rounds to 2 and shows
                                    // "20", not "30".
                                    Engine.SpriteBatch.DrawString(screenFont,
                                        (Math.Round(MediaPlayer.Volume * 10) * 10).ToString(),
                                        MusicVolumeTextPos, Color.Black);
                                    break;
                                case 1:
                                    // The sound effect volume shown here goes through the same
                                    // times-10, round, times-10 steps as the music volume above.
                                    Engine.SpriteBatch.DrawString(screenFont,
                                        (Math.Round(Engine.GameSound.Volume * 10) * 10).ToString(),
                                        SFXVolumeTextPos, Color.Black);
                                    break;
                                case 2:

                                    // Item 2 shows SubItemOnTex or SubItemOffTex by IsSubItemOn,
                                    // drawn in gold at the item position plus
                                    // SubMenuItemVecOffset.
                                    if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].IsSubItemOn)
                                    {
                                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOnTex,
                                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset,
                                            null,
                                            Color.Gold,
                                            0,
                                            new Vector2(0, 0), 1,
                                            SpriteEffects.None, 1);
                                    }
                                    else
                                    {
                                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOffTex,
                                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset,
                                            null,
                                            Color.Gold,
                                            0,
                                            new Vector2(0, 0), 1,
                                            SpriteEffects.None, 1);
                                    }
                                    break;
                                case 3:

                                    // Item 3 follows the same on/off texture rule and offset as
                                    // item 2.
                                    if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].IsSubItemOn)
                                    {
                                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOnTex,
                                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset,
                                            null,
                                            Color.Gold,
                                            0,
                                            new Vector2(0, 0), 1,
                                            SpriteEffects.None, 1);
                                    }
                                    else
                                    {
                                        Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOffTex,
                                            MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset,
                                            null,
                                            Color.Gold,
                                            0,
                                            new Vector2(0, 0), 1,
                                            SpriteEffects.None, 1);
                                    }
                                    break;
                            }
                            break;

                            
                    }
                }
            }
        }
    }
}
