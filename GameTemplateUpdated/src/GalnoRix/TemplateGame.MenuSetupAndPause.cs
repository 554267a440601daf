/*
 * Draws the menu and loading screens, builds the engine services, level manager and menu screens,
 * and runs the pause and controller logic for the partial TemplateGame class. LoadEngine,
 * LoadLevelManager and LoadMenu run in that order: LoadEngine sets up the input devices and fonts,
 * LoadLevelManager creates levelManager, and LoadMenu then attaches menus to it. The Draw methods
 * reuse the shared rect and pos fields and draw through YEngine.Engine.SpriteBatch.
 * CheckPauseConditions, CheckControllerConnected, BeginPause and EndPause work together on
 * Engine.IsPaused and the pausedForConnectionLost and pausedForGuide flags. SelectGamePadDevice
 * decides which of four prebuilt gamepad devices Engine.GamePadDevice points at, once per lock.
 */
#region using statements


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using YEngine;

#endregion

namespace GalnoRix
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class TemplateGame : Microsoft.Xna.Framework.Game
	{
        #region DrwaANDBs
        /// <summary>
        /// Draws the A button icon with "SELECT" and the B button icon with "BACK" along the bottom
        /// of the screen. The shared rect and pos fields are overwritten before each draw, so every
        /// draw must first set all of its own coordinates.
        /// </summary>
        private void DrawANDBTextures()
        {
            // Anchored to the viewport, so the row follows any resolution; on a 1280x720 viewport
            // the A icon's box starts at x 585, y 595 and is 40 by 40.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 55;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            YEngine.Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);

            // The label starts 50 pixels right of the A icon's left edge (640 - 5 = 635 on a
            // 1280-wide viewport), just past the 40-pixel icon.
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 5;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            YEngine.Engine.SpriteBatch.DrawString(menuFont, "SELECT", pos, Color.White);

            // The B icon sits 260 pixels right of the A icon (845 on a 1280-wide viewport), on the
            // same baseline of height minus 125.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            YEngine.Engine.SpriteBatch.Draw(buttonTexture_B, rect, Color.White);

            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            YEngine.Engine.SpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);
        }

        /// <summary>
        /// Draws the how-to-play screen: the background of the menu screen at index scrNumber, the
        /// story text, and the B/BACK prompt.
        /// </summary>
        void DrawHowToPlayScreen(int scrNumber)
        {
            // scrNumber must be a valid index into MenuScreenList; LoadMenu adds screens 0 to 5.
            YEngine.Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[scrNumber].backgroundImage, screenRectangle, Color.White);
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "You are a sailor who got drifted to a remote",        HTPVec1, Color.White);
            // The first line has its own position HTPVec1; every later line sits at HTPbaseVec
            // plus a whole multiple of HTPoffset, so changing HTPoffset respaces the whole block.
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "island in the Pacific.  The island is being ruled by the last",       HTPbaseVec, Color.White);
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "Zalvetia Pricess who hates men. She killed all the locally", HTPbaseVec + HTPoffset*1, Color.White);
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "inhabited men and turned women into zombie army.", HTPbaseVec + HTPoffset*2, Color.White);
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "", HTPbaseVec + HTPoffset*3, Color.White);
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "", HTPbaseVec + HTPoffset*4, Color.White);
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "You are pushed to run errands for her, while she lures you", HTPbaseVec + HTPoffset*5, Color.White);
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "with the invitation to the carnival. Run errands for the", HTPbaseVec + HTPoffset*6, Color.White);
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "princess and unlock different items in the Carnival mode. Can", HTPbaseVec + HTPoffset*7, Color.White);
            YEngine.Engine.SpriteBatch.DrawString(howToPlayFont, "you survive her challenges?", HTPbaseVec + HTPoffset * 8, Color.White);


            // Same B/BACK placement as in DrawANDBTextures, without the A/SELECT half.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            YEngine.Engine.SpriteBatch.Draw(buttonTexture_B, rect, Color.White);

            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            YEngine.Engine.SpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);
        }

        /// <summary>
        /// Draws the creditsScreen texture full screen with the B/BACK prompt in the same place as
        /// the other screens.
        /// </summary>
        void DrawCreditsScreen(int scrNumber)
        {
            YEngine.Engine.SpriteBatch.Draw(creditsScreen ,screenRectangle, Color.White);

            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            YEngine.Engine.SpriteBatch.Draw(buttonTexture_B, rect, Color.White);

            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            YEngine.Engine.SpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);
        }
        /// <summary>
        /// Draws only the background image of the menu screen at index scrNumber, with no prompts.
        /// </summary>
        void DrawStartScreen(int scrNumber)
        {
            YEngine.Engine.SpriteBatch.Draw(MainMenuSystem.MenuScreenList[scrNumber].backgroundImage, screenRectangle, Color.White);
        }

        /// <summary>
        /// Draws the loading background, the threadMessage text and a spinning icon; each call
        /// advances the spinner, so it turns once per drawn frame.
        /// </summary>
        void DrawLoadingScreen()
        {
            YEngine.Engine.SpriteBatch.Draw(gameBackground, screenRectangle, Color.White);

            YEngine.Engine.SpriteBatch.DrawString(menuFont, threadMessage, new Vector2(500, 300), Color.Gold);

            // The rotation in radians is loadingSpinnerAngle times 0.01, and the sprite turns
            // about the origin (128, 128) at 0.3 scale; at 5 units per call that is 0.05 radians
            // per frame, about 126 frames per full turn.
            YEngine.Engine.SpriteBatch.Draw(loadingTex, new Vector2(725, 365), null, Color.WhiteSmoke, loadingSpinnerAngle * .01f, new Vector2(128, 128), .3f, SpriteEffects.None, 0);
            // The angle grows by 5 after each draw, so the spin speed depends on how often this
            // method runs.
            loadingSpinnerAngle += 5.0f;
        }
        #endregion

		#region Methods

        /// <summary>
        /// Builds a SceneObject from model, writes it back through the sceneObject reference so the
        /// caller's variable holds it, and submits it to sceneInterface's ObjectManager.
        /// </summary>
        void CreateSceneObject(Model model, ref Matrix world, ref SceneObject sceneObject)
        {
            // Any SceneObject the caller's variable held before is replaced, not changed.
            sceneObject = new SceneObject(model);
            sceneObject.UpdateType = UpdateType.Automatic;
            // World is set before Submit, so the object enters the manager at the given placement.
            sceneObject.World = world;
            sceneInterface.ObjectManager.Submit(sceneObject);
        }

        /// <summary>
        /// Sets up the engine, camera, input devices and fonts, and registers several of them as
        /// services so other code can fetch them by type.
        /// </summary>
        void LoadEngine()
        {
            // Runs before anything below that uses Engine.Services or Engine.Content.
            YEngine.Engine.SetupEngine(graphics);
            // Turning off every gesture means the touch panel reports no gestures to the game.
            TouchPanel.EnabledGestures = GestureType.None;

            camera = new Camera(new Vector3(0, 200, 0), new Vector3(0, 0, -0.5f));
            // Registered under its own type, so a lookup by typeof(Camera) returns this camera
            // instance.
            YEngine.Engine.Services.AddService(typeof(Camera), camera);

            keyboardDevice = new KeyboardDevice();
            YEngine.Engine.Services.AddService(typeof(KeyboardDevice), keyboardDevice);

            gamePadDevice = new GamepadDevice(PlayerIndex.One);
            YEngine.Engine.Services.AddService(typeof(GamepadDevice), gamePadDevice);

            // Engine.GamePadDevice is assigned again further down, so at the end of this method it
            // holds gamePadDevice1, not this device.
            YEngine.Engine.GamePadDevice = gamePadDevice;
            YEngine.Engine.KeyBoardDevice = keyboardDevice;

            // fonts
            menuFont = Engine.Content.Load<SpriteFont>("Content/Fonts/MenuFont");
            // Each font is kept in its own field for direct use; only menuFont, ScreenFont and
            // FPSFont also go through the FontManager.
            screenFont = Engine.Content.Load<SpriteFont>("Content/Fonts/ScreenFont");
            fpsFont = Engine.Content.Load<SpriteFont>("Content/Fonts/FPSFont");
            messageFont = Engine.Content.Load<SpriteFont>("Content/Fonts/MessageFont");
            taskMessageFont = Engine.Content.Load<SpriteFont>("Content/Fonts/TaskMessageFont");
            howToPlayFont = Engine.Content.Load<SpriteFont>("Content/Fonts/HowToPlay");
            bigFont = Engine.Content.Load<SpriteFont>("Content/Fonts/BigFont");

			// font Manager initialized with default menu font
            fntMgr = new FontManager(ref menuFont);
            // The manager gets menuFont as its default, then the two fonts added below under the
            // names "ScreenFont" and "FPSFont".
            YEngine.Engine.Services.AddService(typeof(FontManager), fntMgr);
            fntMgr.Add("ScreenFont", ref screenFont);
            fntMgr.Add("FPSFont", ref fpsFont);

			device = graphics.GraphicsDevice;

            // One device per player index; SelectGamePadDevice later points Engine.GamePadDevice
            // at whichever of these four matches the active controller.
            gamePadDevice1 = new GamepadDevice(PlayerIndex.One);
            YEngine.Engine.GamePadDevice = gamePadDevice1;

            gamePadDevice2 = new GamepadDevice(PlayerIndex.Two);
            gamePadDevice3 = new GamepadDevice(PlayerIndex.Three);
            gamePadDevice4 = new GamepadDevice(PlayerIndex.Four);
		}

        /// <summary>
        /// Creates levelManager, which LoadMenu needs, so it must run before LoadMenu.
        /// </summary>
        void LoadLevelManager()
        {
			levelManager = new LevelManager(this);

            // Seeds the shared "score" int at 0, so later code can read it before any points are
            // scored.
            GlobalVariablePool.Add<int>("score", 0);



            // Each level gets a name, a number and an origin, here Vector3.Zero, and must be
            // handed to AddLevel to be managed.
            level1 = new Level("level1", 1, Vector3.Zero); //Instantiate new levels here

            levelManager.AddLevel(level1);  //Add level here
            // Lets the level manager pause a running level.
            levelManager.isPauseingEnabled = true;

        }
        /// <summary>
        /// Builds the level manager's menu system, the main menu screens and their items, and the
        /// separate pause screen; it needs levelManager and every texture used here to be set up
        /// first.
        /// </summary>
        void LoadMenu()
        {
            // The menu system gets gameBackground by reference and its state is set to
            // Level_Pauseing right away.
            levelManager.AddMenuSystem(ref gameBackground);
            levelManager.MenuSystem.MenuState = MenuState.Level_Pauseing;

            #region Menu

            // Screens land in MenuScreenList in the order they are added, 0 to 5, and every index
            // used below depends on that order.
            MainMenuSystem = new MenuSysteme(gameBackground);
            MainMenuSystem.AddMenuScreen(gameStartScreen, 0, 0);      //StartScreen       
            MainMenuSystem.AddMenuScreen(mainMenuScreen, 1, 4);
            MainMenuSystem.AddMenuScreen(gameBackground, 2, 2);
            MainMenuSystem.AddMenuScreen(optionsScreen, 3, 0);
            MainMenuSystem.AddMenuScreen(howToPlayTex, 4, 0);
            MainMenuSystem.AddMenuScreen(hallOfFameTex, 5, 0);


            #region Main Menu Screen
            // The main menu's item targets 2, 3, 4 and 5 are the indexes at which the game-start,
            // options, how-to-play and hall-of-fame screens were added.
            MainMenuSystem.MenuScreenList[1].NoNextScreenPresent = false;

            //Play Item
            MainMenuSystem.MenuScreenList[1].AddMenuItem("Play", 2, 0);
            // lstMenuItems fills in add order, so each block of properties has to follow its own
            // AddMenuItem call with the matching index.
            MainMenuSystem.MenuScreenList[1].lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/play");		 // unselected
            MainMenuSystem.MenuScreenList[1].lstMenuItems[0].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");     // selected
            // The four main menu items share x 340 and are spaced 100 pixels apart vertically,
            // from 200 to 500.
            MainMenuSystem.MenuScreenList[1].lstMenuItems[0].position = new Vector2(340f, 200f);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[0].IsLocked = false;

            //Options Item
            MainMenuSystem.MenuScreenList[1].AddMenuItem("Options", 3, 0);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/options");
            MainMenuSystem.MenuScreenList[1].lstMenuItems[1].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            MainMenuSystem.MenuScreenList[1].lstMenuItems[1].position = new Vector2(340f, 300f);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[1].IsLocked = false;

            //HowToPlay Item
            MainMenuSystem.MenuScreenList[1].AddMenuItem("HowToPlay", 4, 0);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/how_to_play");
            MainMenuSystem.MenuScreenList[1].lstMenuItems[2].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            MainMenuSystem.MenuScreenList[1].lstMenuItems[2].position = new Vector2(340f, 400f);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[2].IsLocked = false;

            //Credits Item
            MainMenuSystem.MenuScreenList[1].AddMenuItem("Creidts", 5, 0);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[3].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/credits");
            MainMenuSystem.MenuScreenList[1].lstMenuItems[3].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            MainMenuSystem.MenuScreenList[1].lstMenuItems[3].position = new Vector2(340f, 500f);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[3].IsLocked = false;
            #endregion

            #region Game Start Screen
            // Screen 2 holds two items, both added with 100 and 1 as their numeric arguments.
            MainMenuSystem.MenuScreenList[2].NoNextScreenPresent = false;
           
            //Normal Item
            MainMenuSystem.MenuScreenList[2].AddMenuItem("Normal", 100, 1);
            MainMenuSystem.MenuScreenList[2].lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/Run_Errands");
            MainMenuSystem.MenuScreenList[2].lstMenuItems[0].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            MainMenuSystem.MenuScreenList[2].lstMenuItems[0].position = new Vector2(340f, 250f);
            MainMenuSystem.MenuScreenList[2].lstMenuItems[0].IsLocked = false;

            //Expert Item
            MainMenuSystem.MenuScreenList[2].AddMenuItem("Expert", 100, 1);
            MainMenuSystem.MenuScreenList[2].lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/carnival");
            MainMenuSystem.MenuScreenList[2].lstMenuItems[1].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            // This item gets extra textures for a locked state, but IsLocked is set to false
            // below, so it starts unlocked.
            MainMenuSystem.MenuScreenList[2].lstMenuItems[1].ItemTexureLocked = Content.Load<Texture2D>("Textures/Menu/Buttons/carnival_lock");
            MainMenuSystem.MenuScreenList[2].lstMenuItems[1].ItemTexureLockedSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            MainMenuSystem.MenuScreenList[2].lstMenuItems[1].position = new Vector2(340f, 380f);
            // The two items sit at y 250 and 380, a wider gap than the main menu's 100-pixel rows.
            MainMenuSystem.MenuScreenList[2].lstMenuItems[1].IsLocked = false;
            #endregion

             #region Options Screen

            // Each options item is an on/off toggle: IsHavingSubItem enables the sub item,
            // IsSubItemOn gives its starting state, and the on and off textures show that state.
            MainMenuSystem.MenuScreenList[3].NoNextScreenPresent = false;

            //Music Item
            MainMenuSystem.MenuScreenList[3].AddMenuItem("Music", 100, 1);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/music");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].position = new Vector2(340f, 200f);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].IsLocked = false;
            // Music, Volume and Vibration all start on.
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].IsHavingSubItem = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].IsSubItemOn = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/off");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/on");

            //SFX Item
            MainMenuSystem.MenuScreenList[3].AddMenuItem("Volume", 100, 1);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/sfx");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].position = new Vector2(340f, 300f);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].IsLocked = false;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].IsHavingSubItem = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].IsSubItemOn = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/off");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/on");

            //Vibration Item
            MainMenuSystem.MenuScreenList[3].AddMenuItem("Vibration", 100, 1);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/vibration");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].position = new Vector2(340f, 400f);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].IsLocked = false;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].IsHavingSubItem = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].IsSubItemOn = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/off");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/on");


            //InvertY Item
            MainMenuSystem.MenuScreenList[3].AddMenuItem("InvertY", 100, 1);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/invert_y");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].position = new Vector2(340f, 500f);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].IsLocked = false;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].IsHavingSubItem = true;
            // InvertY is the only option that starts off.
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].IsSubItemOn = false;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/off");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/on");


            #endregion

            #region How To Play

            // Screens 4 and 5 have no next screen and name the main menu, index 1, as the screen
            // to go back to.
            MainMenuSystem.MenuScreenList[4].NoNextScreenPresent = true;
            MainMenuSystem.MenuScreenList[4].PreviousScreenNumber = 1;
            #endregion

            #region Credits
            MainMenuSystem.MenuScreenList[5].NoNextScreenPresent = true;
            MainMenuSystem.MenuScreenList[5].PreviousScreenNumber = 1;
            #endregion

            #endregion  

            #region Pause Menu Screen

            // The pause screen is its own MenuScreene and is never added to
            // MainMenuSystem.MenuScreenList.
            PauseScreen = new MenuScreene(gameBackground, 2, 0);
            PauseScreen.NoNextScreenPresent = false;

            //Resume Item
            PauseScreen.AddMenuItem("Resume", 100, 200);
            // Items are reached by add order as with the other screens; Resume, Controls and Back
            // To Menu sit at y 260, 350 and 450.
            PauseScreen.lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/resume");
            PauseScreen.lstMenuItems[0].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            PauseScreen.lstMenuItems[0].position = new Vector2(340f, 260f);
            PauseScreen.lstMenuItems[0].IsLocked = false;

            //Controls Item
            PauseScreen.AddMenuItem("Controls", 100, 200);
            PauseScreen.lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/controls");
            PauseScreen.lstMenuItems[1].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            PauseScreen.lstMenuItems[1].position = new Vector2(340f, 350f);
            PauseScreen.lstMenuItems[1].IsLocked = false;

            //BackToMenu Item
            PauseScreen.AddMenuItem("Back To Menu", 100, 200);
            PauseScreen.lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/back_to_menu");
            PauseScreen.lstMenuItems[2].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/select");
            PauseScreen.lstMenuItems[2].position = new Vector2(340f, 450f);
            PauseScreen.lstMenuItems[2].IsLocked = false;

            #endregion
            
        }
		#endregion

		#region PauseMethods

        /// <summary>
        /// Tells whether the pad shows any input this frame: a listed button, d-pad direction or
        /// stick click pressed, either thumbstick off its zero point, or either trigger pulled
        /// above zero. A pad at rest gives false.
        /// </summary>
        bool IsControllerActive(GamePadState gamePadState)
        {
            // Because the sticks are compared with Vector2.Zero and the triggers with 0, even a
            // slight touch counts as activity.
            return
                (
                (gamePadState.IsConnected && (gamePadState.Buttons.A == ButtonState.Pressed))
                || (gamePadState.Buttons.B == ButtonState.Pressed)
                || (gamePadState.Buttons.X == ButtonState.Pressed)
                || (gamePadState.Buttons.Y == ButtonState.Pressed)
                || (gamePadState.Buttons.Start == ButtonState.Pressed)
                || (gamePadState.Buttons.Back == ButtonState.Pressed)
                || (gamePadState.DPad.Down == ButtonState.Pressed)
                || (gamePadState.DPad.Up == ButtonState.Pressed)
                || (gamePadState.DPad.Left == ButtonState.Pressed)
                || (gamePadState.DPad.Right == ButtonState.Pressed)
                || (gamePadState.ThumbSticks.Left != Vector2.Zero)
                || (gamePadState.ThumbSticks.Right != Vector2.Zero)
                || (gamePadState.Triggers.Left > 0)
                || (gamePadState.Triggers.Right > 0)
                || (gamePadState.Buttons.RightShoulder == ButtonState.Pressed)
                || (gamePadState.Buttons.LeftShoulder == ButtonState.Pressed)
                || (gamePadState.Buttons.RightStick == ButtonState.Pressed)
                || (gamePadState.Buttons.LeftStick == ButtonState.Pressed)
                );
        }


        /// <summary>
        /// Runs the pause checks each frame: it keeps the gamepad state current while paused, then
        /// checks for a lost or returned controller during gameplay only.
        /// </summary>
        public void CheckPauseConditions()
        {
            // Without this update a paused game would keep seeing the pad as disconnected and
            // could never leave a pause caused by connection loss.
            if (Engine.IsPaused && Engine.GamePadDevice != null)
            {
                Engine.GamePadDevice.Update();  //Because the GamePadDevice.Update Method isn't called during pause
            }


           
            // Connection checks run only in Gameplay, so a pad pulled out in the menus never
            // pauses the game.
            if (Engine.StateOfGame == StateOfGame.Gameplay)    // for no pauses in the MainMenu
            {
                CheckControllerConnected(); //Check if Controller is connected
            }
        }

        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/bb976107.aspx
        /// </summary>
        void CheckControllerConnected()
        {
            // A disconnected pad pauses again on every call while it stays out; once it is back,
            // only a pause that this method started is ended, and a pause the player chose stays
            // in place.
            if (Engine.GamePadDevice != null
                && !Engine.GamePadDevice.IsConnected)
            {
                // The gamepad has been disconnected, pause the game
                BeginPause(false);

                // Remember that we did this
                pausedForConnectionLost = true;
            }
            else
            if (Engine.IsPaused
                && pausedForConnectionLost)
            {
                // The gamepad is back, end the pause
                EndPause();

                // Reset the flag
                pausedForConnectionLost = false;
            }
        }

        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/bb976107.aspx
        /// </summary>
        public void BeginPause(bool UserInitiated)
        {
            // Pauses music playback through MediaPlayer, then marks the engine as paused.
            MediaPlayer.Pause();       // For pausing the music

            // Engine.IsPaused is what CheckPauseConditions and CheckControllerConnected test.
            Engine.IsPaused = true;

            // Remember if we put the game into a guide-induced
            // pause, so we know to take it out of pause when the
            // guide closes
            pausedForGuide = !UserInitiated;
        }

        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/bb976107.aspx
        /// </summary>
        public void EndPause()
        {
            // Resumes music playback, then clears both pause markers; pausedForConnectionLost is
            // left for the caller to reset.
            MediaPlayer.Resume();      // For resuming the music

            // Cleared before IsPaused is turned off, so nothing sees an unpaused game that still
            // looks paused for the guide.
            pausedForGuide = false;

            Engine.IsPaused = false;
        }

		#endregion


		#region Select GamePAD Devcie

        /// <summary>
        /// each player has a controller this method selects the
        /// active one and set the pregiven game pad device
        /// </summary>
        void SelectGamePadDevice()
        {
            // selection of game pad device for up to four players
            
            if (Engine.LockGamePaddevice == false)
            {
                // Polls player indexes 0 to 3 while the device is not locked; the loop keeps going
                // after a match, so if two pads show input in the same call, the higher index ends
                // up selected.
                for (int i = 0; i < 4; i++)
                {
                    // The state is stored in the gamePadState field, overwriting the previous
                    // index's state on each pass.
                    gamePadState = GamePad.GetState((PlayerIndex)i);
                    // Guitar and alternate guitar controllers are skipped even when they show
                    // input, so only other pad types can become the game's device.
                    if (IsControllerActive(gamePadState) == true &&
                        GamePad.GetCapabilities((PlayerIndex)i).GamePadType != GamePadType.Guitar &&
                        GamePad.GetCapabilities((PlayerIndex)i).GamePadType != GamePadType.AlternateGuitar)
                    {
                        // Maps the index to its matching device built in LoadEngine and records
                        // the same player index in gamePlayerIndex; for example, input on index 2
                        // selects gamePadDevice3 and PlayerIndex.Three.
                        switch (i)
                        {
                            case 0:
                                Engine.GamePadDevice = gamePadDevice1;
                                gamePlayerIndex = PlayerIndex.One;
                                break;
                            case 1:
                                Engine.GamePadDevice = gamePadDevice2;
                                gamePlayerIndex = PlayerIndex.Two;
                                break;
                            case 2:
                                Engine.GamePadDevice = gamePadDevice3;
                                gamePlayerIndex = PlayerIndex.Three;
                                break;
                            case 3:
                                Engine.GamePadDevice = gamePadDevice4;
                                gamePlayerIndex = PlayerIndex.Four;
                                break;
                        }
                        // Once locked, later calls skip the whole search, so the chosen pad stays
                        // in use until other code clears LockGamePaddevice.
                        Engine.LockGamePaddevice = true;
                    }
                }
            }
        }
		#endregion
	}
}
