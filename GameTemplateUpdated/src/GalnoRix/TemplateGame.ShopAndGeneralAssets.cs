/*
 * Runs the between-level weapon shop and loads the assets shared across levels. Shopping is polled
 * once per frame while the shop is active. Left and right input move a wrapping index through
 * Player.lstMachineItem and keep its entry flagged as selected. A buys whatever sits at that
 * index: consumable counters for slots 0, 1 and 4, and a one-time unlock followed by ammunition
 * boxes for slots 2 and 3. Each successful purchase deducts from Player.MoneyLeft and copies the
 * remainder into SceneEnv.Score. LoadGeneralAssets runs the specialised loaders first, then fills
 * SceneEnv and this class's texture fields, builds the health-bar textures and rectangles, and
 * hides the pistol prop.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Rendering;
using System;
using SynapseGaming.LightingSystem.Core;
using GameTemplateUpdated;
using YEngine;

namespace GalnoRix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Requires Player.lstMachineItem to be non-empty and Player.selectedGunItem to be a valid
        /// index into it, because both branches index the list before changing anything. A
        /// purchase's meaning is fixed by list position, so reordering the list changes what each
        /// slot sells; selecting an index above 4 makes A do nothing.
        /// </summary>
        void Shopping()
        {
            // Forward cycling takes R, D-pad right or the left stick pushed right. Because the
            // left branch is an else-if, right wins when both directions register in the same
            // frame, so the index moves at most one step per call.
            if (Engine.KeyBoardDevice.WasKeyPressed(Keys.R) || Engine.GamePadDevice.WasButtonPressed(Buttons.DPadRight) || Engine.GamePadDevice.WasButtonPressed(Buttons.LeftThumbstickRight))
            {
                // The old entry is cleared before the index moves, so only one entry carries
                // isSelected, provided only one did before.
                Player.lstMachineItem[Player.selectedGunItem].isSelected = false;
                Player.selectedGunItem++;
                // Wraps past the end: with 5 items, index 4 becomes 5 and then resets to 0.
                if (Player.selectedGunItem == Player.lstMachineItem.Count)
                {
                    Player.selectedGunItem = 0;
                }
                Player.lstMachineItem[Player.selectedGunItem].isSelected=true;
            }
            else if (Engine.KeyBoardDevice.WasKeyPressed(Keys.L) || Engine.GamePadDevice.WasButtonPressed(Buttons.DPadLeft) || Engine.GamePadDevice.WasButtonPressed(Buttons.LeftThumbstickLeft))
            {
                Player.lstMachineItem[Player.selectedGunItem].isSelected = false;
                Player.selectedGunItem--;
                // Wraps before the start: with 5 items, index 0 becomes -1 and then becomes 4.
                if (Player.selectedGunItem == -1)
                {
                    Player.selectedGunItem = Player.lstMachineItem.Count-1;
                }
                Player.lstMachineItem[Player.selectedGunItem].isSelected=true;
            }
            // A on the keyboard or the gamepad buys once per press.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.A) || Engine.KeyBoardDevice.WasKeyPressed(Keys.A))
            {
                // Each case checks a stock limit first, then affordability. Either failure only
                // plays the "some_change" sound and leaves money and counts untouched.
                switch (Player.selectedGunItem)
                {
                    case 0:
                        {
                            // Batteries stop at 10: with 9 present one more purchase succeeds, and
                            // every later press fails with the sound.
                            if (SceneEnv.NoOfBatteriesPresent < 10)
                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                {
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                    // The score is overwritten with the money left, so the two
                                    // values stay equal after every purchase.
                                    SceneEnv.Score = Player.MoneyLeft;
                                    SceneEnv.NoOfBatteriesPresent++;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else
                            {
                                Engine.GameSound.SoundName = "some_change";
                                Engine.GameSound.PlaySound();
                            }
                        }                                
                        break;
                    case 1:
                        {
                            // This check passes whenever the grenade count is zero or more, and
                            // each successful purchase adds exactly one grenade.
                            if (SceneEnv.NoGrenadesLeft >= 0)
                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                {
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                    SceneEnv.NoGrenadesLeft++;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else
                            {
                                Engine.GameSound.SoundName = "some_change";
                                Engine.GameSound.PlaySound();
                            }

                        }
                        break;
                    case 2:
                        {

                            // The first successful press buys the weapon itself at GunPrice.
                            // Setting IsBought routes every later press to the ammunition branch,
                            // so the weapon is added to lstAvailableWeapons only once.
                            if (!Player.lstMachineItem[Player.selectedGunItem].IsBought)
                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                {
                                    Player.lstMachineItem[Player.selectedGunItem].IsBought = true;
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                    Player.lstAvailableWeapons.Add(Player.lstMachineItem[Player.selectedGunItem]);
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else
                            {
                                // Ammunition is charged at AmmunoPrice rather than GunPrice. Each
                                // box adds noOfRoundsPerBox rounds: with 30 bullets and 12 rounds
                                // per box, the total becomes 42.
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].AmmunoPrice)
                                {
                                    Player.lstMachineItem[Player.selectedGunItem].totalbullets = Player.lstMachineItem[Player.selectedGunItem].totalbullets + Player.lstMachineItem[Player.selectedGunItem].noOfRoundsPerBox;
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].AmmunoPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                            }

                        }
                        break;
                    // Slot 3 follows the same buy-once-then-ammunition logic as slot 2 and uses
                    // its own entry's prices.
                    case 3:
                        {
                            if (!Player.lstMachineItem[Player.selectedGunItem].IsBought)
                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                {
                                    Player.lstMachineItem[Player.selectedGunItem].IsBought = true;
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                    Player.lstAvailableWeapons.Add(Player.lstMachineItem[Player.selectedGunItem]);
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else
                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].AmmunoPrice)
                                {
                                    Player.lstMachineItem[Player.selectedGunItem].totalbullets = Player.lstMachineItem[Player.selectedGunItem].totalbullets + Player.lstMachineItem[Player.selectedGunItem].noOfRoundsPerBox;
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].AmmunoPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                        }
                        break;
                    case 4:
                        {

                            // Street lights are capped through totalLightsPresentInternal, which
                            // is raised together with NoOfStreetLightsPurchased. With 24 lights
                            // counted, one more purchase brings the total to 25, and further
                            // presses fail.
                            if (SceneEnv.totalLightsPresentInternal < 25)
                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                {
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                    SceneEnv.NoOfStreetLightsPurchased++;
                                    SceneEnv.totalLightsPresentInternal++;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else
                            {
                                Engine.GameSound.SoundName = "some_change";
                                Engine.GameSound.PlaySound();
                            }
                        }
                        break;
                }                
            }
            // The gamepad exits on a fresh X press, while the keyboard exits whenever X is held
            // down. Either one moves gameState to the level end screen in the frame it is seen.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.X)|| Engine.KeyBoardDevice.IsKeyDown(Keys.X))
            {
                gameState = GamePlayState.LevelEndScreen;
            }
        }
        
        /// <summary>
        /// Needs Engine.Content ready and player.pistol set before it ends, because the last lines
        /// dereference that prop. The helper loaders run before the direct texture loads.
        /// </summary>
        public void LoadGeneralAssets()
        {            
            LoadVariousWeapons();
            LoadInitialAssets();
            LoadGrenadeBox(); 
            LoadVariousParticleSystems();
            LoadVariousPropWeapons();
            LoadBloodPlanes();                  
            
            // Each texture is loaded from a content path under Content. If an asset is missing,
            // ContentManager.Load throws and the rest of the method does not run.
            SceneEnv.healthBorderTex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/player_health_tex");
            SceneEnv.ScriptScene1Tex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/text_1");
            SceneEnv.ScriptScene2Tex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/text_2");
            SceneEnv.ScriptScene3Tex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/text_3");
            SceneEnv.HudGunTex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/pistol");
            SceneEnv.MagazineTex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/magazine_1");
            SceneEnv.DiamondTex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/diamond_1");
            SceneEnv.CheckPointMsgTex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/lostCvlMessage");
            SceneEnv.LevelTaskMsgTex1 = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/errand_1");
            SceneEnv.LevelTaskMsgTex2 = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/errand_2");
            SceneEnv.LevelTaskMsgTex3 = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/errand_3");
            SceneEnv.congratulationsTex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/text5_1");
            SceneEnv.unlockedMsgTex1 = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/text6_1");
            SceneEnv.unlockedMsgTex2 = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/text7_1");
            SceneEnv.unlockedMsgTex3 = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/text8_1");
            // The three option prompts each come as a pair: a normal texture and a locked variant.
            SceneEnv.bInvitePrincessTex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/b_invite_princess");
            SceneEnv.bInvitePrincessTexLocked = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/b_invite_princess_lock");
            SceneEnv.yRemoveVeilTex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/y_remove_veil");
            SceneEnv.yRemoveVeilTexLocked = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/y_remove_veil_lock");
            SceneEnv.xZombieDanceTex = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/x_zombie_dance");
            SceneEnv.xZombieDanceTexLocked = Engine.Content.Load<Texture2D>("Content/Textures/NewTex/x_zombie_dance_lock");


            // Levelendscreen and introScreenTex name the same asset, so the ContentManager's cache
            // hands both fields the same loaded texture.
            Levelendscreen = Engine.Content.Load<Texture2D>("Content/Textures/Menu/MenuScreens/plain_screen");            
            introScreenTex = Engine.Content.Load<Texture2D>("Content/Textures/Menu/MenuScreens/plain_screen");            
            buttonTexture_X = Engine.Content.Load<Texture2D>("Content/Buttons/X");          

            // Each bar gets a green texture and a white one from Util.DrawRectangle, and each has
            // its own rectangle.
            SceneEnv.healthTex = Util.DrawRectangle(Color.Green);           
            SceneEnv.healthBak = Util.DrawRectangle(Color.White);
            // The chained assignment copies one Rectangle value into both fields, so they start as
            // the same 20 by 80 area at (1030, 90). Rectangle is a struct, so resizing healthRect
            // later leaves healthBakRect unchanged.
            SceneEnv.healthRect = SceneEnv.healthBakRect= new Rectangle(1030, 90, 20, 80);
            SceneEnv.houseRect = new Rectangle(980, 190, 50, 80);
            SceneEnv.houseHealthTex = Util.DrawRectangle(Color.Green);
            SceneEnv.houseHealthBak = Util.DrawRectangle(Color.White);
            // Same layout as the player bar, placed 100 pixels lower at (1030, 190). Both
            // rectangles again receive independent copies.
            SceneEnv.houseHealthRect = SceneEnv.houseHealthBakRect = new Rectangle(1030, 190, 20, 80);
            SceneEnv.torchHealthTex = Util.DrawRectangle(Color.Green);
            SceneEnv.torchHealthBak = Util.DrawRectangle(Color.White);
            // The torch bar uses the same 20 by 80 size but sits on the left at (200, 190). Like
            // the others, its two rectangles are independent copies.
            SceneEnv.torchHealthRect = SceneEnv.torchHealthBakRect = new Rectangle(200, 190, 20, 80);
            SceneEnv.torchRect = new Rectangle(140, 190, 50, 80);
            // The player's pistol becomes the avatar prop, and its scene object is then hidden by
            // setting Visibility to None.
            SceneEnv.avatarProp = player.pistol;
            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.None;
           
        }
    }
}
