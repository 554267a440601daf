/*
 * Draws every 2D overlay for one frame inside a single SpriteBatch pass: the in-level HUD, the
 * skippable script-scene slides, transition and loading screens, the story, objective, task and
 * level-end pages, the shop, the menu and the pause screens. DrawSpriteBatchAll opens the batch
 * and chooses what to draw from gameState, levelManager's state, threadFlag and flags kept in
 * SceneEnv. It then ends the batch, so the helpers it calls, including DrawWipeOutTextMessages and
 * DrawShoppingScreens, must run between its Begin and End. Several blocks can match in the same
 * frame, and later draws land on top of earlier ones. Drawing also changes state: the script-scene
 * counter, two spinner angles and the shop's position cursors all advance on each call, so their
 * timings are counted in calls to this method.
 */
#region Using Statements
using GalnoRix;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using YEngine;

#endregion

namespace GalnoRix
{
    public partial class TemplateGame : Game
    {
        /// <summary>
        /// Runs one Begin/End pair around every overlay. The order of the blocks below is the
        /// stacking order on screen, because the batch is deferred.
        /// </summary>
        private void DrawSpriteBatchAll()
        {
            // Deferred mode draws sprites in call order. The layerDepth arguments of 0 and 1
            // passed below therefore have no effect on stacking. The helpers called here must not
            // begin another batch, because SpriteBatch does not allow a second Begin before End.
            Engine.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);


            // The HUD and script scenes appear only while the game is running and a level state is
            // set. When the state is NotSet, the menu is drawn further down.
            if (gameState == GamePlayState.Run && levelManager.levelManagerState != LevelManagerState.NotSet)
            {
                // Until the level's script scene is marked done, slides and a SKIP prompt replace
                // the HUD.
                if (SceneEnv.LevelScriptSceneDone)
                {
                    // The Adventure theme gets the full HUD of diamonds, gun, magazines, messages
                    // and health. Every other theme gets only the WipeOut prompts and icons.
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        

                        // The origin is Vector2.Zero, so each SceneEnv vector is the icon's
                        // top-left corner. The icon is drawn at three quarters of the texture
                        // size.
                        Engine.SpriteBatch.Draw(SceneEnv.DiamondTex, SceneEnv.diamTexVec, null, Color.White, 0, Vector2.Zero, 0.75F, SpriteEffects.None, 1);
                        
                        Engine.SpriteBatch.DrawString(screenFont, SceneEnv.NoOfDiamondsCollected.ToString(), SceneEnv.diamCollVec, Color.White);
                        
                        Engine.SpriteBatch.Draw(SceneEnv.HudGunTex, SceneEnv.gunTexVec, null, Color.White, 0, Vector2.Zero, 0.75F, SpriteEffects.None, 1);
                        // The denominator is always the literal 6. For example, 4 shots fired
                        // shows as "4/6".
                        Engine.SpriteBatch.DrawString(screenFont, SceneEnv.NoOfBulletsFired+"/6", SceneEnv.gunAmmoVec, Color.White);

                        Engine.SpriteBatch.Draw(SceneEnv.MagazineTex, SceneEnv.magTexVec, null, Color.White, 0, Vector2.Zero, 0.75F, SpriteEffects.None, 1);
                        Engine.SpriteBatch.DrawString(screenFont, player.pistol.totalmags.ToString(), SceneEnv.magAmmoVec, Color.White);

                        // These three helpers draw into this same batch after the icons, so their
                        // output sits on top of the HUD.
                        DrawLevelTaskMessage();
                        DrawTestVariables();
                        DrawLabarynthEndTexts();

                        // Health is drawn last in the HUD, so it overlaps any HUD element beneath
                        // it.
                        player.DrawHealth();
                        
                    }
                    
                    else
                    {
                        // No HUD icons or counters are drawn for non-Adventure themes, only the
                        // prompts handled in DrawWipeOutTextMessages.
                        DrawWipeOutTextMessages();
                    }
                    
                    
                }
                else
                {
                    // The counter advances once per call, before the checks, and the thresholds
                    // are cumulative. Slide 1 shows on counts 1 to 101, and its flag is set at
                    // 101. Slide 2 shows on counts 102 to 201. Slide 3 shows on counts 202 to 301.
                    SceneEnv.ScriptSceneMsgCounter++;
                    // Only the first slide whose flag is still unset is drawn, so the three slides
                    // play strictly in sequence.
                    if (!SceneEnv.IsFirstSMDone)
                    {
                        Engine.SpriteBatch.Draw(SceneEnv.ScriptScene1Tex, SceneEnv.ScriptScene1Rect, Color.White);
                        if (SceneEnv.ScriptSceneMsgCounter > 100)
                        {
                            SceneEnv.IsFirstSMDone = true;
                            // The timer flag is cleared each time a slide finishes, in the same
                            // step that marks the slide done.
                            SceneEnv.scriptMessageCT.timeFlagStart = false;
                        }
                    }
                    else if (!SceneEnv.IsSecondSMDone)
                    {
                        Engine.SpriteBatch.Draw(SceneEnv.ScriptScene2Tex, SceneEnv.ScriptScene1Rect, Color.White);
                        if (SceneEnv.ScriptSceneMsgCounter > 200)
                        {
                            SceneEnv.IsSecondSMDone = true;
                            SceneEnv.scriptMessageCT.timeFlagStart = false;
                        }
                    }
                    else if (!SceneEnv.IsThirdSMDone)
                    {
                        // Once all three flags are set, none of these branches draws anything.
                        // Only the SKIP prompt below remains until LevelScriptSceneDone becomes
                        // true.
                        Engine.SpriteBatch.Draw(SceneEnv.ScriptScene3Tex, SceneEnv.ScriptScene1Rect, Color.White);
                        if (SceneEnv.ScriptSceneMsgCounter > 300)
                        {
                            SceneEnv.IsThirdSMDone = true;
                            SceneEnv.scriptMessageCT.timeFlagStart = false;
                        }
                    }
                    // The SKIP button is a 40x40 icon 200 px right of the screen centre, with its
                    // label 55 px right of the icon's left edge, leaving a 15 px gap. On a
                    // 1280x720 viewport the icon sits at (840, 595) and the text at (895, 595).
                    rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 200;
                    rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                    rect.Width = 40;
                    rect.Height = 40;
                    Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                    pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 255;
                    pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                    Engine.SpriteBatch.DrawString(menuFont, "SKIP", pos, Color.White);
                
                }
                
            }

            // The ScriptSceneTransition and StartTransition blocks are identical and share
            // transitionSpinnerAngle, so the spinner keeps its angle when one state follows the other.
            if (gameState == GamePlayState.ScriptSceneTransition)
            {
                // The background, message and spinner are drawn only while isDrawTrasitionTexture
                // is set. If it is not set, this state adds nothing to the frame.
                if (isDrawTrasitionTexture == true)
                {
                    Engine.SpriteBatch.Draw(gameBackground, rectangle, Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, threadMessage, loadingTextPos, Color.White);
                        // The rotation is transitionSpinnerAngle * 0.01 radians, so +5 per frame turns the
                        // spinner 0.05 rad per frame, about 2.9 degrees. The origin (128,128)
                        // makes it spin about the centre of a 256x256 texture. At 0.3 scale it
                        // shows about 77 px wide.
                        Engine.SpriteBatch.Draw(loadingTex, new Vector2(725, 340), null, Color.WhiteSmoke, transitionSpinnerAngle * 0.01f, new Vector2(128, 128), 0.3F, SpriteEffects.None, 0);
                        transitionSpinnerAngle += 5;
                }

                
            }

            if (gameState == GamePlayState.StartTransition)
            {
                if (isDrawTrasitionTexture == true)
                {
                    Engine.SpriteBatch.Draw(gameBackground, rectangle, Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, threadMessage, loadingTextPos, Color.White);
                    Engine.SpriteBatch.Draw(loadingTex, new Vector2(725, 340), null, Color.WhiteSmoke, transitionSpinnerAngle * 0.01f, new Vector2(128, 128), 0.3F, SpriteEffects.None, 0);
                    transitionSpinnerAngle += 5;
                }
            }

            // The end transition draws no spinner or message, only the tinted grey texture.
            if (gameState == GamePlayState.EndTransition)
            {
                if (isDrawTrasitionTexture == true)
                {
                    // Draws the part of greyTransitionTexture given by rectangle, tinted with bgcolor
                    // at the top-left. Fading is done by changing bgcolor's alpha elsewhere, not
                    // here.
                    Engine.SpriteBatch.Draw(greyTransitionTexture, Vector2.Zero, rectangle, bgcolor, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    Engine.SpriteBatch.DrawString(menuFont, "", Vector2.Zero, Color.Black);
                }
            }

            // The intro page reuses the shared rect and pos fields for its CONTINUE button. Each
            // block sets all four rect fields before drawing, so values left by an earlier block
            // do not carry over.
            if (gameState == GamePlayState.IntroScreen)
            {
                Engine.SpriteBatch.Draw(introScreenTex, SceneEnv.fullScreenRect, Color.White);
                rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                rect.Width = 40;
                rect.Height = 40;
                Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);
                // The story is eight fixed lines at x = 260, starting at y = 180 and stepping down
                // 40 px per line to y = 460.
                Engine.SpriteBatch.DrawString(menuFont, "The Serene City lost its peace when the zombies attacked. Last", new Vector2(260, 180), Color.White);
                Engine.SpriteBatch.DrawString(menuFont, "rescue operation went awry when police  became now zombies.", new Vector2(260, 220), Color.White);
                Engine.SpriteBatch.DrawString(menuFont, "City now has few survivors and loomed with darkness. As the", new Vector2(260, 260), Color.White);
                Engine.SpriteBatch.DrawString(menuFont, "captain of the Operation Z, your job is to help the civilians and", new Vector2(260, 300), Color.White);
                Engine.SpriteBatch.DrawString(menuFont, "rescue thier houses back to normalcy.  Lure the zombies out of", new Vector2(260, 340), Color.White);
                Engine.SpriteBatch.DrawString(menuFont, "the houses and snowmans, exhume the zombie bodies in this", new Vector2(260, 380), Color.White);
                Engine.SpriteBatch.DrawString(menuFont, "unique mission. Kill all the zombies and bring the lights back to", new Vector2(260, 420), Color.White);
                Engine.SpriteBatch.DrawString(menuFont, "this darkened city.", new Vector2(260, 460), Color.White);
                
            }

            // The objective and task screens share the Objscreen background. The task screen adds
            // a level heading.
            if (gameState == GamePlayState.ObjectiveScreen)
            {
                Engine.SpriteBatch.Draw(Objscreen, SceneEnv.fullScreenRect, Color.White);
                rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                rect.Width = 40;
                rect.Height = 40;
                Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);
            }

            if (gameState == GamePlayState.TaskScreen)
            {
                Engine.SpriteBatch.Draw(Objscreen, SceneEnv.fullScreenRect, Color.White);
                // No space is inserted after "Level". For example, level 2 renders as "Level2
                // Objectives  ".
                Engine.SpriteBatch.DrawString(menuFont, "Level" + SceneEnv.currentLevel + "  Objectives  ", new Vector2(380, 200), Color.Salmon);
                rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                rect.Width = 40;
                rect.Height = 40;
                Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);
                    
            }
            // Both helpers check gameState themselves, so they are called on every frame and draw
            // only in their own states.
            DrawLoadingMapsScreen();
            DrawShoppingScreens();

            // The level-end screen stretches its image over screenRectangle, whereas the intro and
            // objective pages use SceneEnv.fullScreenRect.
            if (gameState == GamePlayState.LevelEndScreen)
            {
                Engine.SpriteBatch.Draw(Levelendscreen, screenRectangle, Color.White);
                rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                rect.Width = 40;
                rect.Height = 40;
                Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);

                #region Level TaskMessages
                // The case number picks the font and x position, and y is always 300. Case 0 uses
                // taskMessageFont at x = 180. Cases 1 to 4 use bigFont at x = 330, 280, 300 and
                // 340. Any other value falls through to the same layout as case 1. A null text
                // draws nothing in every case.
                if (levelEndScreenTextCaseNumber == 0)
                {
                    if (levelEndScreenText != null)
                    {
                        Engine.SpriteBatch.DrawString(taskMessageFont, levelEndScreenText, new Vector2(180, 300), Color.White);
                    }
                }
                else if (levelEndScreenTextCaseNumber == 1)
                {
                    if (levelEndScreenText != null)
                    {
                        Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(330, 300), Color.White);
                    }
                }
                else if (levelEndScreenTextCaseNumber == 2)
                {
                    if (levelEndScreenText != null)
                    {
                        Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(280, 300), Color.White);
                    }
                }
                else if (levelEndScreenTextCaseNumber == 3)
                {
                    if (levelEndScreenText != null)
                    {
                        Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(300, 300), Color.White);
                    }
                }
                else if (levelEndScreenTextCaseNumber == 4)
                {
                    if (levelEndScreenText != null)
                    {
                        Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(340, 300), Color.White);
                    }
                }
                else
                {
                    if (levelEndScreenText != null)
                    {
                        Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(330, 300), Color.White);
                    }
                }
                #endregion
            }

            if (gameState == GamePlayState.FlashScreen)
            {
            }

            // The loading overlay draws whenever threadFlag is set, on top of whatever state drew
            // earlier. Its spinner uses SceneEnv.rotationLoadValue rather than transitionSpinnerAngle, so
            // the two spinners turn independently.
            if (threadFlag)
            {
                // The loading background covers the full rectangle, hiding whatever the states
                // above drew this frame. Only the menu, pause and exit dialog drawn afterwards can
                // appear over it.
                Engine.SpriteBatch.Draw(gameBackground, rectangle, Color.White);
                Engine.SpriteBatch.DrawString(menuFont, threadMessage, loadingTextPos, Color.White);
                Engine.SpriteBatch.Draw(loadingTex, new Vector2(725, 340), null, Color.WhiteSmoke,SceneEnv.rotationLoadValue*0.01f,new Vector2(128,128),0.3F,SpriteEffects.None, 0);
                    SceneEnv.rotationLoadValue += 5;
                
                
            }
            // The menu is drawn only when no loading overlay is active and the level manager has
            // no state set.
            if ((threadFlag == false) && levelManager.levelManagerState == LevelManagerState.NotSet)
                {
                    DrawMenuSystem();
                }

            // While paused, a single flag chooses between the controls page and the pause page, so
            // the two are never drawn together.
            if ((threadFlag == false) && gameState == GamePlayState.PauseScreen)
            {
                if (IsControlScreenToBeDrawn == true)
                {
                    DrawControlScreen();

                }
                else
                {
                    DrawPauseScreen();
                }
            }
            // The flag is read from the LevelManager type, but Draw is called on the levelManager
            // instance. Because it comes last before End, the exit dialog appears above every
            // other overlay.
            if (LevelManager.confirmExit == true)
            {
                levelManager.Draw();
            }
            // End submits all queued sprites. Any draw added after this line would need a new
            // Begin.
            Engine.SpriteBatch.End();
            
        }

        /// <summary>
        /// Draws the WipeOut-theme controls: a Jump prompt and three icons whose textures switch
        /// between locked and unlocked versions based on SceneEnv unlock flags. It uses
        /// Engine.SpriteBatch without calling Begin, so it must run inside an open batch.
        /// </summary>
        public void DrawWipeOutTextMessages()
        {
            if (SceneEnv.QueenCarnivalInvitationUnlocked)
            {
                // The Jump prompt shows only after the invitation is unlocked, and it is hidden
                // while the hero is mid-jump.
                if (!SceneEnv.IsHeroJumping)
                {
                    Engine.SpriteBatch.Draw(buttonTexture_A, aRectPos, Color.White);
                    Engine.SpriteBatch.DrawString(screenFont, "Jump", aTexPos, Color.White);
                }
            }

            // Each of the three icons keeps the same rectangle in both states. Only the texture
            // changes, so unlocking swaps the artwork in place.
            if (SceneEnv.QueenCarnivalUnlocked)
            {
                Engine.SpriteBatch.Draw(SceneEnv.xZombieDanceTex, SceneEnv.xZombieDanceRect, Color.White);
            }
            else
            {
                Engine.SpriteBatch.Draw(SceneEnv.xZombieDanceTexLocked, SceneEnv.xZombieDanceRect, Color.White);
            }

            if (SceneEnv.QueenCarnivalRemoveVielUnlocked)
            {
                Engine.SpriteBatch.Draw(SceneEnv.yRemoveVeilTex, SceneEnv.yRemoveVeilRect, Color.White);
            }
            else
            {
                Engine.SpriteBatch.Draw(SceneEnv.yRemoveVeilTexLocked, SceneEnv.yRemoveVeilRect, Color.White);
            }

            // The invitation flag controls both the Jump prompt above and this icon, so the two
            // appear together.
            if (SceneEnv.QueenCarnivalInvitationUnlocked)
            {
                Engine.SpriteBatch.Draw(SceneEnv.bInvitePrincessTex, SceneEnv.bInvitePrincessRect, Color.White);
            }
            else
            {
                Engine.SpriteBatch.Draw(SceneEnv.bInvitePrincessTexLocked, SceneEnv.bInvitePrincessRect, Color.White);
            }
        }

        
        /// <summary>
        /// Draws the shop only when gameState is Shoppingscreen. It relies on the caller's open
        /// batch and on tabPos and armTabPos starting at their reset values from the end of the
        /// previous call.
        /// </summary>
        public void DrawShoppingScreens()
        {
            if (gameState == GamePlayState.Shoppingscreen)
            {
                Engine.SpriteBatch.Draw(gameBackground, screenRectangle, Color.White);
                Engine.SpriteBatch.Draw(gameBackground, screenRectangle, Color.White);

                // The money line concatenates Player.MoneyLeft directly after "$ ", using that
                // value's default string form.
                Engine.SpriteBatch.DrawString(menuFont, "Money Left: $ " + Player.MoneyLeft, new Vector2(200, 50), Color.White);

                // The DONE button uses the X icon, placed 245 px right of centre with its label 55
                // px further right. The A buttons below sit at the centre, so the two prompts do
                // not overlap.
                rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 245;
                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                rect.Width = 40;
                rect.Height = 40;
                Engine.SpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 300;
                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                Engine.SpriteBatch.DrawString(menuFont, "DONE", pos, Color.White);

                // The first pass draws every unselected item's tab in dark grey at tabPos, plus
                // every item's arm icon at that item's own position. With an empty list neither
                // loop draws anything, but the cursors below are still reset.
                for (int i = 0; i < Player.lstMachineItem.Count; i++)
                {
                    if (Player.lstMachineItem[i].isSelected != true)
                    {
                        Engine.SpriteBatch.Draw(Player.lstMachineItem[i].tabTexture, tabPos, null, Color.DarkGray);
                        Engine.SpriteBatch.Draw(Player.lstMachineItem[i].armtab, Player.lstMachineItem[i].pos, null, Color.White);
                    }

                    else 
                        Engine.SpriteBatch.Draw(Player.lstMachineItem[i].armtab, Player.lstMachineItem[i].pos, null, Color.White);
                }

                // The second pass runs after the first so that the selected item's white tab, icon
                // and details are drawn over the grey tabs. It also advances armTabPos once per
                // index.
                for (int i = 0; i < Player.lstMachineItem.Count; i++)
                {
                    if (Player.lstMachineItem[i].isSelected == true)
                    {
                        Engine.SpriteBatch.Draw(Player.lstMachineItem[i].tabTexture, tabPos, null, Color.White);
                        // armTabPos moves 160 px per loop index, not per selected item. Item i
                        // therefore draws at x = 222 + 160*i, for example x = 542 for i = 2.
                        Engine.SpriteBatch.Draw(Player.lstMachineItem[i].armtab, armTabPos, null, Color.White);
                        // The selected item's large picture always goes to (250, 300), whatever
                        // its index.
                        Engine.SpriteBatch.Draw(Player.lstMachineItem[i].texture, new Vector2(250, 300), null, Color.White);
                        // The details and buy button depend on the list index. Indices 0, 1 and 4
                        // show a cost and a stock count with its stated maximum. Index 2 shows
                        // ammo price and bullets left. Index 3 depends on IsBought. Indices above
                        // 4 get the tab, icon and picture but no text or button.
                        if (i == 0)
                        {
                            Engine.SpriteBatch.DrawString(menuFont, "Battery Cost: " + Player.lstMachineItem[0].GunPrice, new Vector2(730, 240), Color.White);
                            Engine.SpriteBatch.DrawString(menuFont, "No Of Batteries: " + SceneEnv.NoOfBatteriesPresent + "(Max = 10)", new Vector2(450, 475), Color.White);
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                        }

                        else if (i == 1)
                        {
                            Engine.SpriteBatch.DrawString(menuFont, "FireBomb Cost: " + Player.lstMachineItem[1].GunPrice, new Vector2(730, 240), Color.White);
                            Engine.SpriteBatch.DrawString(menuFont, "No Of Firebombs: " + SceneEnv.NoGrenadesLeft + "(Max = 10)", new Vector2(450, 475), Color.White);
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                        }

                        else if (i == 2)
                        {

                            Engine.SpriteBatch.DrawString(menuFont, "Ammo: " + Player.lstMachineItem[2].AmmunoPrice, new Vector2(750, 270), Color.White);
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                            Engine.SpriteBatch.DrawString(menuFont, "Ammo Left: " + Player.lstMachineItem[2].totalbullets, new Vector2(750, 475), Color.White);
                        }
                        else if (i == 3)
                        {
                            // Before item 3 is bought, its gun price and a BUY label appear. After
                            // it is bought, the ammo price, a BUY AMMO label and the remaining
                            // bullets are shown instead.
                            if (Player.lstMachineItem[3].IsBought == false)
                            {
                                Engine.SpriteBatch.DrawString(menuFont, "Price: " + Player.lstMachineItem[3].GunPrice, new Vector2(750, 270), Color.White);
                                rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                rect.Width = 40;
                                rect.Height = 40;
                                Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                Engine.SpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);

                            }
                            else
                            {
                                Engine.SpriteBatch.DrawString(menuFont, "Ammo: " + Player.lstMachineItem[3].AmmunoPrice, new Vector2(750, 270), Color.White);
                                rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                rect.Width = 40;
                                rect.Height = 40;
                                Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                Engine.SpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                                Engine.SpriteBatch.DrawString(menuFont, "Ammo Left: " + Player.lstMachineItem[3].totalbullets, new Vector2(750, 475), Color.White);
                            }
                        }

                        else if (i == 4)
                        {
                            Engine.SpriteBatch.DrawString(menuFont, "Light Cost: " + Player.lstMachineItem[4].GunPrice, new Vector2(730, 240), Color.White);
                            // The lights count comes from SceneEnv.totalLightsPresentInternal. The
                            // "(Max = 25)" text is a fixed label and is not computed here.
                            Engine.SpriteBatch.DrawString(menuFont, "Lights : " + SceneEnv.totalLightsPresentInternal + "(Max = 25)", new Vector2(450, 475), Color.White);
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "BUY LIGHT", pos, Color.White);
                        }
                    }
                    // armTabPos is advanced on every loop pass, selected or not, so the selected
                    // item's icon lines up with its slot.
                    tabPos.X += 0;
                    armTabPos.X += 160;
                }

                // tabPos and armTabPos are fields changed during the loop. They are reset here so the
                // next frame starts again from (0,0) and (222,182). Without the reset the icons
                // would drift right every frame.
                tabPos.X = 0;
                tabPos.Y = 0;
                armTabPos.X = 222;
                armTabPos.Y = 182;
            }

        }
    }
}
