#region using directives
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Collision;
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using GameTemplateUpdated;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input.Touch;
using System.Xml.Serialization;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Lights;
#endregion

namespace GalnoRix {
    public partial class TemplateGame : Game {

        /// <summary>
        /// volumeStep is how much one press raises a volume; moveScale is how far from the origin
        /// zombies may be placed on X and Z.
        /// </summary>
        const float volumeStep = .1f;
        const float moveScale = 100.0f;

        const string userPreferencesFile = "UserPreferences.xml";
        LightingSystemManager lightingSystemManager;
        SceneInterface sceneInterface;
        LightingSystemEditor editor;
        SceneState sceneState;
        FrameBuffers frameBuffers;
        SceneEnvironment environment;
        LightingSystemPreferences preferences;

        SplashScreenGameComponent splashScreenGameComponent = null;

        BlendState blendSubtract;
        SamplerState samplerState;

        HighDynamicRangePostProcessor hdr=null;

        GraphicsDeviceManager graphics;
        GraphicsDevice device;
        
        Camera camera;
       
        SpriteFont menuFont, screenFont, fpsFont;
        SpriteFont howToPlayFont;
        SpriteFont bigFont,messageFont,taskMessageFont;
        FontManager fntMgr;

        KeyboardDevice keyboardDevice;
        GamepadDevice gamePadDevice;
        LevelManager levelManager;
        Level level1;

        #region TheadVariables
        Thread loadingContentThread;
        string threadMessage = String.Empty;
        bool threadFlag;
        #endregion

        #region ThreadVariables
        Thread NewLoadingContentThread;
        string newThreadMessage = String.Empty;
        bool newThreadFlag;
        #endregion

        GamepadDevice gamePadDevice1, gamePadDevice2, gamePadDevice3, gamePadDevice4;

        #region Player Variables

        #endregion

        #region transition spinner variables
        float transitionSpinnerAngle = 0f;
        #endregion

        #region VibrationEvent
        private event EventHandler VibrationChanged;
        #endregion

        #region LoadingScreen
        Vector2 loadingTextPos;
        Texture2D loadingTex;
        #endregion

        #region Textures

        Texture2D buttonTexture_A;
        Texture2D buttonTexture_B, buttonTexture_X, buttonTexture_Y;
        Rectangle rectangle;
        #endregion

        #region Main Menu Variables
        MenuSysteme MainMenuSystem;
        PlayerIndex localPlayerIndex = PlayerIndex.One;
        PlayerIndex gamePlayerIndex = PlayerIndex.One;
        InputState input = new InputState();
        PlayerIndex? controllingPlayer;
        PlayerIndex playerIndex;
        int ActiveScreenNumber = 0;
        int SelectedItemOnScreen = 0;
        bool IsMusicVolumeReachedPeak;
        bool IsSFXVolumeReachedPeak;
        bool IsExitRequested = false;
        MenuScreene PauseScreen;
        /// <summary>
        /// This 1280x720 rectangle is fixed and does not follow the back buffer size that was asked
        /// for in the constructor.
        /// </summary>
        Rectangle screenRectangle = new Rectangle(0, 0, 1280, 720);
        Texture2D gameBackground;
        Texture2D hallOfFameTex;
        Texture2D howToPlayTex;
        Texture2D gameStartScreen;
        Texture2D settingsScreen;
        Texture2D optionsScreen;
        Texture2D mainMenuScreen;
        Texture2D creditsScreen;
        Texture2D controlScreen ;
        #endregion
      

        #region music variables

        Sound gameAudio;

        #endregion

        #region logo screen variables

        VideoPlayer videoPlayer;
        Video myLogoVideo;

        #endregion

        #region General Game Variable

        GamePlayState gameState;
        string trailModeMsg;
        string trailModeMsg1;
        GamePadState gamePadState; //gamepad state for unplugging and plugin functionality
        bool isBackgroundMusicStarted; //set once the background music has started
        bool executeOnce = false, executeTwo = false, trailOnce = false; //to execute the code only once
        bool flashScreenDisplayed;
        bool loaded; //checking content is loaded or not
        bool newLoaded;
        bool pausedForGuide = false;//for pausing the game to read some instructions
        bool pausedForConnectionLost = false; //for game on load controller not reconnected
        bool Isinitialized; //Check the Initialize is called
        bool isfirsttime; //Check the execution is first time or not
        bool isDrawTrasitionTexture; //check BG trasition top to down
        bool fadePeakReached; //set when the transition fade reaches full opacity
        bool isTransition; //setting for different types of transition called or not
        float transitionAlpha; //for drawing transition
        Color bgcolor; //for drawing transition
        bool IsLoadingPlayerNameSavedDone = false; //loading player name from cache
        Texture2D transitionTexture; // this will allow us to use DrawTransition behind the pauseScreen
        Texture2D Objscreen;
        Texture2D greyTransitionTexture;
        /// <summary>
        /// These bounds make a 20000-unit cube centred on the origin that frustum culling works
        /// inside.
        /// </summary>
        Vector3 minPos = new Vector3(-10000, -10000, -10000); //minimum bounds for frustum culling
        Vector3 maxPos = new Vector3(10000, 10000, 10000); //maximum bounds for frustum culling
        List<Arrow> lstarrow = new List<Arrow>(); //for adding arrow to a list
        #endregion

        #region Scene Variables

        Player player;
        Base Base1 = new Base();
        SceneEnv sceneEnv = new SceneEnv();
        #endregion

        #region Helper Class Variables

        FrameRateCounter fps;
        #endregion

        #region levelEndScreenVariables

        String levelEndScreenText;
        bool IsControlScreenToBeDrawn;

        #endregion

        #region Healthbox variables

        int levelEndScreenTextCaseNumber;
        #endregion

        #region Variables Used for Rotating Health Axe

        private float rotationIntAngle = 0;
        #endregion

        #region HealthBoxDrawRectangle

        Rectangle healthBoxDrawRectangle = new Rectangle(150, 440, 50, 50);

        #endregion
        #region GrenadeVariables

        Rectangle grenadeBoxDrawRectangle = new Rectangle(150, 500, 50, 50);
        Vector2 grenadesDrawVec = new Vector2(240, 500);
        #endregion
        #region Collision Manager Variable required for collision detection

        CollisionManager collisionManager;
        #endregion

        #region skybox variable
        SkyBox skybox;
        #endregion

        Rectangle liftTexDrawRectangle = new Rectangle(400, 400, 100, 100);

        #region High Score Variables

        HighScoreData gameHighScoreData;
        bool DidWeGetAMatch = false;
        String gamePlayerName;
         
        #endregion

        #region HighScore and Profile Deserialize Handlers
        HighScoreNewData hsNewData;
        ProfileNewData pNewData;
        #endregion

        #region random variables
        Random random = new Random();
        #endregion

        #region ColourPuzzle Variables
        Scene lightRig;
        SceneEnvironment env;
        #endregion

        #region Timer Variables
        TimeSpan timer = TimeSpan.Zero;
        #endregion

        #region 2D Game Variables
        bool isMoveTex = false;
        bool isGamePaused = false;

       Matrix world;
        Vector2 pricePos;
        Vector2 tabPos;
        Vector2 pos;
        Vector2 armTabPos;
        Rectangle rect;
        #endregion

        #region Backup Animator
        Texture2D Levelendscreen;
        #endregion

        #region Variable for being shown at the time of loading 
        Texture2D introScreenTex;
       
        #endregion

        #region Indicator Arrow

        #endregion

        #region Stealth Variables
        bool blinkEnabled,stealthBlink;
        int counterStealth;
        #endregion

        #region Arrow Variable
        Rectangle aRectPos= new Rectangle(200, 400, 50, 50);
        Vector2 aTexPos = new Vector2(255, 405);
        #endregion

        #region HealthBoxPlus
        float ManWomanHealthIncr = 0.0f;
        bool ManWomanHealthCheck;
        float houseHealthIncr = 0.0f;
        bool houseHealthCheck;
        float torchHealthIncr = 0.0f;
        bool torchHealthCheck;
        #endregion

        #region HealthboxDamage It shows like the healthbox is being damaged

        int taskMsgCounter = 0;
        int tempNumber;
        Vector3 testVec;
        int bloodPatchCounter;
        #endregion

        #region Variables which is used in menu

        Vector2 pauseMenuItemOffset = new Vector2(-80, 0);
        Vector2 itemDataPostition = new Vector2();
        Vector2 SubMenuItemVecOffset = new Vector2(340, 0);
        Vector2 MusicVolumeTextPos = new Vector2(580, 200);
        Vector2 SFXVolumeTextPos = new Vector2(580, 300);
        Vector2 selectMenuOffset = new Vector2(-90, 0);
        Vector2 HTPVec1 = new Vector2(280, 180);
        Vector2 HTPVec2 = new Vector2(280, 405);
        Vector2 HTPbaseVec = new Vector2(200, 215);
        Vector2 HTPoffset = new Vector2(0, 35);
        #endregion

        #region Camera code
        private float loadingSpinnerAngle = 0;
        /// <summary>
        /// This variable is used for zooming at gems
        /// </summary>
        Vector3 cameralookatstartpoint = new Vector3();
        Vector3 camerastartpoint = new Vector3();
        Vector3 midpoint = new Vector3();
        bool cameraPosZoomed = false;
        #endregion

        #region HalfWayTasks
        /// <summary>
        /// These are screen-space target points in 2D pixel coordinates, all inside the 1280x720
        /// area.
        /// </summary>
        List<Vector2> lstTargetpoints = new List<Vector2>() { new Vector2(101.5f, 120.5f), new Vector2(276.5f, 164.5f), new Vector2(207.5f, 279.5f), new Vector2(418.5f, 257.5f), new Vector2(498.5f, 450.5f),
              new Vector2(641.5f,300.5f) , new Vector2(652.5f,440.5f) , new Vector2(795.5f,485.5f) , new Vector2(913.5f,393.5f) , new Vector2(1068.5f,382.5f) , new Vector2(1068.5f,558.5f) , new Vector2(1190.5f,619.5f)};
        #endregion

        #region Whacking the slidingZ variabales

        #endregion 

        #region ObjDisplay Variables

        #endregion
        #region Audience class object variable

        ManWoman sampleAudience;
        #endregion
     
        #region BloodPlane class object variable
        BloodPlane bloodP;
        #endregion

        #region Objectives related Variables

        Magazine sampleMagazine;
        Diamond sampleDiamond;
        RibbonRoll sampleRibbon;
        ZoomBalls sampleZoomBall;
        SlidingZombie sampleSlidingZ;
        RopeObject sampleRope;
        JumpingZombie sampleJumpingZ;

        CheckPointObject sampleCPO;
        #endregion

        #region spotLights stuff
        Vector3 SPBBLowerOffset = new Vector3(4.5f, 0, 4.5f);
        Vector3 SPBBUpperOffset = new Vector3(4.5f, 40, 4.5f);
        SpotLight examSpotLight, boundaryLight;
        Vector3 topLightDirection = new Vector3(0, -1, 0);
        #endregion

        #region blood patch and level end variables
        BloodPatch bPatch;
        CheckTime checkLevelEndedTime = new CheckTime();
        int DiamondsToBeCollected = 0;
        #endregion

        public PlayerIndex? ControllingPlayer
        {
            get { return controllingPlayer; }
            internal set { controllingPlayer = value; }
        }

        public TemplateGame() {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            this.Components.Add(new GamerServicesComponent(this));
            // This 800x600 size is only a preference; the console may scale it, so layout code
            // reads the viewport and safe area rather than these numbers.
            graphics.PreferredBackBufferWidth = 800;
            graphics.PreferredBackBufferHeight = 600;
            
            graphics.PreferMultiSampling = false;
            // With vsync off the frame rate is not capped at the display refresh, so the frame
            // rate counter shows the real rendering speed.
            graphics.SynchronizeWithVerticalRetrace = false;

            graphics.PreparingDeviceSettings +=
                new EventHandler<PreparingDeviceSettingsEventArgs>(
                    PrepareDeviceSettings);
          
            // The splash screen component is added after the gamer services component, so it
            // updates and draws after that one in the component list.
            splashScreenGameComponent = new SplashScreenGameComponent(this, graphics);

            Components.Add(splashScreenGameComponent);

            lightingSystemManager = new LightingSystemManager(Services, Content);
            sceneState = new SceneState();
            samplerState = new SamplerState();

            sceneInterface = new SceneInterface(graphics);

            // The default managers must exist before the collision manager is added, because the
            // collision manager is built from the same scene interface.
            sceneInterface.CreateDefaultManagers(false);
            collisionManager = new CollisionManager(graphics, sceneInterface);
            sceneInterface.AddManager(collisionManager);

            frameBuffers = new FrameBuffers(graphics, DetailPreference.High, DetailPreference.Medium);
           
            // Once the resource manager owns the frame buffers it is the one that rebuilds them
            // when the device is reset, so they must not be disposed here.
            sceneInterface.ResourceManager.AssignOwnership(frameBuffers);

            sceneInterface.ShowStatistics = false;

        }
        
         void PrepareDeviceSettings(object sender,
           PreparingDeviceSettingsEventArgs e)
        {
            // PlatformContents keeps the back buffer contents after a render target switch on
            // platforms that support it, so later 2D drawing can go over the 3D frame without it
            // being cleared.
            e.GraphicsDeviceInformation.PresentationParameters.RenderTargetUsage = RenderTargetUsage.PlatformContents;
        }

        private void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
            LoadAvatar(e.Gamer);
        }

        void LoadAvatar(Gamer gamer)
        {
            // Load the avatar asynchronously.
            if (Engine.avatarRenderer == null)
            {
                // Nothing is unloaded here because the renderer is already null, but the call
                // keeps the unload step before every new request.
                UnloadAvatar();
                AvatarDescription.BeginGetFromGamer(gamer, LoadAvatarDescription, null);
            }
            // A renderer that has been disposed is not null, so it gets its own branch: the old
            // avatar object is taken out of the avatar manager before a new description is
            // requested.
            if (Engine.avatarRenderer != null && Engine.avatarRenderer.IsDisposed)
            {
                sceneInterface.AvatarManager.Remove(GameTemplateUpdated.SceneEnv.avatarObject);
                AvatarDescription.BeginGetFromGamer(gamer, LoadAvatarDescription, null);
            }
        }

        /// <summary>
        /// This runs as the BeginGetFromGamer callback and may not run on the game thread. It reads
        /// camera.ProjectionMatrix, so the camera must be set before any sign-in event can fire.
        /// </summary>
        void LoadAvatarDescription(IAsyncResult result)
        {
            Engine.avatarDescription = AvatarDescription.EndGetFromGamer(result);
            // An invalid description, for example a profile with no avatar, falls back to a random
            // avatar, so some avatar is always added.
            if (Engine.avatarDescription.IsValid)
            {
                Engine.avatarRenderer = new AvatarRenderer(Engine.avatarDescription);
                Engine.avatarRenderer.Projection = camera.ProjectionMatrix;
                AddAvatar();
            }
            else
                LoadRandomAvatar();
        }

        /// <summary>
        /// Load a random avatar in case one can't be gotten from the gamer.
        /// </summary>
        void LoadRandomAvatar()
        {
            // The old renderer is disposed first so that two renderers are never alive at once.
            UnloadAvatar();
            Engine.avatarDescription = AvatarDescription.CreateRandom();
            Engine.avatarRenderer = new AvatarRenderer(Engine.avatarDescription);
            Engine.avatarRenderer.Projection = camera.ProjectionMatrix;
            AddAvatar();
        }

        /// <summary>
        /// Unload the avatar.
        /// </summary>
        void UnloadAvatar()
        {
            if (Engine.avatarRenderer != null)
            {
                // The description is replaced before the renderer is disposed, so any code reading
                // Engine.avatarDescription still gets a valid description during the swap.
                Engine.avatarDescription = AvatarDescription.CreateRandom();
                Engine.avatarRenderer.Dispose();
                Engine.avatarRenderer = null;
            }
        }

        /// <summary>
        /// Despite the name this always plays GunIdle; no random choice is made.
        /// </summary>
        void PlayRandomIdle()
        {
            PlayAnimation(AnimationType.GunIdle);
        }

        void PlayAnimation(AnimationType animation)
        {
            // The enum value is used directly as an index into SceneEnv.animations, so the order
            // of that array must match the order of AnimationType.
            GameTemplateUpdated.SceneEnv.currentBoneTransforms = SceneEnv.animations[(int)animation].BoneTransforms;
            // Rewinding to zero restarts the clip even when the same animation is already playing.
            SceneEnv.animations[(int)animation].CurrentPosition = TimeSpan.Zero;
            SceneEnv.currentType = animation;
        }

        protected override void Initialize() {
            base.Initialize();
        }
      
        #region Content Loading methods

        /// <summary>
        /// The order matters: the engine must load before the level manager, and the level must
        /// exist before the Player is built from level1[1].
        /// </summary>
        protected override void LoadContent() {
            LoadEngine();
            LoadLevelManager();
            LoadVariousTextures();
            LoadMenu();
            player = new Player(level1[1]);
            player.camOffset = new Vector3(6.0f,4.0f, 0.0f);
            player.camLookOffset = new Vector3(0, 3.0f, 0.0f);
            player.Position =new Vector3(0,0,0);
            // player was just assigned on the line above, so this check always passes.
            if (player != null) {
                player.UpdatePlayerAvatarWorld();
            }
            LoadGeneralAssets();
            LoadShoppingScreens();
            LoadAvatarAnimations();
            LoadSpotLights();
            // cache the cameras
            Engine.camera = camera;
            // The player and the scene get the camera from the engine services, not from the
            // camera field, so both see whatever camera the engine registered.
            player.camera = Engine.Services.GetService<Camera>();
            SceneEnv.camera = Engine.Services.GetService<Camera>();
            SceneEnv.player = player;
            // A new GameTime gives only zero values; it exists so methods that need a GameTime can
            // be called before the first Update.
            player.gametime = new GameTime(); // This is just to get access to the current game time so that it can be passed to various methods

            buttonTexture_Y = Engine.Content.Load<Texture2D>("Content/Buttons/Y");
            buttonTexture_A = Engine.Content.Load<Texture2D>("Content/Buttons/A");
            LoadAudio();
            Objscreen = Engine.Content.Load<Texture2D>("Content/Textures/Menu/MenuScreens/plain_screen");
            greyTransitionTexture = Engine.Content.Load<Texture2D>("Content/Textures/greyTransitionTex");
            // The Y position comes from the viewport width, not the height: on an 800 wide
            // viewport the text is placed at (266, 200).
            loadingTextPos = new Vector2(Engine.GraphicsDevice.Viewport.Width / 3, Engine.GraphicsDevice.Viewport.Width / 4);
            loadingTex = Engine.Content.Load<Texture2D>("Content/loading8");
            rectangle = new Rectangle(0, 0, Engine.GraphicsDevice.Viewport.Width, Engine.GraphicsDevice.Viewport.Height);
           
            // The A and Y buttons were already loaded above; the content manager caches assets, so
            // these loads return the same textures.
            buttonTexture_A = Engine.Content.Load<Texture2D>("Content/Buttons/A");
            buttonTexture_B = Engine.Content.Load<Texture2D>("Content/Buttons/B");
            buttonTexture_X = Engine.Content.Load<Texture2D>("Content/Buttons/X");
            buttonTexture_Y = Engine.Content.Load<Texture2D>("Content/Buttons/Y");
            // This handler is subscribed on every LoadContent call, so loading content again would
            // call it twice per event.
            SceneEnv.VibrationChanged += new EventHandler(SceneEnv.SceneEnv_VibrationChanged);
#if XBOX
            videoPlayer = new VideoPlayer();
#endif
            lightRig = Engine.Content.Load<Scene>("Content/lightRig");
            environment = base.Content.Load<SceneEnvironment>("Environment/Environment");
            // The light rig must be submitted to the light manager before anything is drawn, or
            // the scene would have no lights.
            sceneInterface.LightManager.Submit(lightRig);
            gameState = GamePlayState.SunburnScreen;
           
            // These camera offsets overwrite the ones set earlier in this method; the earlier
            // values are only in effect for UpdatePlayerAvatarWorld and the asset loading that
            // comes before this point.
            player.camOffset = new Vector3(0, 10, 35);
            player.camLookOffset = new Vector3(0, 6, 0);
            env = Engine.Content.Load<SceneEnvironment>("Content/Environment/Environment");
            fps = new FrameRateCounter();
            fps.IsDisposable = false;
            // Placing the health bar relative to the safe area keeps it visible on TVs that cut
            // off the screen edges; it starts 100 pixels right of and 20 pixels below the safe
            // area's top-left corner.
            player.HealthPosition = new Vector2(Engine.SafeArea.Left+100,Engine.SafeArea.Top+20);
            SignedInGamer.SignedIn += new EventHandler<SignedInEventArgs>(SignedInGamer_SignedIn);

        }
        #endregion
      
    }
}
