/*
 * Holds the shared state of the game scene in static fields and drives it through a per-frame
 * Update that branches on LevelScriptSceneDone and then on gameTheme. On an Adventure frame it
 * first builds the zombie and rev-zombie spawn-point lists from the bounding boxes of the layout
 * chosen by LayoutNumberSelected. It then runs reloading, zombie regeneration, sliding zombies
 * that hand off to pooled RevZombie objects, magazine and diamond pickups, the diamond-pointing
 * arrow and the HUD bar heights. A Wipeout frame runs the hero's jump, regeneration of
 * lstRealZombies and the carnival ribbons, zoom balls and audience sway. Positioning helpers place
 * layouts, pickups, lights and scenery, and they need the objects and bounding-box arrays they
 * read to be assigned first. Pooled objects are reused by switching their Visibility and flags; no
 * objects are created during play.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using YEngine;
using DPSF;
using DPSF.ParticleSystems;
using System.Collections;
using GalnoRix;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Core;
using Microsoft.Xna.Framework.GamerServices;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

#endregion

namespace GameTemplateUpdated
{
    /// <summary>
    /// Nearly every member is static, so all callers share one copy of the scene state. The only
    /// instance fields are min and max.
    /// </summary>
    public class SceneEnv
    {

        #region Handling Structures

        /// <summary>
        /// Chooses which branch Update runs once the script scene is over: GameTheme.Adventure or
        /// GameTheme.Wipeout.
        /// </summary>
        public static GameTheme gameTheme;
        /// <summary>
        /// DrawParticleSystem takes the view and projection matrices for all three particle systems
        /// from this camera, so it must be assigned before the first draw.
        /// </summary>
        public static YEngine.Camera camera;

        /// <summary>
        /// ResetGrenades sets this back to 0 when it returns every grenade to the None state.
        /// </summary>
        public static int NoofGrenadeHit = 0;
        public static float showScoreScale = 0.5f;
        public static bool IsMoving = true;
        public static string scoreString = "";

        public static string messageString = "";
        public static CheckTime messageStringCT = new CheckTime();

        public static string TaskContString = "";
        public static string TaskContString1 = "";
        public static CheckTime taskContStringCT = new CheckTime();

        /// <summary>
        /// ShowTaskContStringPerLevel sets levelTask1Shown and levelTask2Shown once it has shown a
        /// level's first or second task line, so each line and its sound fire only once until the
        /// flags are cleared.
        /// </summary>
        public static bool levelTask1Shown;
        public static bool levelTask2Shown;
        public static bool levelTask3Shown;
        public static bool levelTask4Shown;

        /// <summary>
        /// Pool of adventure zombies. RegenerateAllZombies revives each entry whose state is
        /// ZombieState.None while the generated count is under the cap for the current stage.
        /// </summary>
        public static List<Zombie> lstZombies = new List<Zombie>();
        /// <summary>
        /// Pool of rev zombies. An entry counts as free when its AnimationSceneObject is Off (see
        /// GetTheFreeRevZombieIndex), and sliding zombies give birth to them when they reach the
        /// bottom of their slide.
        /// </summary>
        public static List<RevZombie> lstRevZombies = new List<RevZombie>();

        public static int NoofZombiesShot = 0;
        public static int Score = 0;

        /// <summary>
        /// AddZombiesExtraPerLevel raises this in steps of 5, and ShowTaskContStringPerLevel
        /// compares NoofZombiesShot against it to decide which task line applies.
        /// </summary>
        public static int totalZombiestobeShot = 0;
        /// <summary>
        /// Cap that RegenerateAllRevZombies compares totalRevZombiesGenerated against.
        /// </summary>
        public static int totalRevZombiestobeShot = 20;
        public static int totalRealZombiestobeShot =20;
        
        public static int NoofRevZombiesShot = 0;
        public static int NoofRealZombiesShot = 0;

        /// <summary>
        /// Compared against NoOfZombiesPerLayout in RegenerateAllZombies and against 12 in
        /// RegenerateAllZombiesForWipeOut, so both modes share one counter. No method in this class
        /// increments it.
        /// </summary>
        public static int totalZombiesGenerated = 0;
        public static int totalRevZombiesGenerated = 0;
        public static int totalRealZombiesGenerated = 0;



        /// <summary>
        /// Shown by PositionOutsideBlackBox.
        /// </summary>
        public static SunburnObject OuterBlackBox;

        /// <summary>
        /// ReloadGun clears timeFlagStart on this timer when a reload begins, so the 0.5 check
        /// measures from the start of that reload.
        /// </summary>
        public static CheckTime reloadCT = new CheckTime();
        public static int NoGrenadesLeft;

        // vaiables to say wheter main assets are present.
        public static bool IsMainAssetsLoadingDone1 = false;
        public static bool IsMainAssetsLoadingDone2 = false;
        public static bool IsMainAssetsLoadingDone3 = false;

        public static bool IsAudioBackLoaded = false;

        public static bool IsMain1Loaded = false;
        public static bool IsSub1Loaded = false;
        public static bool IsSub2Loaded = false;
        public static bool IsSub3Loaded = false;

        public static bool IsSub11Loaded = false;
        public static bool IsSub12Loaded = false;
        public static bool IsSub13Loaded = false;
        public static bool IsSub14Loaded = false;
        public static bool IsSub15Loaded = false;

        public static float rotationLoadValue = 0;



        public static Texture2D ZoomTex1;
        public static Texture2D ZoomTex2;
        public static Texture2D TasksTex;
        /// <summary>
        /// Screen rectangles in pixels. They assume the 1280x720 space that fullScreenRect
        /// describes.
        /// </summary>
        public static Rectangle zoomBoxDrawRectangle = new Rectangle(150, 190, 100, 100);
        public static Rectangle taskBoxDrawRectangle = new Rectangle(150, 290, 100, 100);
        public static Rectangle liftTexDrawRectangle = new Rectangle(400, 400, 100, 100);

        // height bar display

        public static Texture2D healthBorderTex;

        public static Texture2D cityMapTex;
        public static Rectangle cityMapDrawRectangle = new Rectangle(980, 390, 100, 100);

        /// <summary>
        /// Cap recomputed on every call to RegenerateSlidingZombies: 40 before the carnival unlock,
        /// 30 after it, and 40 again once the veil unlock is set. RegenerateSlidingZombiesGenerated
        /// only counts upward in this class, so once it reaches the cap no more sliding zombies are
        /// placed.
        /// </summary>
        public static int NoOfSlidingZombies = 0;
        public static int NoOfSlidingZombiesGenerated;

        #region Gun Structures

        public static Texture2D HudGunTex;

        #endregion


        /// <summary>
        /// UpdateTheArrow positions, turns and shows or hides this object every adventure frame.
        /// </summary>
        public static SunburnObject ArrowObject;

        public static Texture2D DiamondTex;
        public static Texture2D MagazineTex;

        private Vector3 min = new Vector3(160f, 13f, -120f);
        private Vector3 max = new Vector3(170f, 13f, -50f);

        public static Vector3 camLookOffset;
        public static Vector3 camOffset;

        public static Player player;
        private static Vector3 minPos = new Vector3(-400f, 1f, -400f);
        private static Vector3 maxPos = new Vector3(400f, 1f, 400f);

        public static bool showScore = false;
        public static bool showScoreUp = false;
        public static bool ShowScoreDown = false;
        public static bool showMessageNow = false;

        /// <summary>
        /// Screen position for messageString. Every method here that sets a message sets this
        /// vector together with it.
        /// </summary>
        public static Vector2 messageStringVector = Vector2.Zero;
        public static Vector2 taskContStringVector = Vector2.Zero;

        public static bool showTaskContString = false;
        public static bool IsLevelRestarted = false;
        public static int levelRestartBeforeScore = 0;
        public static int levelRestartBeforeGrenades = 0;

        public static int levelRestartBeforeGun1Bullets;
        public static int levelRestartBeforeGun2Bullets;

        /// <summary>
        /// Update revives this zombie with ReGenerateThisZombie(true, true) whenever its animation
        /// object is Off, both in the script scene and in Wipeout.
        /// </summary>
        public static Zombie ScriptMainZombie;

        public static bool IsReloadSoundPlayed = false;
        /// <summary>
        /// While this is true ReloadGun keeps tilting the gun, and UpdateTheArrow stops moving the
        /// arrow, so the arrow does not follow the tilt.
        /// </summary>
        public static bool IsReloadingGun = false;

        /// <summary>
        /// Gun rotation saved when a reload starts. ReloadGun writes it back once the reload timer
        /// fires.
        /// </summary>
        public static Vector3 gunStoredRotation;

        #region Particle Systems

        /// <summary>
        /// All three systems start null and must be created before ParticlesUpdate or
        /// DrawParticleSystem runs. ExplodeParticlesAT configures only the debris system.
        /// </summary>
        public static DPSF.ParticleSystems.ExplosionFlashParticleSystem FlashParticleSystem = null;
        public static DPSF.ParticleSystems.ExplosionDebrisParticleSystem DebrisParticleSystem = null;
        public static SmokeParticleSystem SmokeParticleSystem = null;

        #endregion

        /// <summary>
        /// ReloadGun starts a reload once this reaches 6 and resets it to 0. No method in this
        /// class increments it.
        /// </summary>
        public static int NoOfBulletsFired = 0;

        #region Alien Blood particle systemtexture
        public static Texture2D alienBloddPSTex;
        public static Texture2D snowmanBlastPSTex;
        public static Texture2D grenadeBlastPSTex;

        #endregion

        #region Avatar Animations

        /// <summary>
        /// Avatar rendering component
        /// </summary>
        public static SynapseGaming.LightingSystem.Rendering.Avatar avatarObject;

        /// <summary>
        /// The animations to display
        /// </summary>
        public static IAvatarAnimation[] animations;

        /// <summary>
        /// The type of the current animation.
        /// </summary>
        public static AnimationType currentType;

        /// <summary>
        /// The world space bone matrix of the current animation.
        /// </summary>
        public static IList<Matrix> currentBoneTransforms;

        /// <summary>
        /// custome wordl space of bone transforms for avatar.
        /// </summary>
        public static List<Matrix> bonesWorldSpace;

        /// <summary>
        /// World space bone matrices of the avatar.
        /// </summary>
        public static Matrix[] bonesWorldTransforms;

        #endregion

        #region Box Boundaries vectors

        /// <summary>
        /// Four points 40 units from the origin along -X, -Z, +X and +Z, each at height 4.
        /// </summary>
        public static Vector3[] healthBoxVectors = new Vector3[]{
            new Vector3(-40f,4,0),
            new Vector3(0f,4,-40f),
            new Vector3(40,4,0),
            new Vector3(0,4,40)
        };

        #endregion

        /// <summary>
        /// Selects layout 0, 1 or 2. The load and position helpers do nothing for other values.
        /// PositionLayoutsAdventure falls back to layout 1, and VerifyTheCurrrentLayoutPartIndex
        /// treats any value other than 0 or 1 as layout 3.
        /// </summary>
        public static int LayoutNumberSelected = 0;

        /// <summary>
        /// Filled by LoadZombiePositionVectors and handed out one entry at a time by
        /// GiveAZombiePositionVectorIndex. IsTaken is cleared only when the whole list is rebuilt.
        /// </summary>
        public static List<ZombiePosition> lstZombiePositions = new List<ZombiePosition>();
        /// <summary>
        /// Filled by LoadRevZombiePositionVectors and consumed by RegenerateSlidingZombies, which
        /// claims one entry for each sliding zombie it places.
        /// </summary>
        public static List<ZombiePosition> lstRevZombiePositions = new List<ZombiePosition>();

        /// <summary>
        /// Index of the layout box that fully contains the player's gun, or -3 when no box does.
        /// </summary>
        public static int CurrentLayOutPartIndex = 0;

        public static Gun avatarProp;
        public static Gun propPistol;
        public static Gun propUGI;
        public static Gun propMachineGun;
        public static Gun propLaserGun;
        public static Gun propMissileLancher;

        /// <summary>
        /// Picks the case in the per-level switches, and is used directly as an index into
        /// NoOfTotalEnemiesPerLevel.
        /// </summary>
        public static int currentLevel = 0;

        /// <summary>
        /// MakeHeroJumpInWipeOut raises the hero until Y reaches HeroJumpStart.Y plus this Y (10).
        /// </summary>
        public static Vector3 HeroJumpingLimit = new Vector3(0f, 10f, 0f);
        public static Vector3 HeroJumpingTopLimit = new Vector3(0, 60f, 0);

        /// <summary>
        /// Together with QueenCarnivalRemoveVielUnlocked this sets three stages. Zombie cap is
        /// 30/40/50, sliding-zombie cap 40/30/40, magazines 4-8/5-10/6-12 and diamonds 10/15/20.
        /// The veil flag is read only when this one is true.
        /// </summary>
        public static bool QueenCarnivalUnlocked = false;
        public static bool QueenCarnivalRemoveVielUnlocked = false;

        public static bool QueenCarnivalInvitationUnlocked = false;

        public static Vector3 prevPropPosition;
        public static Vector3 currentPropPosition;

        #region Vibration in Gamer Pad
        /// <summary>
        /// Motor strengths that SceneEnv_VibrationChanged passes to the gamepad.
        /// </summary>
        public static float leftVibration;
        public static float rightVibration;
        /// <summary>
        /// SceneEnv_VibrationChanged below matches this event's EventHandler signature.
        /// </summary>
        public static event EventHandler VibrationChanged;
        /// <summary>
        /// The setters only store the value. The pad changes only when SceneEnv_VibrationChanged
        /// runs.
        /// </summary>
        public static float LeftVibration
        {
            get
            {
                return leftVibration;
            }
            set
            {
                leftVibration = value;
            }
        }
        public static float RightVibration
        {
            get
            {
                return rightVibration;
            }
            set
            {
                rightVibration = value;
            }
        }
        /// <summary>
        /// Sends the stored strengths to Engine.GamePadDevice. When both are 0 it sends an explicit
        /// (0, 0), which stops the motors.
        /// </summary>
        public static void SceneEnv_VibrationChanged(object sender, EventArgs e)
        {
            if (leftVibration != 0 || rightVibration != 0)
                Engine.GamePadDevice.SetVibration(leftVibration, rightVibration);
            else
                Engine.GamePadDevice.SetVibration(0, 0);
        }
        #endregion

        #region Controls Structures

        public static Texture2D ControlsTex1;
        public static Texture2D ControlsTex2;

        #endregion

        #region Check Point Structures

        /// <summary>
        /// PositionCheckPoints writes index 0 directly, so this list must hold at least one
        /// checkpoint before it is called.
        /// </summary>
        public static List<CheckPointObject> lstCheckPoints = new List<CheckPointObject>();

        /// <summary>
        /// False while a "checkpoint reached" message is pending. VerifyCheckPointsReaching sets it
        /// false, and both verify methods set it back to true once checkPointCT.CheckTimeCounter(5)
        /// returns true.
        /// </summary>
        public static bool IsMessageForCheckPointReachShown = true;
        public static CheckTime checkPointCT = new CheckTime();
        public static Rectangle CheckPointMsgRect = new Rectangle(350,400,200,500);

        #endregion

        public static bool LayoutCompleted = false;

        #region For Layout Positions

        /// <summary>
        /// Layout root objects. The Unposition methods skip their work when the matching root is
        /// null.
        /// </summary>
        public static Layout layout1;
        public static Layout layout2;
        public static Layout layout3;

        /// <summary>
        /// The exit and entry pieces are shown and hidden together with their layout. The
        /// Unposition methods check only the layout root for null, not these.
        /// </summary>
        public static SunburnObject lay1Exit1;
        public static SunburnObject lay1Exit2;
        public static SunburnObject lay1Exit3;
        public static SunburnObject lay1Entry;

        public static SunburnObject lay2Exit1;
        public static SunburnObject lay2Exit2;
        public static SunburnObject lay2Exit3;
        public static SunburnObject lay2Exit4;
        public static SunburnObject lay2Exit5;
        public static SunburnObject lay2Entry;

        public static SunburnObject lay3Exit1;
        public static SunburnObject lay3Exit2;
        public static SunburnObject lay3Exit3;
        public static SunburnObject lay3Entry;


        /// <summary>
        /// Boxes that GetARandomVectorAroundTheLayoutOnIndexRev samples for rev-zombie spawns.
        /// LoadRevZombiePositionVectors indexes up to 14, 17 and 21, so the arrays need at least
        /// 15, 18 and 22 entries.
        /// </summary>
        public static LayoutPartInfo[] lstLayRev1BBs;
        public static LayoutPartInfo[] lstLayRev2BBs;
        public static LayoutPartInfo[] lstLayRev3BBs;

        /// <summary>
        /// Boxes that GetARandomVectorAroundTheLayoutOnIndex samples for zombies, diamonds and
        /// magazines. The loaders index them up to 14, 17 and 21, so they need at least 15, 18 and
        /// 22 entries.
        /// </summary>
        public static LayoutPartInfo[] lstLay1BBs;
        public static LayoutPartInfo[] lstLay2BBs;
        public static LayoutPartInfo[] lstLay3BBs;


        /// <summary>
        /// Used only to find which part of the layout the player stands in. The lookups scan
        /// exactly 15, 18 and 22 boxes.
        /// </summary>
        public static LayoutPartInfo[] lstLayNew1BBs;
        public static LayoutPartInfo[] lstLayNew2BBs;
        public static LayoutPartInfo[] lstLayNew3BBs;


        #endregion

        #region Magazine Structures

        /// <summary>
        /// LoadMagazinePositionVectors writes indices 0 to 11 for every layout, so this list needs
        /// at least 12 magazines.
        /// </summary>
        public static List<Magazine> lstMagazines = new List<Magazine>();
        /// <summary>
        /// PositionMagazines shows indices 0 to NoOfMagazines-1. UpdateMagazines later shows
        /// NoOfMagazines up to NoOfFullMagazines-1. Both are reset by stage in PositionMagazines.
        /// </summary>
        private static int NoOfMagazines = 4;
        private static int NoOfFullMagazines = 8;

        #endregion

        #region Diamond Structures

        /// <summary>
        /// LoadDiamondPositionVectors writes indices 0 to 19, so this list needs at least 20
        /// diamonds.
        /// </summary>
        public static List<Diamond> lstDiamonds = new List<Diamond>();
        public static Vector3[] lstDiamondPosVectors;
        /// <summary>
        /// Incremented once per diamond picked up. No method in this class resets it.
        /// </summary>
        public static int NoOfDiamondsCollected;

        #endregion

        #region Zombie Structures

        /// <summary>
        /// Each flag makes Update build its position list only once. Both are set to true right
        /// after the load, even when LayoutNumberSelected is outside 0 to 2 and the load did
        /// nothing.
        /// </summary>
        public static bool IsZombiePositionsLoadingDone = false;
        public static bool IsRevZombiePositionsLoadingDone = false;

        #endregion

        #region Special Conditions

        /// <summary>
        /// Update recomputes IsAll4MagzConsumed every adventure frame. IsNew4MagzPositioned keeps
        /// the second batch of magazines from being placed more than once.
        /// </summary>
        public static bool IsAll4MagzConsumed = false;
        public static bool IsNew4MagzPositioned = false;

        #endregion

        #region Wipe Out Structures

        public static List<RibbonRoll> lstRibbons = new List<RibbonRoll>();
        public static List<ZoomBalls> lstZoomBalls = new List<ZoomBalls>();
        public static List<SlidingZombie> lstSlidingZombies = new List<SlidingZombie>();
        public static List<JumpingZombie> lstJumpingZombies = new List<JumpingZombie>();

        public static List<Zombie> lstRealZombies = new List<Zombie>();

        /// <summary>
        /// UpdatingSlidingZombies indexes this list with the sliding zombie's own index, so it
        /// needs at least as many ropes as lstSlidingZombies has entries.
        /// </summary>
        public static List<RopeObject> lstRopes = new List<RopeObject>();


        /// <summary>
        /// MakeHeroJumpInWipeOut reads IsHeroJumping and IsHeroJumpingUp, and clears all three
        /// flags as the jump finishes and the hero lands. HeroJumpStart supplies the height the
        /// jump is measured from.
        /// </summary>
        public static bool IsHeroFallingDown = false;
        public static bool IsHeroJumping = false;

        public static bool IsHeroJumpingUp = false;


        public static Vector3 HeroJumpStart;

        #endregion

        #region Danceing and Ballgame Structures

        /// <summary>
        /// Read in Update only when QueenCarnivalRemoveVielUnlocked is true.
        /// IsMainZombieDanceCanStart gates the ribbons, and IsSubZombiesDanceCanStart gates the
        /// zoom balls and the audience sway.
        /// </summary>
        public static bool IsMainZombieVielCanLift = false;

        public static bool IsMainZombieDanceCanStart = false;

        public static bool IsMZAmbientLightIncreasing = false;

        public static bool IsSubZombiesDanceCanStart = false;

        #endregion

        #region Security Post Structures

        public static SecurityPostInfo[] LightPostDetails1;
        public static SecurityPostInfo[] LightPostDetails2;
        public static SecurityPostInfo[] LightPostDetails3;

        #endregion

        #region Script Flags

        /// <summary>
        /// While false, Update runs only the script-scene branch. It also chooses the first
        /// argument passed to ReGenerateThisZombie, and UpdateFullShakeRectangle moves the shake
        /// rectangle only while it is false.
        /// </summary>
        public static bool LevelScriptSceneDone = false;
        /// <summary>
        /// Set once, the first time LevelInitSetsCT.CheckTimeCounter(3) returns true during an
        /// adventure frame.
        /// </summary>
        public static bool LevelInitialSettingsTakenPlace = false;

        public static bool scriptWarningMessageCanDrawn = false;

        public static bool LevelStartZombiesPositionsTaken = false;
        /// <summary>
        /// When both flags are true, Man1 wins in UpdateHealth and
        /// UpdateAvatarPositionOnCityMapScreen because it is checked first.
        /// </summary>
        public static bool IsManPresentPerLevel = false;
        public static bool IsWomanPresentPerLevel = false;

        public static ManWoman Man1;
        public static ManWoman Woman1;

        public static CheckTime LevelInitSetsCT = new CheckTime();
        public static CheckTime scriptMessageCT = new CheckTime();


        /// <summary>
        /// UpdateFullShakeRectangle cycles fullScreenShakeRect.X through 0 to 5, which shifts a
        /// full-screen draw sideways by a few pixels.
        /// </summary>
        public static Rectangle fullScreenRect = new Rectangle(0, 0, 1280, 720);
        public static Rectangle fullScreenShakeRect = new Rectangle(0, 0, 1280, 720);

        #endregion

        #region Blood Plane

        /// <summary>
        /// Pool of blood decals. An entry is free when its object is Off and its isVisible flag is
        /// false, and VanishBloodPlanes returns visible ones to that state.
        /// </summary>
        public static List<BloodPlane> bloodPlanes = new List<BloodPlane>();

        #endregion

        #region Lights Based Structures

        public static Vector3 bloodPlaneOffset1 = new Vector3(0f, 0.5f, 0f);

        /// <summary>
        /// UpdateSpotLight1ForLevel1 dims spotLight1. PositionAvatarPerLevel sets spotLightOfHero's
        /// intensity to 1.2.
        /// </summary>
        public static SpotLight spotLight1;
        public static SpotLight spotLightOfHero;
        public static Vector3 spotLight1Position = new Vector3(-350f, 50f, -350f);
        public static Vector3 spotLight1Direction = new Vector3(-350f, 0f, -350f);
        public static Vector3 spotLightHeroPosition = new Vector3(-200f, 100f, -200f);
        public static Vector3 spotLightheroDirection = new Vector3(-200f, 0f, -200f);
        public static Vector3 heroSpotLightOffset = new Vector3(0f, 6f, 0f);
        public static Vector3 dropDownOffset = new Vector3(0f, 50f, 0f);

        public static List<SpotLight> lstBoundaryLights = new List<SpotLight>();


        #endregion

        #region Adventure Structures

        /// <summary>
        /// Starts true. Level 1's "Collect the TorchLight" task line appears only while it is
        /// false, and CheckCollisionWithTorchLight sets it back to true.
        /// </summary>
        public static bool GotTorchLight = true;
        public static SunburnObject torchLight;

        public static Vector3 jumpUpOffset = new Vector3(0f, 10f, 0f);

        public static bool IsManGettingAttacked = false;

        /// <summary>
        /// UpdateHealth recomputes healthRect.Height from the civilian's health. healthBakRect is
        /// drawn first, behind it, as the background.
        /// </summary>
        public static Texture2D healthTex;
        public static Texture2D healthBak;
        public static Rectangle healthRect;
        public static Rectangle healthBakRect;

        public static Texture2D houseHealthTex;
        public static Texture2D houseHealthBak;
        public static Rectangle houseHealthRect;
        public static Rectangle houseHealthBakRect;

        public static Texture2D houseTex;
        public static Texture2D houseAttackTex;
        public static Rectangle houseRect;

        /// <summary>
        /// UpdateBatteryHealth sets torchHealthRect.Height from BatteryHealth on the same
        /// 100-to-80-pixel scale.
        /// </summary>
        public static Texture2D torchHealthTex;
        public static Texture2D torchHealthBak;
        public static Rectangle torchHealthRect;
        public static Rectangle torchHealthBakRect;

        public static Texture2D torchTex;
        public static Texture2D torchAttackTex;
        public static Rectangle torchRect;

        //for magazines and guns and diamonds

        public static Vector2 magTexVec = new Vector2(150, 560);
        /// <summary>
        /// Each count is drawn 110 pixels to the right of its icon, on the same row.
        /// </summary>
        public static Vector2 magAmmoVec = new Vector2(260, 560);

        public static Vector2 gunTexVec = new Vector2(150, 500);
        public static Vector2 gunAmmoVec = new Vector2(260, 500);

        public static Vector2 diamTexVec = new Vector2(900, 500);
        public static Vector2 diamCollVec = new Vector2(1010, 500);



        /// <summary>
        /// AddZombiesExtraPerLevel sets zombieString to "5", the size of each increase, and turns
        /// on showZombieIncr.
        /// </summary>
        public static string zombieString = "";
        public static float zombieScale = 0.5f;
        public static bool showZombieIncr = false;
        public static bool showZombieUp = false;

        public static CheckTime zombieMultiplyCT = new CheckTime();

        /// <summary>
        /// Thirty caps indexed by currentLevel: index 0 is 20, index 1 is 30, then +10 up to 100 at
        /// index 8, +20 up to 200 at index 13, and 200 after that. Level 2, for example, caps
        /// totalZombiestobeShot at 40.
        /// </summary>
        public static int[] NoOfTotalEnemiesPerLevel = new int[] { 
            
            20,30,40,50,60,70,80,90,
            100,120,140,160,180,200,
            200,200,200,200,200,200
            ,200,200,200,200,200,200,200,200,200,200
        };

        // 35 levels in Adventure.

        public static int[] NoEnemiesStartPerLevel = new int[] { 
            
            20,20,20,20,20,20,20,20,
            20,20,20,20,20,20,20,20,
            20,20,20,20,20,20,20,20,
            20,20,20,20,20,20,20,20, 20, 20, 20
        };

        // 
        public static int[] NoRevEnemiesStartPerLevel = new int[] { 
            
            0,20,1,1,20,20,20,20,
            20,20,20,20,20,20,20,20,
            20,20,20,20,20,20,20,20,
            20,20,20,20,20,20,20,20, 20, 20, 20
        };

        /// <summary>
        /// Level 4 shows its second task line only once this timer's CheckTimeCounter(30) returns
        /// true.
        /// </summary>
        public static CheckTime level4Task2CT = new CheckTime();

        #region Torch Battery Structures

        public static int NoOfBatteriesPresent = 1;
        public static Vector2 batteriesDrawVec = new Vector2(240,220);

        public static CheckTime batteryCheckTC = new CheckTime();
        /// <summary>
        /// UpdateAvatarPositionOnCityMapScreen fills CharacterblinkPos and CivilianblinkPos with
        /// the map-screen markers for the player and the civilian.
        /// </summary>
        public static Vector2 CharacterblinkPos;
        public static Vector2 CivilianblinkPos;

        #endregion

        #region Endeffect and Unlock Message

        public static bool IsLabarynthEndEffectDone = false;
        public static bool IsLabarynthEffectCanStart = false;

        public static bool IsUnlockMsgCanBeDrawn = false;

        public static bool IsLabyEndFirstSoundPlayed = false;
        public static bool IsLabyEndSecondSoundPlayed = false;

        public static bool IsBatteryGettingOver = false;
        /// <summary>
        /// Read by UpdateBatteryHealth, where 100 maps to an 80-pixel bar.
        /// </summary>
        public static float BatteryHealth = 0;

        public static Texture2D congratulationsTex;
        public static Texture2D unlockedMsgTex1;
        public static Texture2D unlockedMsgTex2;
        public static Texture2D unlockedMsgTex3;




        /// <summary>
        /// Fixed pixel rectangles whose widths and heights give each message texture its size on
        /// screen.
        /// </summary>
        public static Rectangle congratulationsTexRect = new Rectangle(380, 300, 522, 74);
        public static Rectangle unlockedMsgTexRect1 = new Rectangle(360, 430, 605, 73);
        public static Rectangle unlockedMsgTexRect2 = new Rectangle(320, 430, 689, 73);
        public static Rectangle unlockedMsgTexRect3 = new Rectangle(260, 430, 802, 73);

        public static CheckTime AfterCongratsCT = new CheckTime();
        public static CheckTime AfterUnlockMsgCT = new CheckTime();

        public static CheckTime firstLevelSpotLightTC = new CheckTime();


        #endregion

        public static bool IsLevelFailHappened = false;

        public static int NoOfStreetLightsPurchased = 0;
        public static int TotalNoOfStreetLights = 0;
        public static int totalLightsPresentInternal;

        // for script scene only

        public static Texture2D CheckPointMsgTex;

        public static Texture2D LevelTaskMsgTex1;
        public static Texture2D LevelTaskMsgTex2;
        public static Texture2D LevelTaskMsgTex3;

        /// <summary>
        /// Update starts "intro_2" only while this is below 1 and that sound is not already the
        /// current one. No method in this class increments it.
        /// </summary>
        public static int introSoundCounter = 0;

        /// <summary>
        /// PositionSurroundScenes shows these four objects and UnpositionScriptSceneAssets hides
        /// them.
        /// </summary>
        public static SunburnObject Ground1;
        public static SunburnObject Ground1Rocks;
        public static SunburnObject Ground1AroundTrees;
        public static SunburnObject Stage;
        public static bool IsLevelTaskMsgDrawn = false;
        public static Rectangle LevelTaskMsgRect = new Rectangle(280,300,741,72);

        public static Texture2D xZombieDanceTex;
        public static Texture2D xZombieDanceTexLocked;
        public static Texture2D yRemoveVeilTex;
        public static Texture2D yRemoveVeilTexLocked;
        public static Texture2D bInvitePrincessTex;
        public static Texture2D bInvitePrincessTexLocked;

        /// <summary>
        /// Three option rectangles stacked 100 pixels apart at the same x.
        /// </summary>
        public static Rectangle xZombieDanceRect = new Rectangle(800, 300, 250, 50);
        public static Rectangle yRemoveVeilRect = new Rectangle(800, 400, 250, 50);
        public static Rectangle bInvitePrincessRect = new Rectangle(800, 500, 250, 50);

        public static Texture2D ScriptScene1Tex;
        public static Texture2D ScriptScene2Tex;
        public static Texture2D ScriptScene3Tex;

        public static Rectangle ScriptScene1Rect = new Rectangle(0, 0, 1280, 720);

        public static bool IsFirstSMDone = false;
        public static bool IsSecondSMDone = false;
        public static bool IsThirdSMDone = false;
        public static int ScriptSceneMsgCounter = 0;

        public static CheckTime ScriptSceneMsgCT = new CheckTime();

        /// <summary>
        /// PositionQueenChair places both objects near the carnival centre at (-425, 0, -390).
        /// </summary>
        public static SunburnObject VielAroundQueen;
        public static SunburnObject QueenChair;

        /// <summary>
        /// PositionAudiences places these members on a ring, and UpdateAudiences makes them sway.
        /// </summary>
        public static List<ManWoman> lstAudinces = new List<ManWoman>();
        public static Vector3 audienceHeightAdjust = new Vector3(0f, 0.5f, 0f);

        #region Magazine and Diamond Positioning Based class variables

        /// <summary>
        /// Lifts every diamond and magazine 5 units above the random point taken from its layout
        /// box.
        /// </summary>
        private static Vector3 diamondOffset = new Vector3(0f, 5f, 0f);

        private static Vector3 rotationOffset = new Vector3(0f, 0f, 0f);
        private static Vector3 arrowOffset = new Vector3(0f, 4f, -12f);
        /// <summary>
        /// Pickup distances are measured from the gun position plus this 4-unit lift. A pickup
        /// counts when it is within 5 units of that point.
        /// </summary>
        public static Vector3 diamondCollOffset = new Vector3(0f, 4f, 0f);

        #endregion

        /// <summary>
        /// Scratch values for UpdateTheArrow, kept as statics and overwritten on every call.
        /// </summary>
        private static Matrix ArrowRotationMatrix;
        private static Vector3 gunYawRotation;
        private static Vector3 rotatedArrowOffset;

        /// <summary>
        /// Scratch values for FindTheClosestDiamondIndex. localIndex keeps its value between calls,
        /// but it is returned only when this call found a distance below the limit, so a stale
        /// value is never returned.
        /// </summary>
        private static float localMinDistance;
        private static float localTempDistance;
        private static int localIndex;
        /// <summary>
        /// Set by UpdateTheArrow. It is -3 when no uncollected diamond is within 600 units.
        /// </summary>
        public static int nextDiamondIndex = 0;
        public static float nextDiamondDistance = 0f;

        /// <summary>
        /// Scratch values for UpdateAvatarPositionOnCityMapScreen, reused first for the player and
        /// then for the civilian.
        /// </summary>
        private static float mapPosX;
        private static float mapPosY;

        #region Grenade positioning Based Class Variables

        private static Vector3 grenadeMin = new Vector3(-150f, 1f, -150f);
        private static Vector3 grenadeMax = new Vector3(150f, 1f, 150f);

        #endregion

        #region Zombies Positioning Based Class Variables

        /// <summary>
        /// Cap for RegenerateAllZombies, rewritten on every call from the unlock flags.
        /// </summary>
        private static int NoOfZombiesPerLayout = 0;


        /// <summary>
        /// Scratch indexes used by RegenerateSlidingZombies for the chosen pooled zombie and its
        /// spawn point. Both are -3 when nothing is free.
        /// </summary>
        private static int zSlidingVecPosIndex = 0;
        private static int slzombieNum = 0;

        /// <summary>
        /// Kept between calls. UpdatingSlidingZombies copies it into each sliding zombie's
        /// RevZombieNumber, while UpdatingSlidingZombiesOld reads this shared value directly.
        /// </summary>
        private static int FreeRevZombieIndex = 0;
        /// <summary>
        /// A rev zombie is born 8 units above the spot where its sliding zombie stopped.
        /// </summary>
        private static Vector3 slidZToRevPassOffset = new Vector3(0.0f, 8.0f, 0.0f);

        public static Vector3 tempVec;
        public static float theTa;
        private static ZombiePosition zPositionTemp;
        private static int tempIndexNumber;
        private static ZombiePosition zRevPositionTemp;
        
        #endregion

        #region Wipeout poistioning specs in Class variables

        /// <summary>
        /// Trace for a ground point at Y = 0. The zombie spawns at 30, endPosition is 5 and
        /// vectorOnGround is 0. Falling 1.5 per frame it passes 6 after 16 frames and stops at 4.5
        /// after the 17th; climbing back it moves 3 per frame.
        /// </summary>
        private static Vector3 startHeightOffsetSlidingZ = new Vector3(0f, 30.0f, 0.0f);
        private static Vector3 slideDownHeightOffsetSlidingZ = new Vector3(0f, 25f, 0f);
        private static Vector3 slidingZSpeed = new Vector3(0f, 1.5f, 0f);

        /// <summary>
        /// Ribbons end up 11 above the ring centre and zoom balls 13, because GetPosInACircle
        /// already adds 1 to Y.
        /// </summary>
        private static Vector3 ribbonBallHeightOffset = new Vector3(0f, 10f, 0f);
        private static Vector3 zoomBallStartOffset = new Vector3(0f, 12f, 0f);

        #endregion


        #region Boundary Lights Offset

        public static Vector3 boundaryLightOffset = new Vector3(0f, 20f, 0f);

        #endregion

        #region Script Scene Lights

        public static Vector3 scriptLightPos1 = new Vector3(-322f, 0f, -307f);
        public static Vector3 scriptLightPos2 = new Vector3(-420f, 0f, -350f);

        // these for wipe out in post setting
        public static Vector3 wipeOutLightPos1 = new Vector3(-375f, 0f, -390f);
        public static Vector3 wipeOutLightPos2 = new Vector3(-475f, 0f, -390f);
        public static Vector3 wipeOutLightPos3 = new Vector3(-425f, 0f, -340f);
        public static Vector3 wipeOutLightPos4 = new Vector3(-425f, 0f, -440f);
        public static Vector3 centralLightPos = new Vector3(-425f, 0f, -390f);

        /// <summary>
        /// The PositionSpotLight methods switch these lights on or off by scene. In the script
        /// scene, Light2 also flickers under UpdateLightsInScriptScene.
        /// </summary>
        public static SpotLight Light1;
        public static SpotLight Light2;
        public static SpotLight Light3;
        public static SpotLight Light4;
        public static SpotLight Light5;
        public static SpotLight Light6;

        public static SpotLight  CentralLight;


        /// <summary>
        /// The PositionSpotLight methods set this to 0.1 for adventure and Wipeout and to 0.2 for
        /// the script scene.
        /// </summary>
        public static AmbientLight ambientLight1;

        /// <summary>
        /// Counts script-scene frames. The flicker and its sound start on the 151st frame.
        /// </summary>
        public static int ScriptSceneLightCounter = 0;
        public static bool ScriptSceneLightIntenseIncreasingCanStart = false;

        public static bool IsScriptSceneLightIncreasing;
        #endregion
        
        #region For ambient light and sound effects

        /// <summary>
        /// UpdateBreathSound counts adventure frames and plays the breath sound every 401st call.
        /// </summary>
        public static int BreathSoundCounter = 0;

        #endregion

        /// <summary>
        /// The same point serves as the centre for the audience ring, the ribbons, the zoom balls
        /// and VielAroundQueen.
        /// </summary>
        private static Vector3 audienceCenter = new Vector3(-425f, 0f, -390f);
        /// <summary>
        /// UpdateAudiences adds and subtracts this on alternate frames, so each member swings
        /// between two points 0.3 apart in X and 0.5 apart in Z.
        /// </summary>
        private static Vector3 swingIncr = new Vector3(0.3f, 0f, 0.5f);


        /// <summary>
        /// The hero rises 1 unit per frame and falls 0.2, so a 10-unit jump takes 10 frames up and
        /// 50 frames down.
        /// </summary>
        private static Vector3 jumpUpVectorIncr = new Vector3(0f, 1f, 0f);
        private static Vector3 jumpDownVectorIncr = new Vector3(0f, 0.2f, 0f);
        #region Random Positions for Diamonds and Mags

        /// <summary>
        /// Set by PositionDiamonds. Until then it is 0, and the diamond loops in UpdateTheArrow and
        /// VerifyDiamondsCollection do nothing.
        /// </summary>
        private static int NoOfDiamondsPerLevel = 0;

        /// <summary>
        /// Scratch values that hold the random choice inside the APositionFor...2 and ...3 helpers.
        /// </summary>
        private static int randomDiamLayNumber = 0;
        private static int randomMagaLayNumber = 0;

        #endregion

        #region New Updations

        public static Vector3 eulerRotforUFO = new Vector3(0f, 0f, 0f);
        public static Vector3 bulletrotOffsetforUFO = new Vector3(0f, 0f, 0f);
        public static Matrix bulletRotforUFO;

        public static Vector3 eulerRot = new Vector3(0f, 0f, 0f);
        public static Vector3 missilerotOffset = new Vector3(0f, 0f, 0f);
        public static Matrix missileRot;


        #endregion
        #endregion
        #endregion

        #region Update

        public static int counterToTest = 0;

        public SceneEnv()
        {

        }
        /// <summary>
        /// Per-frame entry point. Which branch runs depends on LevelScriptSceneDone and gameTheme,
        /// and the order of the calls inside each branch matters for the flags they share.
        /// </summary>
        public static void Update()
        {

            #region FOR ADAVENTURE MAP
            // Until the script scene is over, only the script branch at the bottom runs: intro
            // sound, zombie revival and the light flicker.
            if (LevelScriptSceneDone)
            {
                if (gameTheme == GameTheme.Adventure)
                {
                    // The position lists must exist before anything asks for spawn points, so they
                    // are built here first, once each, before the regeneration calls below.
                    if (!IsZombiePositionsLoadingDone)
                    {
                        // verify to set the zombie randomm positions into list
                        LoadZombiePositionVectors();

                        IsZombiePositionsLoadingDone = true;
                    }
                    if (!IsRevZombiePositionsLoadingDone)
                    {

                        LoadRevZombiePositionVectors();

                        IsRevZombiePositionsLoadingDone = true;
                    }

                    // The flag flips once, on the first frame the three-count timer reports done,
                    // and is never cleared here.
                    if (!LevelInitialSettingsTakenPlace)
                    {
                        if (LevelInitSetsCT.CheckTimeCounter(3))
                        {
                            LevelInitialSettingsTakenPlace = true;
                        }
                    }

                    #region Update For Adventure Mode

                    // ReloadGun runs before UpdateTheArrow so the arrow sees this frame's
                    // IsReloadingGun.
                    ReloadGun();

                    RegenerateAllZombies();

                    // The block above has always set this flag by this point, so sliding zombies
                    // are spawned and stepped on every adventure frame.
                    if (IsRevZombiePositionsLoadingDone)
                    {
                        RegenerateSlidingZombies();

                        UpdatingSlidingZombies();
                    }

                    // Once the first four magazines are collected, the second batch is shown a
                    // single time, guarded by IsNew4MagzPositioned.
                    IsAll4MagzConsumed = ISAllMagsPickedUP();

                    if (IsAll4MagzConsumed)
                    {
                        if (!IsNew4MagzPositioned)
                        {
                            UpdateMagazines();

                            IsNew4MagzPositioned = true;
                        }
                    }
                    LevelBasedSceneUpdateForAdventure();

                    // Fades out blood planes whose five-count timer has run out.
                    CommonLevelSceneUpdate();

                    // Refreshes CurrentLayOutPartIndex from the player's current position for the
                    // selected layout.
                    VerifyTheCurrrentLayoutPartIndex();


                    VerifyMagazinesCollection();
                    VerifyDiamondsCollection();

                    UpdateTheArrow();


                    // Turns the civilian's health and the battery level into bar heights for the
                    // HUD.
                    UpdateHealth(0, 80, 20);
                    UpdateBatteryHealth(0, 80, 20);

                    UpdateBreathSound();

                    #endregion

                    // Only the smoke system is advanced each frame. DrawParticleSystem draws all
                    // three systems.
                    ParticlesUpdate();
                }
                else if (gameTheme == GameTheme.Wipeout)
                {
                    #region Update For WIPE OUT

                    // In Wipeout the jump step runs first, then the main zombie is revived if
                    // hidden, then up to 12 real zombies are regenerated.
                    MakeHeroJumpInWipeOut();

                    if (ScriptMainZombie.body.AnimationSceneObject.Visibility == ObjectVisibility.Off)
                    {
                        ScriptMainZombie.ReGenerateThisZombie(true,true);
                    }

                    RegenerateAllZombiesForWipeOut();

                    // The ribbons need the main dance flag. The zoom balls and audience sway need
                    // the sub-zombie dance flag. Both run only after the veil unlock.
                    if (QueenCarnivalRemoveVielUnlocked)
                    {
                        if (IsMainZombieDanceCanStart)
                        {
                            UpdateRibbonRools();
                        }

                        if (IsSubZombiesDanceCanStart)
                        {
                            UpdateZoomBalls();

                            UpdateAudiences();
                        }
                    }

                    #endregion
                }
            }
            else
            {
                // The intro is restarted only when another sound is current and introSoundCounter
                // is still below 1.
                if (Engine.GameSound.SoundName != "intro_2")
                {
                    if (introSoundCounter < 1)
                    {
                        Engine.GameSound.SoundName = "intro_2";
                        Engine.GameSound.PlaySound();
                    }
                }
                // Here LevelScriptSceneDone is false, so every revived zombie gets true as its
                // first ReGenerateThisZombie argument.
                RegenerateAllZombies();
                if (ScriptMainZombie.body.AnimationSceneObject.Visibility == ObjectVisibility.Off)
                {
                    ScriptMainZombie.ReGenerateThisZombie(true, true);
                }

                // Drives the timed flicker of Light2 in the script scene.
                UpdateLightsInScriptScene();
            }
            #endregion
        }

        /// <summary>
        /// Keeps ArrowObject 4 units above and 12 ahead of the gun and turns it toward the nearest
        /// uncollected diamond. The yaw comes from Util.AngleTo plus 3.14, about half a turn; with
        /// no target the rotation is zero.
        /// </summary>
        public static void UpdateTheArrow()
        {
            // Only the gun's yaw is used, so pitch and roll from a reload tilt never tip the
            // arrow.
            gunYawRotation = new Vector3(0f, player.currentGun.body.EulerRotation.Y, 0f);
            ArrowRotationMatrix = MathUtil.Vector3ToMatrix(gunYawRotation);
            // arrowOffset (0, 4, -12) is turned by the gun's yaw, so the arrow stays 12 units
            // ahead of the gun and 4 units up whichever way the player faces.
            rotatedArrowOffset = Vector3.Transform(arrowOffset, ArrowRotationMatrix);

            // The 600-unit search limit also decides the arrow's visibility, because
            // FindTheClosestDiamondIndex stores the distance it found in nextDiamondDistance.
            nextDiamondIndex = FindTheClosestDiamondIndex(600f, player.currentGun.body.Position);

            if (nextDiamondIndex >= 0)
            {
                 ArrowObject.body.EulerRotation =  new Vector3(0, Util.AngleTo(lstDiamonds[nextDiamondIndex].body.Position, player.currentGun.body.Position).Y + 3.14f, 0);
            }
            else
            {
                ArrowObject.body.EulerRotation = Vector3.Zero;
            }


            // During a reload the gun is being tilted, so the arrow keeps its last position
            // instead of jumping with it.
            if (!IsReloadingGun)
            {
                ArrowObject.body.Position = player.currentGun.body.Position + rotatedArrowOffset;
            }
            // nextDiamondDistance is set as a side effect of FindTheClosestDiamondIndex. When no
            // diamond is found it holds 600, so the arrow shows only when a diamond is within 75
            // units.
            if (nextDiamondDistance < 75)
            {
                ArrowObject.sceneObject.Visibility = ObjectVisibility.Rendered;
            }
            else
            {
                ArrowObject.sceneObject.Visibility = ObjectVisibility.Off;
            }
            // UpdateWorld applies the new position, rotation and visibility to the scene object.
            ArrowObject.UpdateWorld();
        }

        /// <summary>
        /// Returns the index of the nearest uncollected diamond among the first
        /// NoOfDiamondsPerLevel entries that lies strictly closer than MinDistance, or -3 if there
        /// is none. For example, with uncollected diamonds at 120 and 40 units and a limit of 600,
        /// the minimum drops to 120 and then 40, and that index comes back with nextDiamondDistance
        /// = 40. On equal distances the earlier index wins.
        /// </summary>
        public static int FindTheClosestDiamondIndex(float MinDistance, Vector3 currPos)
        {
            localMinDistance = MinDistance;

            //We want the closest landmark 


            for (int i = 0; i < NoOfDiamondsPerLevel; i++)
            {
                if (!lstDiamonds[i].IsCollected)
                {
                    localTempDistance = Vector3.Distance(lstDiamonds[i].body.Position, currPos);

                    if (localTempDistance < localMinDistance)
                    {
                        localMinDistance = localTempDistance;
                        localIndex = i;
                    }
                }
            }
            if (localMinDistance < MinDistance)
            {
                nextDiamondDistance = localMinDistance;
                return localIndex;
            }
            else
            {
                nextDiamondDistance = MinDistance;
                return -3;
            }
        }

        /// <summary>
        /// Starts a reload after 6 shots when magazines remain. During the reload it tilts the gun
        /// by (-0.01, 0.01, 0) each frame until reloadCT.CheckTimeCounter(0.5) returns true. Then
        /// it restores the stored rotation, spends one magazine and sets totalbullets to 6.
        /// </summary>
        public static void ReloadGun()
        {
            // With 6 or more shots fired and no magazines, nothing resets, so this test repeats
            // every frame until a magazine is picked up.
            if (NoOfBulletsFired >= 6)
            {
                if (player.pistol.totalmags > 0)
                {
                    NoOfBulletsFired = 0;
                    IsReloadingGun = true;

                    // The rotation is saved before the tilt begins so the gun can be put back
                    // exactly.
                    gunStoredRotation = player.currentGun.body.EulerRotation;
                    reloadCT.timeFlagStart = false;
                }
            }


            if (IsReloadingGun)
            {
                // The reload sound plays once per reload. The flag is cleared only when the reload
                // completes.
                if (!IsReloadSoundPlayed)
                {
                    Engine.GameSound.SoundName = "gun_reload";
                    Engine.GameSound.PlaySound();
                    IsReloadSoundPlayed = true;
                }

                player.currentGun.body.EulerRotation +=new Vector3(-0.01f, 0.01f, 0);
                if (reloadCT.CheckTimeCounter(0.5f))
                {
                    // The magazine count is checked again here because it could have changed
                    // during the reload. If it reached zero, IsReloadingGun stays true, the tilt
                    // keeps going and the timer keeps resetting the rotation.
                    if (player.pistol.totalmags > 0)
                    {
                        IsReloadingGun = false;
                        player.pistol.totalmags--;
                        player.pistol.totalbullets = 6;
                        IsReloadSoundPlayed = false;
                    }
                    player.currentGun.body.EulerRotation = gunStoredRotation;
                }
            }
        }

        /// <summary>
        /// Chooses the box lookup that matches LayoutNumberSelected. Any value other than 0 or 1
        /// uses the 22 boxes of layout 3.
        /// </summary>
        public static void VerifyTheCurrrentLayoutPartIndex()
        {
            if (LayoutNumberSelected == 0)
            {
                CurrentLayOutPartIndex = GetTheCurrentLayout1PartIndex();
            }
            else if (LayoutNumberSelected == 1)
            {
                CurrentLayOutPartIndex = GetTheCurrentLayout2PartIndex();
            }
            else
            {
                CurrentLayOutPartIndex = GetTheCurrentLayout3PartIndex();
            }
        }

        /// <summary>
        /// Checks 15 boxes, which must match the length of lstLayNew1BBs for layout 1. Only full
        /// containment counts; a position on a box edge gives Intersects and is skipped.
        /// </summary>
        public static int GetTheCurrentLayout1PartIndex()
        {
            for (int i = 0; i < 15; i++)
            {
                if (lstLayNew1BBs[i].LOBBox.Contains(player.currentGun.body.Position) == ContainmentType.Contains)
                    return i;
            }
            return -3;
        }

        /// <summary>
        /// Same full-containment test as layout 1, over the 18 boxes of lstLayNew2BBs. With
        /// overlapping boxes the lowest index wins, and -3 means none.
        /// </summary>
        public static int GetTheCurrentLayout2PartIndex()
        {
            for (int i = 0; i < 18; i++)
            {
                if (lstLayNew2BBs[i].LOBBox.Contains(player.currentGun.body.Position) == ContainmentType.Contains)
                    return i;
            }
            return -3;
        }
        
        /// <summary>
        /// Same test over the 22 boxes of lstLayNew3BBs, returning the first box that contains the
        /// gun position or -3.
        /// </summary>
        public static int GetTheCurrentLayout3PartIndex()
        {
            for (int i = 0; i < 22; i++)
            {
                if (lstLayNew3BBs[i].LOBBox.Contains(player.currentGun.body.Position) == ContainmentType.Contains)
                    return i;
            }
            return -3;
        }

        /// <summary>
        /// Scans every entry of lstDiamonds, not only the first NoOfDiamondsPerLevel, and returns
        /// true for an empty list.
        /// </summary>
        public static bool CheckStatusDiamondsCollected()
        {
            for (int i = 0; i < lstDiamonds.Count; i++)
            {
                if (lstDiamonds[i].IsCollected == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Collects any shown magazine within 5 units of the lifted gun position, but only while
        /// the player holds 7 magazines or fewer. Each pickup adds 5. Starting at 3 with two
        /// magazines in range, the first raises the count to 8 and the second is then refused.
        /// </summary>
        public static void VerifyMagazinesCollection()
        {
            for (int i = 0; i < lstMagazines.Count; i++)
            {
                if (!lstMagazines[i].IsCollected)
                {
                    // Because of this check the count can reach at most 12 through pickups (7 +
                    // 5).
                    if (player.pistol.totalmags <= 7)
                    {
                        if (Vector3.Distance(lstMagazines[i].body.Position, player.currentGun.body.Position + diamondCollOffset) <= 5)
                        {
                            Engine.GameSound.SoundName = "mag_pickup_1";
                            Engine.GameSound.PlaySound();

                            lstMagazines[i].IsCollected = true;
                            player.pistol.totalmags += 5;

                            // The magazine is hidden, not removed, so PositionMagazines and
                            // UpdateMagazines can show the same entry again.
                            lstMagazines[i].sceneObject.Visibility = ObjectVisibility.Off;
                            lstMagazines[i].UpdateWorld();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects each uncollected diamond among the first NoOfDiamondsPerLevel that lies within
        /// 5 units of the lifted gun position, plays the pickup sound and hides it.
        /// </summary>
        public static void VerifyDiamondsCollection()
        {
            for (int i = 0; i < NoOfDiamondsPerLevel; i++)
            {
                if (!lstDiamonds[i].IsCollected)
                { 
                    if (Vector3.Distance(lstDiamonds[i].body.Position, player.currentGun.body.Position + diamondCollOffset) <= 5)
                    {
                        Engine.GameSound.SoundName = "pick_2";
                        Engine.GameSound.PlaySound();

                        lstDiamonds[i].IsCollected = true;
                        NoOfDiamondsCollected++;
                        lstDiamonds[i].sceneObject.Visibility = ObjectVisibility.Off;
                        lstDiamonds[i].UpdateWorld();
                      
                    }
                }
            }
            // Update calls this method and not VerifyCheckPointsReaching, so the checkpoint
            // message is closed here as well once checkPointCT.CheckTimeCounter(5) returns true.
            if (!IsMessageForCheckPointReachShown)
            {
                if (checkPointCT.CheckTimeCounter(5))
                {
                    IsMessageForCheckPointReachShown = true;
                }
            }


        }
        /// <summary>
        /// Marks each unreached checkpoint within 5 units of the gun as reached. It then restarts
        /// checkPointCT and clears IsMessageForCheckPointReachShown so the message shows until the
        /// five-count check passes.
        /// </summary>
        public static void VerifyCheckPointsReaching()
        {
            for (int i = 0; i < lstCheckPoints.Count; i++)
            {
                if (!lstCheckPoints[i].IsReached)
                {
                    if (Vector3.Distance(lstCheckPoints[i].body.Position, player.currentGun.body.Position) <= 5)
                    {
                        lstCheckPoints[i].IsReached = true;
                        IsMessageForCheckPointReachShown = false;
                        checkPointCT.timeFlagStart = false;
                    }
                }
            }
            if (!IsMessageForCheckPointReachShown)
            {
                if (checkPointCT.CheckTimeCounter(5))
                {
                    IsMessageForCheckPointReachShown = true;
                }
            }
        }

        /// <summary>
        /// The counter climbs 1 to 401. The call that reaches 401 plays "breath_2" and resets it to
        /// 0, so the sound repeats every 401 calls.
        /// </summary>
        public static void UpdateBreathSound()
        {
            BreathSoundCounter++;
            if (BreathSoundCounter > 400)
            {
                Engine.GameSound.SoundName = "breath_2";
                Engine.GameSound.PlaySound();

                BreathSoundCounter = 0;
            }
        }

        /// <summary>
        /// Waits 150 frames, plays "electric_3" once, then swings Light2 down by 0.3 per frame
        /// until it reaches 0 or less and back up until it reaches 1.5 or more, for as long as the
        /// script scene runs.
        /// </summary>
        public static void UpdateLightsInScriptScene()
        {
            ScriptSceneLightCounter++;
            if (ScriptSceneLightCounter > 150)
            {
                // This flag makes the sound and the initial direction (downward) happen only on
                // the first frame past 150.
                if (!ScriptSceneLightIntenseIncreasingCanStart)
                {
                    ScriptSceneLightIntenseIncreasingCanStart = true;
                    IsScriptSceneLightIncreasing = false;

                    Engine.GameSound.SoundName = "electric_3";
                    Engine.GameSound.PlaySound();
                }
            }
            if (ScriptSceneLightIntenseIncreasingCanStart)
            {

                if (IsScriptSceneLightIncreasing == false)
                {
                    Light2.Intensity -= 0.3f;
                    if (Light2.Intensity <= 0f)
                    {
                        IsScriptSceneLightIncreasing = true;
                    }
                }
                else
                {
                    Light2.Intensity += 0.3f;
                    if (Light2.Intensity >= 1.5f)
                    {
                        IsScriptSceneLightIncreasing = false;
                    }
                }

            }
        }

        /// <summary>
        /// Brings back zombies that are gone (state None: not spawned yet, or dead and hidden once
        /// their death has played) while totalZombiesGenerated is under the cap for the current
        /// unlock stage: 30, then 40, then 50. ReGenerateThisZombie is assumed to raise that count,
        /// since nothing here does.
        /// </summary>
        public static void RegenerateAllZombies()
        {

            if (QueenCarnivalUnlocked == false)
            {
                NoOfZombiesPerLayout = 30;
            }
            else
            {
                if (QueenCarnivalRemoveVielUnlocked == false)
                {
                    NoOfZombiesPerLayout = 40;
                }
                else
                {
                    NoOfZombiesPerLayout = 50;
                }
            }
            for (int i = 0; i < lstZombies.Count; i++)
            {
                if (lstZombies[i].state == ZombieState.None)
                {
                    if (totalZombiesGenerated < NoOfZombiesPerLayout)
                    {
                        // Before the script scene ends the first ReGenerateThisZombie argument is
                        // true; afterwards it is false.
                        if (LevelScriptSceneDone)
                        {
                            lstZombies[i].ReGenerateThisZombie(false, false);
                        }
                        else
                        {
                            lstZombies[i].ReGenerateThisZombie(true, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same revival pattern as RegenerateAllZombies, over lstRealZombies, with a fixed cap of
        /// 12 on the shared totalZombiesGenerated counter.
        /// </summary>
        public static void RegenerateAllZombiesForWipeOut()
        {
            for (int i = 0; i < lstRealZombies.Count; i++)
            {
                if (lstRealZombies[i].state == ZombieState.None)
                {
                    if (totalZombiesGenerated < 12)
                    {
                        if (LevelScriptSceneDone)
                        {
                            lstRealZombies[i].ReGenerateThisZombie( false, false);
                        }
                        else
                        {
                            lstRealZombies[i].ReGenerateThisZombie( true, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Revives every rev zombie in state None while totalRevZombiesGenerated is below
        /// totalRevZombiestobeShot.
        /// </summary>
        public static void RegenerateAllRevZombies()
        {
            for (int i = 0; i < lstRevZombies.Count; i++)
            {
                if (lstRevZombies[i].state == RevZombieState.None)
                {
                    if (totalRevZombiesGenerated < totalRevZombiestobeShot)
                    {
                        lstRevZombies[i].ReGenerateThisZombie();
                    }

                }
            }
        }

        /// <summary>
        /// Places at most one sliding zombie per call. It needs a free pooled zombie and an
        /// unclaimed rev spawn point. The point is claimed only after a zombie is found, and points
        /// are not released here. So placements are limited by the list size: 40 for layouts 1 and
        /// 2, 44 for layout 3.
        /// </summary>
        public static void RegenerateSlidingZombies()
        {


            if (QueenCarnivalUnlocked == false)
            {
                NoOfSlidingZombies = 40;
            }
            else
            {
                if (QueenCarnivalRemoveVielUnlocked == false)
                {
                    NoOfSlidingZombies = 30;
                }
                else
                {
                    NoOfSlidingZombies = 40;
                }
            }
            if (NoOfSlidingZombiesGenerated < NoOfSlidingZombies)
            {
                slzombieNum = GetTheFreeSlidingZombieIndex();

                if (slzombieNum >= 0)
                {

                    zSlidingVecPosIndex = GiveARevZombiePositionVectorIndex();
                    if (zSlidingVecPosIndex >= 0)
                    {
                        // The zombie starts 30 above the spawn point. endPosition and
                        // vectorOnGround are derived from that start, so the slide is purely
                        // vertical.
                        lstSlidingZombies[slzombieNum].body.Position = lstRevZombiePositions[zSlidingVecPosIndex].zPosition + startHeightOffsetSlidingZ;

                        // The layout part of the spawn point is copied so the zombie knows which
                        // part of the layout it belongs to.
                        lstSlidingZombies[slzombieNum].layoutPosNumberIndex = lstRevZombiePositions[zSlidingVecPosIndex].layoutPartNumber;

                        lstSlidingZombies[slzombieNum].startPosition = lstSlidingZombies[slzombieNum].body.Position ;
                        lstSlidingZombies[slzombieNum].endPosition = lstSlidingZombies[slzombieNum].body.Position - slideDownHeightOffsetSlidingZ;
                        lstSlidingZombies[slzombieNum].vectorOnGround = lstSlidingZombies[slzombieNum].body.Position - startHeightOffsetSlidingZ;
                        lstSlidingZombies[slzombieNum].speedDown = slidingZSpeed;
                        lstSlidingZombies[slzombieNum].vectorPositionIndex = zSlidingVecPosIndex;
                        // The pooled entry may have been used before, so every state flag is reset
                        // before the zombie is shown.
                        lstSlidingZombies[slzombieNum].IsAlive = true;
                        lstSlidingZombies[slzombieNum].CanSlide = false;
                        lstSlidingZombies[slzombieNum].IsZombieGenerated = false;
                        lstSlidingZombies[slzombieNum].IsZombieDied = false;
                        lstSlidingZombies[slzombieNum].IsSlidingDown = false;
                        lstSlidingZombies[slzombieNum].sceneObject.Visibility = ObjectVisibility.Rendered;

                        NoOfSlidingZombiesGenerated++;
                        lstSlidingZombies[slzombieNum].UpdateWorld();


                    }
                }
            }
        }

        /// <summary>
        /// Steps each live sliding zombie. It waits at its start height until the player comes
        /// within 10 of its ground point, then slides down. At the bottom it turns into a pooled
        /// RevZombie and hides itself. If the player walks away it kills that zombie and climbs
        /// back at double speed. When the rev zombie is Dead it retires, which frees its pool slot.
        /// </summary>
        public static void UpdatingSlidingZombies()
        {
            for (int i = 0; i < lstSlidingZombies.Count; i++)
            {
                if (lstSlidingZombies[i].IsAlive)
                {
                    // Every live sliding zombie is turned each frame to face the player, using
                    // only the yaw.
                    lstSlidingZombies[i].body.EulerRotation = new Vector3(0, Util.AngleTo( player.currentGun.body.Position, lstSlidingZombies[i].body.Position).Y,0);

                    if (!lstSlidingZombies[i].CanSlide)
                    {
                        if (Vector3.Distance(lstSlidingZombies[i].vectorOnGround, player.currentGun.body.Position) <= 10)
                        {
                            lstSlidingZombies[i].CanSlide = true;
                            lstSlidingZombies[i].IsSlidingDown = true;
                        }
                    }
                    else
                    {

                        if (lstSlidingZombies[i].IsSlidingDown)
                        {
                            // It descends 1.5 per frame while above endPosition. See the field
                            // trace for where it comes to rest.
                            if (lstSlidingZombies[i].body.Position.Y > lstSlidingZombies[i].endPosition.Y)
                            {
                                lstSlidingZombies[i].body.Position -= lstSlidingZombies[i].speedDown;
                            }
                            else
                            {
                                if (!lstSlidingZombies[i].IsZombieGenerated)
                                {
                                    FreeRevZombieIndex = GetTheFreeRevZombieIndex();

                                    // A free rev zombie is taken from the pool and born 8 units
                                    // above the stop point. Its index is kept in RevZombieNumber
                                    // for the later checks.
                                    if (FreeRevZombieIndex >= 0)
                                    {
                                        lstSlidingZombies[i].RevZombieNumber = FreeRevZombieIndex;

                                        lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.Off;

                                        lstRevZombies[FreeRevZombieIndex].GiveBirthToThisZombie(lstSlidingZombies[i].body.Position + slidZToRevPassOffset);

                                        lstSlidingZombies[i].IsZombieGenerated = true;

                                        // The rope with the same index as this sliding zombie is
                                        // moved to where the zombie stopped.
                                        lstRopes[i].body.Position = lstSlidingZombies[i].body.Position;
                                    }
                                    else
                                    {
                                        // With no free rev zombie, clearing IsSlidingDown sends
                                        // this zombie into the climb branch below, and it
                                        // reappears at the top.
                                        lstSlidingZombies[i].IsSlidingDown = false;
                                        lstSlidingZombies[i].IsZombieGenerated = false;
                                        lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.Rendered;
                                    }
                                }
                                else
                                {
                                    // Once the spawned rev zombie reaches Dead, this sliding
                                    // zombie clears all its flags and stays hidden, so
                                    // GetTheFreeSlidingZombieIndex can reuse it.
                                    if (lstRevZombies[lstSlidingZombies[i].RevZombieNumber].state == RevZombieState.Dead)
                                    {
                                        lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.Off;
                                        lstSlidingZombies[i].IsAlive = false;
                                        lstSlidingZombies[i].CanSlide = false;
                                        lstSlidingZombies[i].IsZombieDied = false;
                                        lstSlidingZombies[i].IsZombieGenerated = false;

                                        lstSlidingZombies[i].IsSlidingDown = false;
                                    }
                                    else if (Vector3.Distance(lstSlidingZombies[i].vectorOnGround, player.currentGun.body.Position) > 10)
                                    {
                                        // When the player leaves the 10-unit radius, the zombie
                                        // reappears, heads back up and kills its rev zombie so the
                                        // pool entry can be reused.
                                        lstSlidingZombies[i].IsSlidingDown = false;
                                        lstSlidingZombies[i].IsZombieGenerated = false;
                                        lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.Rendered;
                                       

                                        if (lstSlidingZombies[i].RevZombieNumber >= 0)
                                        {
                                            lstRevZombies[lstSlidingZombies[i].RevZombieNumber].KillThisZombie();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // It climbs at twice the descent speed until it rises above
                            // startPosition, overshooting by up to 3. Then CanSlide is cleared and
                            // it waits for the player again.
                            if (lstSlidingZombies[i].body.Position.Y <= lstSlidingZombies[i].startPosition.Y)
                            {
                                lstSlidingZombies[i].body.Position += lstSlidingZombies[i].speedDown * 2;
                            }
                            else
                            {
                                lstSlidingZombies[i].CanSlide = false;
                            }
                        }
                    }
                    lstSlidingZombies[i].UpdateWorld();
                }

            }
        }

        /// <summary>
        /// A variant of UpdatingSlidingZombies with the same slide and climb. When a rev zombie
        /// dies it only hides the sliding zombie and sets IsZombieDied, which blocks any new birth.
        /// Its walk-away check runs on every frame at the bottom and kills the rev zombie at the
        /// shared FreeRevZombieIndex. It does not move any rope.
        /// </summary>
        public static void UpdatingSlidingZombiesOld()
        {
            for (int i = 0; i < lstSlidingZombies.Count; i++)
            {
                if (lstSlidingZombies[i].IsAlive)
                {
                    lstSlidingZombies[i].body.EulerRotation = new Vector3(0, Util.AngleTo(player.currentGun.body.Position, lstSlidingZombies[i].body.Position).Y, 0);

                    if (!lstSlidingZombies[i].CanSlide)
                    {
                        if (Vector3.Distance(lstSlidingZombies[i].vectorOnGround, player.currentGun.body.Position) <= 10)
                        {
                            lstSlidingZombies[i].CanSlide = true;
                            lstSlidingZombies[i].IsSlidingDown = true;
                        }
                    }
                    else
                    {

                        if (lstSlidingZombies[i].IsSlidingDown)
                        {
                            if (lstSlidingZombies[i].body.Position.Y > lstSlidingZombies[i].endPosition.Y)
                            {
                                lstSlidingZombies[i].body.Position -= lstSlidingZombies[i].speedDown;
                            }
                            else
                            {
                                if (!lstSlidingZombies[i].IsZombieGenerated)
                                {
                                    if (!lstSlidingZombies[i].IsZombieDied)
                                    {
                                        FreeRevZombieIndex = GetTheFreeRevZombieIndex();

                                        if (FreeRevZombieIndex >= 0)
                                        {
                                            lstSlidingZombies[i].RevZombieNumber = FreeRevZombieIndex;

                                            lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.Off;

                                            lstRevZombies[FreeRevZombieIndex].GiveBirthToThisZombie(lstSlidingZombies[i].body.Position + slidZToRevPassOffset);

                                            lstSlidingZombies[i].IsZombieGenerated = true;
                                        }
                                        else
                                        {
                                            lstSlidingZombies[i].IsSlidingDown = false;
                                            lstSlidingZombies[i].IsZombieGenerated = false;
                                            lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.Rendered;
                                        }

                                    }
                                }
                                else
                                {
                                    if (lstRevZombies[lstSlidingZombies[i].RevZombieNumber].state == RevZombieState.Dead)
                                    {
                                        lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.Off;
                                        lstSlidingZombies[i].IsAlive = false;
                                        lstSlidingZombies[i].IsZombieDied = true;
                                    }
                                }
                                if (Vector3.Distance(lstSlidingZombies[i].vectorOnGround, player.currentGun.body.Position) > 10)
                                {
                                    lstSlidingZombies[i].IsSlidingDown = false;
                                    lstSlidingZombies[i].IsZombieGenerated = false;
                                    lstSlidingZombies[i].sceneObject.Visibility = ObjectVisibility.Rendered;
                                   
                                    if (FreeRevZombieIndex >= 0)
                                    {
                                        lstRevZombies[FreeRevZombieIndex].KillThisZombie();
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (lstSlidingZombies[i].body.Position.Y <= lstSlidingZombies[i].startPosition.Y)
                            {
                                lstSlidingZombies[i].body.Position += lstSlidingZombies[i].speedDown * 2;
                            }
                            else
                            {
                                lstSlidingZombies[i].CanSlide = false;
                            }
                        }
                    }
                    lstSlidingZombies[i].UpdateWorld();
                }

            }
        }

        /// <summary>
        /// Returns the first sliding zombie that is both hidden and not alive, or -3. A zombie
        /// hidden while its rev zombie lives is still alive, so it is not handed out.
        /// </summary>
        public static int GetTheFreeSlidingZombieIndex()
        {
            for (int i = 0; i < lstSlidingZombies.Count; i++)
            {
                if ((lstSlidingZombies[i].sceneObject.Visibility == ObjectVisibility.Off) && (lstSlidingZombies[i].IsAlive == false))
                {
                    return i;
                }
            }
            return -3;
        }

        /// <summary>
        /// Returns the first rev zombie whose animation object is Off, or -3. It marks nothing, so
        /// two searches before that entry's visibility changes return the same index.
        /// </summary>
        public static int GetTheFreeRevZombieIndex()
        {
            for (int i = 0; i < lstRevZombies.Count; i++)
            {
                if (lstRevZombies[i].body.AnimationSceneObject.Visibility == ObjectVisibility.Off)
                {
                    return i;
                }
            }
            return -3;
        }

        public static void RegenerateAllRealZombies()
        {
            
        }

        public static void LevelBasedSceneUpdateForAdventure()
        {
            switch (currentLevel)
            {
                case 1:
                    break;
                case 2:

                    break;
                default:
                    break;
            }

        }

        public static void LevelBasedSceneUpdateForWipeout()
        {
            switch (currentLevel)
            {
                case 1:
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Shared per-frame work for every adventure level: for now, fading blood planes.
        /// </summary>
        public static void CommonLevelSceneUpdate()
        {
            VanishBloodPlanes();
        }

        /// <summary>
        /// Advances the smoke system by the frame's elapsed seconds.
        /// </summary>
        public static void ParticlesUpdate()
        {
            SmokeParticleSystem.Update((float)Engine.GameTime.ElapsedGameTime.TotalSeconds);
        }

        #region Functions to help in levels managing and scene updated accordingly like text strings and messsages

        /// <summary>
        /// Shows one-time task lines per level by setting showTaskContString, TaskContString, its
        /// screen position and the "sound_15" sound. The levelTask flags keep each line from
        /// repeating. Levels 2 to 5 use the first flag, and levels 1 and 4 also use the second.
        /// </summary>
        public static void ShowTaskContStringPerLevel()
        {
            switch (currentLevel)
            {
                case 1:
                    if (NoofZombiesShot <= totalZombiestobeShot )
                    {
                        if (!levelTask1Shown)
                        {
                            showTaskContString = true;
                            TaskContString = "Rescue Mr Unrest From Zombies";
                            taskContStringVector = new Vector2(290,280);
                            levelTask1Shown = true;
                            Engine.GameSound.SoundName = "sound_15";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    // When NoofZombiesShot equals totalZombiestobeShot, both level-1 tests pass in
                    // the same frame. The torch line fires only if GotTorchLight is false, and it
                    // then replaces the first line's text.
                    if (NoofZombiesShot >= totalZombiestobeShot)
                    {
                        if (!levelTask2Shown)
                        {
                            if (!GotTorchLight)
                            {
                                showTaskContString = true;
                                TaskContString = "Collect the TorchLight";
                                taskContStringVector = new Vector2(340, 280);
                                levelTask2Shown = true;
                                Engine.GameSound.SoundName = "sound_15";
                                Engine.GameSound.PlaySound();
                            }
                        }
                    }
                    break;
                case 2:
                    if (NoofZombiesShot <= totalZombiestobeShot )
                    {
                        if (!levelTask1Shown)
                        {
                            showTaskContString = true;
                            TaskContString = "Use Y to view Tasks";
                            taskContStringVector = new Vector2(380, 280);
                            levelTask1Shown = true;
                            Engine.GameSound.SoundName = "sound_15";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    break;
                case 3:
                    if (NoofZombiesShot <= totalZombiestobeShot )
                    {
                        if (!levelTask1Shown)
                        {
                            showTaskContString = true;
                            TaskContString = "Use Y to view Tasks";
                            taskContStringVector = new Vector2(380, 280);
                            levelTask1Shown = true;
                            Engine.GameSound.SoundName = "sound_15";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    break;
                case 4:
                    if (NoofZombiesShot <= totalZombiestobeShot )
                    {
                        if (!levelTask1Shown)
                        {
                            showTaskContString = true;
                            TaskContString = "Use LB to locate Zombies";
                            taskContStringVector = new Vector2(360, 280);
                            levelTask1Shown = true;
                            Engine.GameSound.SoundName = "sound_15";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    // Level 4's second line waits for level4Task2CT.CheckTimeCounter(30), so it
                    // appears only after the first line, while zombies remain.
                    if (NoofZombiesShot <= totalZombiestobeShot )
                    {
                        if (!levelTask2Shown)
                        {
                            if (level4Task2CT.CheckTimeCounter(30))
                            {
                                showTaskContString = true;
                                TaskContString = "Lure Zombies Out of Houses";
                                taskContStringVector = new Vector2(350, 280);
                                levelTask2Shown = true;
                                Engine.GameSound.SoundName = "sound_15";
                                Engine.GameSound.PlaySound();
                            }
                        }
                    }
                    
                    break;
                case 5:
                    if (NoofZombiesShot <= totalZombiestobeShot )
                    {
                        if (!levelTask1Shown)
                        {
                            showTaskContString = true;
                            TaskContString = "Watch for House Health Also";
                            taskContStringVector = new Vector2(310, 280);
                            levelTask1Shown = true;
                            Engine.GameSound.SoundName = "sound_15";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Every 15 seconds before level 4, and every 8 seconds from level 4 on, five zombies are
        /// added and the multiply message shows while totalZombiestobeShot is below the level's
        /// total in NoOfTotalEnemiesPerLevel. currentLevel must stay inside that 30-entry array.
        /// </summary>
        public static void AddZombiesExtraPerLevel()
        {
            #region LEVEL BY LEVEL RETURN ZOMBIES TRAVERSE

            if (currentLevel < 4)
            {
                // The cap comes from NoOfTotalEnemiesPerLevel[currentLevel]. At level 2 the cap is
                // 40, so a total starting at 0 is raised eight times. A total of 38 still passes
                // the < test and would end at 43.
                if (zombieMultiplyCT.CheckTimeCounter(15f))
                {
                    if (totalZombiestobeShot < NoOfTotalEnemiesPerLevel[currentLevel])
                    {
                        showZombieIncr = true;
                        zombieString = "5";
                        totalZombiestobeShot += 5;
                        showMessageNow = true;
                        messageString = "Zombies Multiplied";
                        messageStringVector = new Vector2(480, 560);
                        // The sound is restarted only when the engine's current SoundName is not
                        // already "sound_15", so back-to-back messages do not cut it off.
                        if (Engine.GameSound.SoundName != "sound_15")
                        {
                            Engine.GameSound.SoundName = "sound_15";
                            Engine.GameSound.PlaySound();
                        }

                    }
                }
            }
            else
            {
                if (zombieMultiplyCT.CheckTimeCounter(8f))
                {
                    if (totalZombiestobeShot < NoOfTotalEnemiesPerLevel[currentLevel])
                    {
                        showZombieIncr = true;
                        zombieString = "5";
                        totalZombiestobeShot += 5;
                        showMessageNow = true;
                        messageString = "Zombies Multiplied";
                        messageStringVector = new Vector2(480, 560);
                        if (Engine.GameSound.SoundName != "sound_15")
                        {
                            Engine.GameSound.SoundName = "sound_15";
                            Engine.GameSound.PlaySound();
                        }
                    }
                }

            }
            #endregion
        }

        /// <summary>
        /// Collects the torch once: only while it is shown and the gun is within 6 units of it (no
        /// height lift here). The pickup hides the torch, sets GotTorchLight and posts the
        /// "Collected TorchLight" message.
        /// </summary>
        public static void CheckCollisionWithTorchLight()
        {
            if (torchLight.sceneObject.Visibility != ObjectVisibility.Off)
            {
                if (Vector3.Distance(torchLight.body.Position, player.currentGun.body.Position) <= 6)
                {
                    // switch off the torch light for hide

                    // enable the message now and start showing the torch light got message.

                    torchLight.sceneObject.Visibility = ObjectVisibility.Off;
                    torchLight.UpdateWorld();

                    GotTorchLight = true;

                    if (Engine.GameSound.SoundName != "sound_15")
                    {
                        Engine.GameSound.SoundName = "sound_15";
                        Engine.GameSound.PlaySound();
                    }

                    showMessageNow = true;
                    messageString = "Collected TorchLight";
                    messageStringVector = new Vector2(460, 560);

                }
            }
        }

        #endregion

        #region Ribbon Positiing update per level of wipe out level

        /// <summary>
        /// On the first call each hidden ribbon is placed on a ring 40 to 70 units around the
        /// carnival centre, at angle i * 0.3 radians and 11 units up. On later calls it spins 0.1
        /// radians of yaw per frame.
        /// </summary>
        public static void UpdateRibbonRools()
        {
            for (int i = 0; i < lstRibbons.Count; i++)
            {
                if (lstRibbons[i].sceneObject.Visibility == ObjectVisibility.Off)
                {

                    lstRibbons[i].body.Position = GetPosInACircle(new Vector3(-425f, 0f, -390f), 40, 70, i * 0.3f) + ribbonBallHeightOffset;
                    lstRibbons[i].sceneObject.Visibility = ObjectVisibility.All;
                }
                else
                {
                    lstRibbons[i].body.EulerRotation += new Vector3(0f, 0.1f, 0f);
                }

                lstRibbons[i].UpdateWorld();
            }
        }

        /// <summary>
        /// Same pattern as the ribbons: a ring 80 to 85 units out, at angle i * 0.4 radians and 13
        /// units up, then a yaw spin of 0.1 per frame.
        /// </summary>
        public static void UpdateZoomBalls()
        {
            for (int i = 0; i < lstZoomBalls.Count; i++)
            {
                if (lstZoomBalls[i].sceneObject.Visibility == ObjectVisibility.Off)
                {
                    lstZoomBalls[i].body.Position = GetPosInACircle(new Vector3(-425f, 0f, -390f), 80, 85, i * 0.4f) + zoomBallStartOffset;
                    lstZoomBalls[i].sceneObject.Visibility = ObjectVisibility.All;
                }
                else
                {
                    lstZoomBalls[i].body.EulerRotation += new Vector3(0f, 0.1f, 0f);
                }

                lstZoomBalls[i].UpdateWorld();
            }
        }


        #endregion

        /// <summary>
        /// During the script scene X goes 1, 2, 3, 4, 5 and then wraps to 0, a six-frame sideways
        /// jitter. Once the scene is done X stays where it last was.
        /// </summary>
        public static void UpdateFullShakeRectangle()
        {
            if (!LevelScriptSceneDone)
            {
                fullScreenShakeRect.X++;
                if (fullScreenShakeRect.X > 5)
                    fullScreenShakeRect.X = 0;

            }
        }


        public static void AddStreetLightsOnPurchase()
        {
          
        }

        /// <summary>
        /// Each time firstLevelSpotLightTC.CheckTimeCounter(8f) returns true, spotLight1 loses 0.1
        /// intensity.
        /// </summary>
        public static void UpdateSpotLight1ForLevel1()
        {
            if (firstLevelSpotLightTC.CheckTimeCounter(8f))
            {
                spotLight1.Intensity -= 0.1f;
            }
        }

        /// <summary>
        /// Maps world X from -400..400 onto 160..920 and world Z onto 160..520 on the map screen. A
        /// player at the origin lands at (540, 340), since 400 / 800 * 760 + 160 = 540 and 400 /
        /// 800 * 360 + 160 = 340. The civilian marker uses Man1 first, then Woman1.
        /// </summary>
        public static void UpdateAvatarPositionOnCityMapScreen()
        {
            mapPosX =  (player.currentGun.body.Position.X + 400)/(800) * 760;
            mapPosY = (player.currentGun.body.Position.Z + 400) / (800)*360;

            mapPosX += 160;
            mapPosY += 160;
            CharacterblinkPos = new Vector2(mapPosX, mapPosY);

            if (IsManPresentPerLevel)
            {
                mapPosX = (Man1.body.Position.X + 400) / (800) * 760;
                mapPosY = (Man1.body.Position.Z + 400) / (800) * 360;
            }
            else if (IsWomanPresentPerLevel)
            {
                mapPosX = (Woman1.body.Position.X + 400) / (800) * 760;
                mapPosY = (Woman1.body.Position.Z + 400) / (800) * 360;
            }
            mapPosX += 160;
            mapPosY += 160;
            CivilianblinkPos = new Vector2(mapPosX, mapPosY);

            
           
        }
        #endregion
        
        #region Functions

        /// <summary>
        /// This function is used to Exit a grenade when it time comes.
        /// </summary>
        public static void ResetGrenades()
        {
            NoofGrenadeHit = 0;
            // Every grenade in the static Player.lstgrenade goes back to None, whatever state it
            // was in.
            for(int i=0; i<Player.lstgrenade.Count; i++)
            {   
               Player.lstgrenade[i].state = BulletModelState.None ;
            
            }
        
        }

     
        /// <summary>
        /// Sets up DebrisParticleSystem for a 100-particle burst with a lifetime of 1 at
        /// positionPart. It also sets the chunk texture, a blue end color and the engine camera's
        /// position for the particle system.
        /// </summary>
        public static void ExplodeParticlesAT(Vector3 positionPart, Color localColor)
        {
            // here we are going to program the explosion of particle system at a given point.
            // usually the collision of bullet with zombies. not the bullet with Bounded boundary.

            DebrisParticleSystem.Emitter.BurstParticles = 100;
            DebrisParticleSystem.LifeTimeOfParticles = 1f;
            DebrisParticleSystem.SetTexture("Textures/NewTex/reddish_yellow_chunk");
            DebrisParticleSystem.EndColorOfUser = Color.Blue;
            DebrisParticleSystem.Emitter.PositionData.Position = positionPart;
            DebrisParticleSystem.CameraPosition = Engine.camera.Position;

        }

        #region Manged Layout Parts Functions

        /// <summary>
        /// Shows the selected adventure layout. Values outside 0 to 2 fall back to layout 1.
        /// </summary>
        public static void PositionLayoutsAdventure()
        {
            

            switch (LayoutNumberSelected)
            {
                case 0:
                    PositionLayout1();
                    break;
                case 1:
                    PositionLayout2();
                    break;
                case 2:
                    PositionLayout3();
                    break;
                default:
                    PositionLayout1();
                    break;
            }
        }

        /// <summary>
        /// Shows the ground, rocks, trees and stage for the script scene. The trees sit at (70, 0,
        /// -30) and the stage at (-425, 0, -370) near the carnival centre.
        /// </summary>
        public static void PositionSurroundScenes()
        {
            Ground1.body.Position = Vector3.Zero;
            Ground1.sceneObject.Visibility = ObjectVisibility.Rendered;
            Ground1.UpdateWorld();

            Ground1Rocks.body.Position = Vector3.Zero;
            Ground1Rocks.sceneObject.Visibility = ObjectVisibility.Rendered;
            Ground1Rocks.UpdateWorld();


            Ground1AroundTrees.body.Position = new Vector3(70,0,-30);
            Ground1AroundTrees.sceneObject.Visibility = ObjectVisibility.Rendered;
            Ground1AroundTrees.UpdateWorld();

            Stage.body.Position = new Vector3(-425, 0, -370);
            Stage.sceneObject.Visibility = ObjectVisibility.All;
            Stage.UpdateWorld();
        }

        /// <summary>
        /// Hides the script-scene scenery and moves it back to fixed resting positions.
        /// </summary>
        public static void UnpositionScriptSceneAssets()
        {

            Ground1.body.Position = Vector3.Zero;
            Ground1.sceneObject.Visibility = ObjectVisibility.Off;
            Ground1.UpdateWorld();

            Ground1Rocks.body.Position = Vector3.Zero;
            Ground1Rocks.sceneObject.Visibility = ObjectVisibility.Off;
            Ground1Rocks.UpdateWorld();


            Ground1AroundTrees.body.Position = Vector3.Zero;
            Ground1AroundTrees.sceneObject.Visibility = ObjectVisibility.Off;
            Ground1AroundTrees.UpdateWorld();

            Stage.body.Position = new Vector3(-420, 0, -420);
            Stage.sceneObject.Visibility = ObjectVisibility.Off;
            Stage.UpdateWorld();
        }

        /// <summary>
        /// Makes the outer box visible. Its position is not changed here.
        /// </summary>
        public static void PositionOutsideBlackBox()
        {
            OuterBlackBox.sceneObject.Visibility = ObjectVisibility.Rendered;
            OuterBlackBox.UpdateWorld();
        }

        /// <summary>
        /// Every piece of layout 1 is placed at the origin, so the pieces line up only through
        /// their own model coordinates.
        /// </summary>
        public static void PositionLayout1()
        {
            layout1.body.Position = Vector3.Zero;
            layout1.sceneObject.Visibility = ObjectVisibility.All;
            layout1.UpdateWorld();

            lay1Exit1.body.Position = Vector3.Zero;
            lay1Exit1.sceneObject.Visibility = ObjectVisibility.All;
            lay1Exit1.UpdateWorld();

            lay1Exit2.body.Position = Vector3.Zero;
            lay1Exit2.sceneObject.Visibility = ObjectVisibility.All;
            lay1Exit2.UpdateWorld();

            lay1Exit3.body.Position = Vector3.Zero;
            lay1Exit3.sceneObject.Visibility = ObjectVisibility.All;
            lay1Exit3.UpdateWorld();

            lay1Entry.body.Position = Vector3.Zero;
            lay1Entry.sceneObject.Visibility = ObjectVisibility.All;
            lay1Entry.UpdateWorld();

        }

        /// <summary>
        /// Only layout1 is checked for null. The exit and entry objects inside are used without
        /// their own checks.
        /// </summary>
        public static void UnpositionLayout1()
        {
            if (layout1 != null)
            {
                layout1.body.Position = Vector3.Zero;
                layout1.sceneObject.Visibility = ObjectVisibility.Off;
                layout1.UpdateWorld();

                lay1Exit1.body.Position = Vector3.Zero;
                lay1Exit1.sceneObject.Visibility = ObjectVisibility.Off;
                lay1Exit1.UpdateWorld();

                lay1Exit2.body.Position = Vector3.Zero;
                lay1Exit2.sceneObject.Visibility = ObjectVisibility.Off;
                lay1Exit2.UpdateWorld();

                lay1Exit3.body.Position = Vector3.Zero;
                lay1Exit3.sceneObject.Visibility = ObjectVisibility.Off;
                lay1Exit3.UpdateWorld();

                lay1Entry.body.Position = Vector3.Zero;
                lay1Entry.sceneObject.Visibility = ObjectVisibility.Off;
                lay1Entry.UpdateWorld();
            }
        }

        /// <summary>
        /// Shows layout 2 and its five exits and entry, all at the origin.
        /// </summary>
        public static void PositionLayout2()
        {
            layout2.body.Position = Vector3.Zero;
            layout2.sceneObject.Visibility = ObjectVisibility.All;
            layout2.UpdateWorld();

            lay2Exit1.body.Position = Vector3.Zero;
            lay2Exit1.sceneObject.Visibility = ObjectVisibility.All;
            lay2Exit1.UpdateWorld();

            lay2Exit2.body.Position = Vector3.Zero;
            lay2Exit2.sceneObject.Visibility = ObjectVisibility.All;
            lay2Exit2.UpdateWorld();

            lay2Exit3.body.Position = Vector3.Zero;
            lay2Exit3.sceneObject.Visibility = ObjectVisibility.All;
            lay2Exit3.UpdateWorld();

            lay2Exit4.body.Position = Vector3.Zero;
            lay2Exit4.sceneObject.Visibility = ObjectVisibility.All;
            lay2Exit4.UpdateWorld();

            lay2Exit5.body.Position = Vector3.Zero;
            lay2Exit5.sceneObject.Visibility = ObjectVisibility.All;
            lay2Exit5.UpdateWorld();

            lay2Entry.body.Position = Vector3.Zero;
            lay2Entry.sceneObject.Visibility = ObjectVisibility.All;
            lay2Entry.UpdateWorld();

        }

        /// <summary>
        /// Hides layout 2 and its pieces when layout2 has been assigned.
        /// </summary>
        public static void UnpositionLayout2()
        {
            if (layout2 != null)
            {
                layout2.body.Position = Vector3.Zero;
                layout2.sceneObject.Visibility = ObjectVisibility.Off;
                layout2.UpdateWorld();

                lay2Exit1.body.Position = Vector3.Zero;
                lay2Exit1.sceneObject.Visibility = ObjectVisibility.Off;
                lay2Exit1.UpdateWorld();

                lay2Exit2.body.Position = Vector3.Zero;
                lay2Exit2.sceneObject.Visibility = ObjectVisibility.Off;
                lay2Exit2.UpdateWorld();

                lay2Exit3.body.Position = Vector3.Zero;
                lay2Exit3.sceneObject.Visibility = ObjectVisibility.Off;
                lay2Exit3.UpdateWorld();

                lay2Exit4.body.Position = Vector3.Zero;
                lay2Exit4.sceneObject.Visibility = ObjectVisibility.Off;
                lay2Exit4.UpdateWorld();

                lay2Exit5.body.Position = Vector3.Zero;
                lay2Exit5.sceneObject.Visibility = ObjectVisibility.Off;
                lay2Exit5.UpdateWorld();

                lay2Entry.body.Position = Vector3.Zero;
                lay2Entry.sceneObject.Visibility = ObjectVisibility.Off;
                lay2Entry.UpdateWorld();
            }
        }

        /// <summary>
        /// Shows layout 3 and its three exits and entry, all at the origin.
        /// </summary>
        public static void PositionLayout3()
        {
            layout3.body.Position = Vector3.Zero ;
            layout3.sceneObject.Visibility = ObjectVisibility.All;
            layout3.UpdateWorld();

            lay3Exit1.body.Position = Vector3.Zero;
            lay3Exit1.sceneObject.Visibility = ObjectVisibility.All;
            lay3Exit1.UpdateWorld();

            lay3Exit2.body.Position = Vector3.Zero;
            lay3Exit2.sceneObject.Visibility = ObjectVisibility.All;
            lay3Exit2.UpdateWorld();

            lay3Exit3.body.Position = Vector3.Zero;
            lay3Exit3.sceneObject.Visibility = ObjectVisibility.All;
            lay3Exit3.UpdateWorld();


            lay3Entry.body.Position = Vector3.Zero;
            lay3Entry.sceneObject.Visibility = ObjectVisibility.All;
            lay3Entry.UpdateWorld();
        }

        /// <summary>
        /// Hides layout 3 and its pieces when layout3 has been assigned.
        /// </summary>
        public static void UnpositionLayout3()
        {
            if (layout3 != null)
            {
                layout3.body.Position = Vector3.Zero;
                layout3.sceneObject.Visibility = ObjectVisibility.Off;
                layout3.UpdateWorld();

                lay3Exit1.body.Position = Vector3.Zero;
                lay3Exit1.sceneObject.Visibility = ObjectVisibility.Off;
                lay3Exit1.UpdateWorld();

                lay3Exit2.body.Position = Vector3.Zero;
                lay3Exit2.sceneObject.Visibility = ObjectVisibility.Off;
                lay3Exit2.UpdateWorld();

                lay3Exit3.body.Position = Vector3.Zero;
                lay3Exit3.sceneObject.Visibility = ObjectVisibility.Off;
                lay3Exit3.UpdateWorld();

                lay3Entry.body.Position = Vector3.Zero;
                lay3Entry.sceneObject.Visibility = ObjectVisibility.Off;
                lay3Entry.UpdateWorld();
            }
        }

        #endregion

        #region spot lights setess functions

        /// <summary>
        /// Adventure lighting: ambient at 0.1 and all seven scene spot lights off.
        /// </summary>
        public static void PositionSpotLightPerLevel()
        {
            ambientLight1.Intensity = 0.1f;

            Light1.Enabled = false;
            Light2.Enabled = false;
            Light3.Enabled = false;
            Light4.Enabled = false;
            Light5.Enabled = false;
            Light6.Enabled = false;

            CentralLight.Enabled = false;
        }

        /// <summary>
        /// Script-scene lighting: ambient at 0.2 with only Light1 and Light2 on.
        /// UpdateLightsInScriptScene then flickers Light2.
        /// </summary>
        public static void PositionSpotLight4Script()
        {
            ambientLight1.Intensity = 0.2f;

            Light1.Enabled = true;
            Light2.Enabled = true;

            Light3.Enabled = false;
            Light4.Enabled = false;
            Light5.Enabled = false;
            Light6.Enabled = false;

            CentralLight.Enabled = false;

        }

        /// <summary>
        /// Wipeout lighting: ambient at 0.1 with Light3 to Light6 and CentralLight on, and the two
        /// script lights off.
        /// </summary>
        public static void PositionSpotLight4WipeOut()
        {
            ambientLight1.Intensity = 0.1f;

            Light3.Enabled = true;
            Light4.Enabled = true;
            Light5.Enabled = true;
            Light6.Enabled = true;

            CentralLight.Enabled = true;

            Light1.Enabled = false;
            Light2.Enabled = false;
        }

        /// <summary>
        /// Puts the gun at (0, 0, 50) facing yaw 0.7. PositionCheckPoints puts checkpoint 0 at (0,
        /// 0, 52), only 2 units away and inside the 5-unit reach radius, so that checkpoint counts
        /// as reached on the first check.
        /// </summary>
        public static void PositionAvatarPerLevel()
        {
            player.currentGun.body.Position = new Vector3(0f, 0f, 50f);
            player.currentGun.body.EulerRotation = new Vector3(0f, 0.7f, 0f);

            player.rotation = Vector3.Zero;

            spotLightOfHero.Intensity = 1.2f;
        }

        /// <summary>
        /// Only checkpoint 0 gets a position here. Every checkpoint is reset to zero rotation and
        /// shown.
        /// </summary>
        public static void PositionCheckPoints()
        {
            lstCheckPoints[0].body.Position = new Vector3(0f, 0f, 52f);

            for (int i = 0; i < lstCheckPoints.Count; i++)
            {
                lstCheckPoints[i].body.EulerRotation = new Vector3(0f, 0f, 0f);
                lstCheckPoints[i].sceneObject.Visibility = ObjectVisibility.All;
                lstCheckPoints[i].UpdateWorld();
            }
        }


        #endregion

        #region LoadPositions Vectors Based on Layouts

        /// <summary>
        /// Rebuilds lstZombiePositions for the selected layout from random points in lstLay*BBs.
        /// Each layout gets two sweeps over its boxes plus extras: layout 1 gets 15+5+15+5 = 40
        /// entries, layout 2 gets 18+2+18+2 = 40, and layout 3 gets 20+2+20+2 = 44. A layout value
        /// outside 0 to 2 leaves the list untouched.
        /// </summary>
        public static void LoadZombiePositionVectors()
        {
            switch (LayoutNumberSelected)
            {
                case 0:
                    lstZombiePositions.Clear();

                    #region Zombie Positions For Layout 1

                    for (int i = 0; i < 15; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, i);
                        lstZombiePositions.Add(tempZombiePos);
                    }
                    // Extra spawn points in layout 1 come from boxes 0 and 2.
                    ZombiePosition tempZombiePos1 = new ZombiePosition();
                    tempZombiePos1.IsTaken = false;
                    tempZombiePos1.layoutPartNumber = 0;
                    tempZombiePos1.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 0);
                    lstZombiePositions.Add(tempZombiePos1);

                    ZombiePosition tempZombiePos2 = new ZombiePosition();
                    tempZombiePos2.IsTaken = false;
                    tempZombiePos2.layoutPartNumber = 0;
                    tempZombiePos2.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 0);
                    lstZombiePositions.Add(tempZombiePos2);

                    ZombiePosition tempZombiePos3 = new ZombiePosition();
                    tempZombiePos3.IsTaken = false;
                    tempZombiePos3.layoutPartNumber = 0;
                    tempZombiePos3.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 2);
                    lstZombiePositions.Add(tempZombiePos3);

                    ZombiePosition tempZombiePos4 = new ZombiePosition();
                    tempZombiePos4.IsTaken = false;
                    tempZombiePos4.layoutPartNumber = 0;
                    tempZombiePos4.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 2);
                    lstZombiePositions.Add(tempZombiePos4);

                    ZombiePosition tempZombiePos5 = new ZombiePosition();
                    tempZombiePos5.IsTaken = false;
                    tempZombiePos5.layoutPartNumber = 0;
                    tempZombiePos5.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 0);
                    lstZombiePositions.Add(tempZombiePos5);
                    for (int i = 0; i < 15; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, i);
                        lstZombiePositions.Add(tempZombiePos);
                    }
                    ZombiePosition tempZombiePos6 = new ZombiePosition();
                    tempZombiePos6.IsTaken = false;
                    tempZombiePos6.layoutPartNumber = 0;
                    tempZombiePos6.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 0);
                    lstZombiePositions.Add(tempZombiePos6);

                    ZombiePosition tempZombiePos7 = new ZombiePosition();
                    tempZombiePos7.IsTaken = false;
                    tempZombiePos7.layoutPartNumber = 0;
                    tempZombiePos7.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 0);
                    lstZombiePositions.Add(tempZombiePos7);

                    ZombiePosition tempZombiePos8 = new ZombiePosition();
                    tempZombiePos8.IsTaken = false;
                    tempZombiePos8.layoutPartNumber = 0;
                    tempZombiePos8.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 2);
                    lstZombiePositions.Add(tempZombiePos8);

                    ZombiePosition tempZombiePos9 = new ZombiePosition();
                    tempZombiePos9.IsTaken = false;
                    tempZombiePos9.layoutPartNumber = 0;
                    tempZombiePos9.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 2);
                    lstZombiePositions.Add(tempZombiePos9);

                    ZombiePosition tempZombiePos10 = new ZombiePosition();
                    tempZombiePos10.IsTaken = false;
                    tempZombiePos10.layoutPartNumber = 0;
                    tempZombiePos10.zPosition = GetARandomVectorAroundTheLayoutOnIndex(0, 0);
                    lstZombiePositions.Add(tempZombiePos10);

                    #endregion
                    break;
                case 1:
                    lstZombiePositions.Clear();

                    #region Zombie Positions For Layout 2

                    for (int i = 0; i < 18; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndex(1, i);
                        lstZombiePositions.Add(tempZombiePos);
                    }
                    // Extra spawn points in layout 2 come from boxes 11 and 6.
                    ZombiePosition tempZombiePosY1 = new ZombiePosition();
                    tempZombiePosY1.IsTaken = false;
                    tempZombiePosY1.layoutPartNumber = 11;
                    tempZombiePosY1.zPosition = GetARandomVectorAroundTheLayoutOnIndex(1, 11);
                    lstZombiePositions.Add(tempZombiePosY1);

                    ZombiePosition tempZombiePosY2 = new ZombiePosition();
                    tempZombiePosY2.IsTaken = false;
                    tempZombiePosY2.layoutPartNumber = 6;
                    tempZombiePosY2.zPosition = GetARandomVectorAroundTheLayoutOnIndex(1, 6);
                    lstZombiePositions.Add(tempZombiePosY2);


                    for (int i = 0; i < 18; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndex(1, i);
                        lstZombiePositions.Add(tempZombiePos);
                    }

                    ZombiePosition tempZombiePosY3 = new ZombiePosition();
                    tempZombiePosY3.IsTaken = false;
                    tempZombiePosY3.layoutPartNumber = 11;
                    tempZombiePosY3.zPosition = GetARandomVectorAroundTheLayoutOnIndex(1, 11);
                    lstZombiePositions.Add(tempZombiePosY3);

                    ZombiePosition tempZombiePosY4 = new ZombiePosition();
                    tempZombiePosY4.IsTaken = false;
                    tempZombiePosY4.layoutPartNumber = 6;
                    tempZombiePosY4.zPosition = GetARandomVectorAroundTheLayoutOnIndex(1, 6);
                    lstZombiePositions.Add(tempZombiePosY4);


                    #endregion
                    break;
                case 2:
                    lstZombiePositions.Clear();

                    #region Zombie Positions For Layout 3

                    for (int i = 0; i < 20; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndex(2, i);
                        lstZombiePositions.Add(tempZombiePos);
                    }
                    // The main sweeps for layout 3 stop at 20 boxes, so boxes 20 and 21 are added
                    // here one by one.
                    ZombiePosition tempZombiePosZ1 = new ZombiePosition();
                    tempZombiePosZ1.IsTaken = false;
                    tempZombiePosZ1.layoutPartNumber = 20;
                    tempZombiePosZ1.zPosition = GetARandomVectorAroundTheLayoutOnIndex(2, 20);
                    lstZombiePositions.Add(tempZombiePosZ1);

                    ZombiePosition tempZombiePosZ2 = new ZombiePosition();
                    tempZombiePosZ2.IsTaken = false;
                    tempZombiePosZ2.layoutPartNumber = 21;
                    tempZombiePosZ2.zPosition = GetARandomVectorAroundTheLayoutOnIndex(2, 21);
                    lstZombiePositions.Add(tempZombiePosZ2);

                    for (int i = 0; i < 20; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndex(2, i);
                        lstZombiePositions.Add(tempZombiePos);
                    }
                    ZombiePosition tempZombiePosZ3 = new ZombiePosition();
                    tempZombiePosZ3.IsTaken = false;
                    tempZombiePosZ3.layoutPartNumber = 20;
                    tempZombiePosZ3.zPosition = GetARandomVectorAroundTheLayoutOnIndex(2, 20);
                    lstZombiePositions.Add(tempZombiePosZ3);

                    ZombiePosition tempZombiePosZ4 = new ZombiePosition();
                    tempZombiePosZ4.IsTaken = false;
                    tempZombiePosZ4.layoutPartNumber = 21;
                    tempZombiePosZ4.zPosition = GetARandomVectorAroundTheLayoutOnIndex(2, 21);
                    lstZombiePositions.Add(tempZombiePosZ4);
                    #endregion
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Same structure and counts as LoadZombiePositionVectors, but it samples the lstLayRev*BBs
        /// boxes and fills lstRevZombiePositions, the spawn points for sliding zombies.
        /// </summary>
        public static void LoadRevZombiePositionVectors()
        {
            switch (LayoutNumberSelected)
            {
                case 0:
                    lstRevZombiePositions.Clear();

                    #region Rev Zombie Positions For Layout 1

                    for (int i = 0; i < 15; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, i);
                        lstRevZombiePositions.Add(tempZombiePos);
                    }
                    ZombiePosition tempZombiePos12 = new ZombiePosition();
                    tempZombiePos12.IsTaken = false;
                    tempZombiePos12.layoutPartNumber = 0;
                    tempZombiePos12.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 0);
                    lstRevZombiePositions.Add(tempZombiePos12);

                    ZombiePosition tempZombiePos22 = new ZombiePosition();
                    tempZombiePos22.IsTaken = false;
                    tempZombiePos22.layoutPartNumber = 0;
                    tempZombiePos22.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 0);
                    lstRevZombiePositions.Add(tempZombiePos22);

                    ZombiePosition tempZombiePos32 = new ZombiePosition();
                    tempZombiePos32.IsTaken = false;
                    tempZombiePos32.layoutPartNumber = 0;
                    tempZombiePos32.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 2);
                    lstRevZombiePositions.Add(tempZombiePos32);

                    ZombiePosition tempZombiePos42 = new ZombiePosition();
                    tempZombiePos42.IsTaken = false;
                    tempZombiePos42.layoutPartNumber = 0;
                    tempZombiePos42.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 2);
                    lstRevZombiePositions.Add(tempZombiePos42);

                    ZombiePosition tempZombiePos52 = new ZombiePosition();
                    tempZombiePos52.IsTaken = false;
                    tempZombiePos52.layoutPartNumber = 0;
                    tempZombiePos52.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 0);
                    lstRevZombiePositions.Add(tempZombiePos52);

                    for (int i = 0; i < 15; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, i);
                        lstRevZombiePositions.Add(tempZombiePos);
                    }
                    ZombiePosition tempZombiePos62 = new ZombiePosition();
                    tempZombiePos62.IsTaken = false;
                    tempZombiePos62.layoutPartNumber = 0;
                    tempZombiePos62.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 0);
                    lstRevZombiePositions.Add(tempZombiePos62);

                    ZombiePosition tempZombiePos72 = new ZombiePosition();
                    tempZombiePos72.IsTaken = false;
                    tempZombiePos72.layoutPartNumber = 0;
                    tempZombiePos72.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 0);
                    lstRevZombiePositions.Add(tempZombiePos72);

                    ZombiePosition tempZombiePos82 = new ZombiePosition();
                    tempZombiePos82.IsTaken = false;
                    tempZombiePos82.layoutPartNumber = 0;
                    tempZombiePos82.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 2);
                    lstRevZombiePositions.Add(tempZombiePos82);

                    ZombiePosition tempZombiePos92 = new ZombiePosition();
                    tempZombiePos92.IsTaken = false;
                    tempZombiePos92.layoutPartNumber = 0;
                    tempZombiePos92.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 2);
                    lstRevZombiePositions.Add(tempZombiePos92);

                    ZombiePosition tempZombiePos1_2 = new ZombiePosition();
                    tempZombiePos1_2.IsTaken = false;
                    tempZombiePos1_2.layoutPartNumber = 0;
                    tempZombiePos1_2.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(0, 0);
                    lstRevZombiePositions.Add(tempZombiePos1_2);

                    #endregion
                    break;
                case 1:
                    lstRevZombiePositions.Clear();

                    #region Rev Zombie Positions For Layout 2

                    for (int i = 0; i < 18; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(1, i);
                        lstRevZombiePositions.Add(tempZombiePos);
                    }
                    ZombiePosition tempZombiePosY12 = new ZombiePosition();
                    tempZombiePosY12.IsTaken = false;
                    tempZombiePosY12.layoutPartNumber = 11;
                    tempZombiePosY12.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(1, 11);
                    lstRevZombiePositions.Add(tempZombiePosY12);

                    ZombiePosition tempZombiePosY22 = new ZombiePosition();
                    tempZombiePosY22.IsTaken = false;
                    tempZombiePosY22.layoutPartNumber = 6;
                    tempZombiePosY22.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(1, 6);
                    lstRevZombiePositions.Add(tempZombiePosY22);


                    for (int i = 0; i < 18; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(1, i);
                        lstRevZombiePositions.Add(tempZombiePos);
                    }

                    ZombiePosition tempZombiePosY32 = new ZombiePosition();
                    tempZombiePosY32.IsTaken = false;
                    tempZombiePosY32.layoutPartNumber = 11;
                    tempZombiePosY32.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(1, 11);
                    lstRevZombiePositions.Add(tempZombiePosY32);

                    ZombiePosition tempZombiePosY42 = new ZombiePosition();
                    tempZombiePosY42.IsTaken = false;
                    tempZombiePosY42.layoutPartNumber = 6;
                    tempZombiePosY42.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(1, 6);
                    lstRevZombiePositions.Add(tempZombiePosY42);

                    #endregion
                    break;
                case 2:
                    lstRevZombiePositions.Clear();

                    #region Rev Zombie Positions For Layout 3

                    for (int i = 0; i < 20; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(2, i);
                        lstRevZombiePositions.Add(tempZombiePos);
                    }
                    ZombiePosition tempZombiePosZ12 = new ZombiePosition();
                    tempZombiePosZ12.IsTaken = false;
                    tempZombiePosZ12.layoutPartNumber = 20;
                    tempZombiePosZ12.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(2, 20);
                    lstRevZombiePositions.Add(tempZombiePosZ12);

                    ZombiePosition tempZombiePosZ22 = new ZombiePosition();
                    tempZombiePosZ22.IsTaken = false;
                    tempZombiePosZ22.layoutPartNumber = 21;
                    tempZombiePosZ22.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(2, 21);
                    lstRevZombiePositions.Add(tempZombiePosZ22);

                    for (int i = 0; i < 20; i++)
                    {
                        ZombiePosition tempZombiePos = new ZombiePosition();
                        tempZombiePos.IsTaken = false;
                        tempZombiePos.layoutPartNumber = i;
                        tempZombiePos.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(2, i);
                        lstRevZombiePositions.Add(tempZombiePos);
                    }
                    ZombiePosition tempZombiePosZ32 = new ZombiePosition();
                    tempZombiePosZ32.IsTaken = false;
                    tempZombiePosZ32.layoutPartNumber = 20;
                    tempZombiePosZ32.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(2, 20);
                    lstRevZombiePositions.Add(tempZombiePosZ32);

                    ZombiePosition tempZombiePosZ42 = new ZombiePosition();
                    tempZombiePosZ42.IsTaken = false;
                    tempZombiePosZ42.layoutPartNumber = 21;
                    tempZombiePosZ42.zPosition = GetARandomVectorAroundTheLayoutOnIndexRev(2, 21);
                    lstRevZombiePositions.Add(tempZombiePosZ42);
                    #endregion
                    break;
                default:
                    break;
            }
        }


        #endregion
        
        #region get random zombie position from  vectors list

        /// <summary>
        /// Hands out the first unclaimed spawn point and marks it taken. It returns -3 once every
        /// point is claimed, until the list is rebuilt.
        /// </summary>
        public static int GiveAZombiePositionVectorIndex()
        {
            for (int i = 0; i < lstZombiePositions.Count; i++)
            {
                if (!lstZombiePositions[i].IsTaken)
                {
                    lstZombiePositions[i].IsTaken = true;
                    return i;
                }
            }
            return -3;
        }

        /// <summary>
        /// Same as GiveAZombiePositionVectorIndex, for the rev spawn points.
        /// </summary>
        public static int GiveARevZombiePositionVectorIndex()
        {
            for (int i = 0; i < lstRevZombiePositions.Count; i++)
            {
                if (!lstRevZombiePositions[i].IsTaken)
                {
                    lstRevZombiePositions[i].IsTaken = true;
                    return i;
                }
            }
            return -3;
        }

        #endregion

        #region Magazines Positions load

        /// <summary>
        /// Places magazines 0 to 11 for the selected layout, whatever the current stage. Each one
        /// either goes into a fixed layout box or picks between two boxes at random. Which of them
        /// are shown is decided by PositionMagazines and UpdateMagazines.
        /// </summary>
        public static void LoadMagazinePositionVectors()
        {
            switch (LayoutNumberSelected)
            {
                case 0:

                    APositionForMagazine2(0, 3, 4);

                    APositionForMagazine2(1, 6, 8);

                    APositionForMagazine2(2, 10, 11);

                    APositionForMagazine2(3, 12, 13);

                    APositionForMagazine2(4, 2, 4);

                    APositionForMagazine2(5, 6, 7);


                    APositionForMagazine1(6, 7);

                    APositionForMagazine1(7, 5);

                    APositionForMagazine2(8, 3, 4);

                    APositionForMagazine2(9, 6, 7);

                    APositionForMagazine1(10, 10);

                    APositionForMagazine1(11, 6);
                    break;
                case 1:
                    APositionForMagazine2(0, 3, 4);

                    APositionForMagazine1(1, 6);

                    APositionForMagazine2(2, 10, 11);

                    APositionForMagazine2(3, 12, 13);

                    APositionForMagazine2(4, 9, 14);

                    APositionForMagazine2(5, 15, 7);

                    APositionForMagazine1(6, 16);

                    APositionForMagazine1(7, 5);

                    APositionForMagazine1(8, 2);

                    APositionForMagazine2(9, 15, 7);

                    APositionForMagazine1(10, 14);

                    APositionForMagazine1(11, 8);
                    break;
                case 2:
                    APositionForMagazine2(0, 3, 4);

                    APositionForMagazine2(1, 6, 8);

                    APositionForMagazine2(2, 10, 11);

                    APositionForMagazine2(3, 12, 13);

                    APositionForMagazine2(4, 21, 18);

                    APositionForMagazine2(5, 16, 17);


                    APositionForMagazine1(6, 20);

                    APositionForMagazine1(7, 19);

                    APositionForMagazine1(8, 7);

                    APositionForMagazine1(9, 5);

                    APositionForMagazine1(10, 14);
                    

                    APositionForMagazine1(11, 15);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Looks only at indices 0 to 3, so lstMagazines needs at least four entries. It returns
        /// true only when all four are collected.
        /// </summary>
        public static bool ISAllMagsPickedUP()
        {
            for (int i = 0; i < 4; i++)
            {
                if (!lstMagazines[i].IsCollected)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the batch sizes for the unlock stage, positions all 12 magazines and shows the
        /// first batch. In the second stage, for example, indices 0 to 4 appear now and 5 to 9
        /// appear after the first four are collected.
        /// </summary>
        public static void PositionMagazines()
        {
            if (QueenCarnivalUnlocked == false)
            {
                NoOfMagazines = 4;
                NoOfFullMagazines = 8;
            }
            else
            {
                if (QueenCarnivalRemoveVielUnlocked == false)
                {
                    NoOfMagazines = 5;
                    NoOfFullMagazines = 10;
                }
                else
                {
                    NoOfMagazines = 6;
                    NoOfFullMagazines = 12;
                }
            }

            LoadMagazinePositionVectors();

            for (int i = 0; i < NoOfMagazines; i++)
            {
                lstMagazines[i].IsCollected = false;
                lstMagazines[i].body.EulerRotation = new Vector3(0f, 0.7f, 0f);
                lstMagazines[i].body.Scale = new Vector3(0.5f,0.5f,0.5f);
                lstMagazines[i].sceneObject.Visibility = ObjectVisibility.All;
                lstMagazines[i].UpdateWorld();
            }
        }

        /// <summary>
        /// Shows the second batch, from index NoOfMagazines up to NoOfFullMagazines-1, with the
        /// same rotation, half scale and reset flag as the first.
        /// </summary>
        public static void UpdateMagazines()
        {

            for (int i = NoOfMagazines; i < NoOfFullMagazines; i++)
            {
                lstMagazines[i].IsCollected = false;
                lstMagazines[i].body.EulerRotation = new Vector3(0f, 0.7f, 0f);
                lstMagazines[i].body.Scale = new Vector3(0.5f, 0.5f, 0.5f);
                lstMagazines[i].sceneObject.Visibility = ObjectVisibility.All;
                lstMagazines[i].UpdateWorld();
            }
            
        }

        #endregion

        #region Diamonds Position load code

        /// <summary>
        /// Places diamonds 0 to 19 for the selected layout. Each one uses a fixed box or a random
        /// choice between two boxes, and layout 3 uses single boxes only.
        /// </summary>
        public static void LoadDiamondPositionVectors()
        {
            switch (LayoutNumberSelected)
            {
                case 0:

                    APositionForDiamond1(0,0);

                    APositionForDiamond1(1,1);

                    APositionForDiamond1(2,2);

                    APositionForDiamond2(3 ,9, 10);

                    APositionForDiamond2(4,11,13);

                    APositionForDiamond2(5, 12, 14);


                    APositionForDiamond1(6, 7);

                    APositionForDiamond1(7,8);

                    APositionForDiamond1(8,6);

                    APositionForDiamond1(9,5);

                    APositionForDiamond1(10, 0);

                    APositionForDiamond1(11, 1);

                    APositionForDiamond1(12, 2);

                    APositionForDiamond2(13, 9, 10);

                    APositionForDiamond2(14, 11, 13);

                    APositionForDiamond2(15, 12, 14);

                    APositionForDiamond1(16, 7);

                    APositionForDiamond1(17, 8);

                    APositionForDiamond1(18, 6);

                    APositionForDiamond1(19, 5);

                    break;
                case 1:
                    APositionForDiamond1(0, 0);

                    APositionForDiamond1(1, 1);

                    APositionForDiamond1(2, 2);

                    APositionForDiamond2(3, 9, 10);

                    APositionForDiamond2(4, 11, 13);

                    APositionForDiamond1(5, 14);


                    APositionForDiamond1(6, 7);

                    APositionForDiamond1(7, 8);

                    APositionForDiamond1(8, 6);

                    APositionForDiamond1(9, 5);

                    APositionForDiamond1(10, 15);

                    APositionForDiamond1(11, 16);

                    APositionForDiamond1(12, 17);

                    APositionForDiamond1(13, 4);

                    APositionForDiamond1(14, 12);

                    APositionForDiamond2(15, 12, 14);

                    APositionForDiamond1(16, 7);

                    APositionForDiamond1(17, 8);

                    APositionForDiamond1(18, 6);

                    APositionForDiamond1(19, 5);

                    break;
                case 2:
                    APositionForDiamond1(0, 0);

                    APositionForDiamond1(1, 1);

                    APositionForDiamond1(2, 2);

                    APositionForDiamond1(3, 9);

                    APositionForDiamond1(4, 11);

                    APositionForDiamond1(5, 10);


                    APositionForDiamond1(6, 7);

                    APositionForDiamond1(7, 8);

                    APositionForDiamond1(8, 6);

                    APositionForDiamond1(9, 5);


                    APositionForDiamond1(10, 21);

                    APositionForDiamond1(11, 20);

                    APositionForDiamond1(12, 19);

                    APositionForDiamond1(13, 18);

                    APositionForDiamond1(14, 17);

                    APositionForDiamond1(15, 16);


                    APositionForDiamond1(16, 15);

                    APositionForDiamond1(17, 14);

                    APositionForDiamond1(18, 13);

                    APositionForDiamond1(19, 12);

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the diamond count for the unlock stage (10, 15 or 20), positions all 20 and then
        /// resets and shows only the first NoOfDiamondsPerLevel.
        /// </summary>
        public static void PositionDiamonds()
        {

            if (QueenCarnivalUnlocked == false)
            {
                NoOfDiamondsPerLevel = 10;
            }
            else
            {
                if (QueenCarnivalRemoveVielUnlocked == false)
                {
                    NoOfDiamondsPerLevel = 15;
                }
                else
                {
                    NoOfDiamondsPerLevel = 20;
                }
            }
            LoadDiamondPositionVectors();

            for (int i = 0; i < NoOfDiamondsPerLevel; i++)
            {
                lstDiamonds[i].IsCollected = false;
                lstDiamonds[i].sceneObject.Visibility = ObjectVisibility.All;
                lstDiamonds[i].UpdateWorld();
            }
            
        }

        #endregion

        #region Script Scene Scenes specifics


        /// <summary>
        /// The chair sits at 2.25 scale, 9 units behind the veil on Z. The veil is centred on the
        /// carnival centre.
        /// </summary>
        public static void PositionQueenChair()
        {
            QueenChair.body.Position = new Vector3(-425, 0f, -399f);
            QueenChair.body.Scale = new Vector3(2.25f);
            QueenChair.sceneObject.Visibility = ObjectVisibility.All;
            QueenChair.UpdateWorld();

            VielAroundQueen.body.Position = new Vector3(-425, 0f, -390f);
            VielAroundQueen.body.Scale = new Vector3(1f);
            VielAroundQueen.sceneObject.Visibility = ObjectVisibility.All;
            VielAroundQueen.UpdateWorld();
            
        }

        /// <summary>
        /// Places each member on a ring 100 to 110 units around audienceCenter at angle 0.3 * i.
        /// The angle passes 2π at i = 21, so from the 22nd member on the ring repeats. Each member
        /// then gets its yaw from Util.AngleTo toward the centre and is shown.
        /// </summary>
        public static void PositionAudiences()
        {
            for (int i = 0; i < lstAudinces.Count; i++)
            {
                lstAudinces[i].body.Position = GetPosInACircle(audienceCenter, 100, 110, 0.3f * i) + audienceHeightAdjust;
            }
            for (int i = 0; i < lstAudinces.Count; i++)
            {
                lstAudinces[i].body.EulerRotation = new Vector3(0f, Util.AngleTo(lstAudinces[i].body.Position, audienceCenter).Y, 0f);
                lstAudinces[i].sceneObject.Visibility = ObjectVisibility.All;
                lstAudinces[i].UpdateWorld();
            }
        }

        /// <summary>
        /// Alternates each member between two points by adding or subtracting swingIncr on every
        /// call, toggling isSwingLeft each time.
        /// </summary>
        public static void UpdateAudiences()
        {
            for (int i = 0; i < lstAudinces.Count; i++)
            {
                if (lstAudinces[i].isSwingLeft)
                {
                    lstAudinces[i].body.Position += swingIncr;
                    lstAudinces[i].isSwingLeft = false;
                }
                else
                {
                    lstAudinces[i].body.Position -= swingIncr;
                    lstAudinces[i].isSwingLeft = true;
                }

                lstAudinces[i].UpdateWorld();
            }
        }

        #endregion

        #region UpDown Scene Specifics

        /// <summary>
        /// While IsHeroJumping and IsHeroJumpingUp are both set, the hero rises 1 per frame until
        /// reaching HeroJumpStart.Y + 10, then switches to falling. When not jumping he sinks 0.2
        /// per frame until Y is 0 or below, and is then clamped to exactly 0.
        /// </summary>
        public static void MakeHeroJumpInWipeOut()
        {
            if (IsHeroJumping)
            {
                if (IsHeroJumpingUp)
                {
                    if (player.currentGun.body.Position.Y < (HeroJumpStart.Y + HeroJumpingLimit.Y))
                    {
                        player.currentGun.body.Position += jumpUpVectorIncr;
                    }
                    else
                    {
                        IsHeroJumpingUp = false;
                        IsHeroJumping = false;
                        IsHeroFallingDown = true;
                    }
                } 
            }
            else
            {
                if (player.currentGun.body.Position.Y > 0f)
                {
                    player.currentGun.body.Position -= jumpDownVectorIncr;
                }
                else
                {
                    player.currentGun.body.Position = new Vector3(player.currentGun.body.Position.X, 0f, player.currentGun.body.Position.Z);
                    IsHeroFallingDown = false;
                }
            }
        }

        #endregion

        #region TorchLight Functions

        /// <summary>
        /// Places the torch at a fixed point (-390, 2, -330) and shows it, so
        /// CheckCollisionWithTorchLight can pick it up.
        /// </summary>
        public static void PositionTorchLight()
        {
            torchLight.body.Position = new Vector3(-390f, 2f, -330f);
            torchLight.sceneObject.Visibility = ObjectVisibility.All;
            torchLight.UpdateWorld();
        }

        #endregion


        #region Blood Plane Functions

        /// <summary>
        /// Returns the first blood plane that is hidden and not flagged visible. It returns -1 when
        /// none is free, unlike the -3 the other finders here use.
        /// </summary>
        public static int GiveABloodPlaneNumber()
        {
            for (int i = 0; i < bloodPlanes.Count; i++)
            {
                if (bloodPlanes[i].sceneObject.Visibility == ObjectVisibility.Off)
                {
                    if (!bloodPlanes[i].isVisible)
                        return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Hides each visible blood plane once its own bpTC.CheckTimeCounter(5) returns true, which
        /// returns it to the pool for GiveABloodPlaneNumber.
        /// </summary>
        public static void VanishBloodPlanes()
        {
            for (int i = 0; i < bloodPlanes.Count; i++)
            {
                if (bloodPlanes[i].sceneObject.Visibility != ObjectVisibility.Off)
                {
                    if (bloodPlanes[i].bpTC.CheckTimeCounter(5))
                    {
                        bloodPlanes[i].sceneObject.Visibility = ObjectVisibility.Off;
                        bloodPlanes[i].isVisible = false;
                        bloodPlanes[i].UpdateWorld();
                    }
                }
            }
        }

        #endregion

        #region Health Bar Functions

        /// <summary>
        /// Health is cast to int before scaling, so 100 gives an 80-pixel bar and 55.9 gives 55 *
        /// 80 / 100 = 44. With no civilian present the height keeps its old value.
        /// </summary>
        public static void UpdateHealth(int widthOffset, int heightOffset, int thickness)
        {
            if (IsManPresentPerLevel)
            {
                healthRect.Height = (int)Man1.Health * 80 / 100;
            }
            else if (IsWomanPresentPerLevel)
            {
                healthRect.Height = (int)Woman1.Health * 80 / 100;
            }
        }

        /// <summary>
        /// Uses the same integer scale as UpdateHealth: a BatteryHealth of 100 gives an 80-pixel
        /// bar.
        /// </summary>
        public static void UpdateBatteryHealth(int widthOffset, int heightOffset, int thickness)
        {
            torchHealthRect.Height = (int)BatteryHealth * 80 / 100;
        }

        /// <summary>
        /// Draws the red background first and the white bar on top. Like the other Draw helpers
        /// here, it must run between Begin and End on Engine.SpriteBatch.
        /// </summary>
        public static void DrawManWomanHealth()
        {
            Engine.SpriteBatch.Draw(healthBak, healthBakRect, Color.Red);
            Engine.SpriteBatch.Draw(healthTex, healthRect, Color.White);
        }

        /// <summary>
        /// Draws the house health bar, background first, on the same pattern.
        /// </summary>
        public static void DrawHouseHealth()
        {
            Engine.SpriteBatch.Draw(houseHealthBak, houseHealthBakRect, Color.Red);
            Engine.SpriteBatch.Draw(houseHealthTex, houseHealthRect, Color.White);
        }

        /// <summary>
        /// Draws the battery bar, background first, on the same pattern.
        /// </summary>
        public static void DrawBatteryHealth()
        {
            Engine.SpriteBatch.Draw(torchHealthBak, torchHealthBakRect, Color.Red);
            Engine.SpriteBatch.Draw(torchHealthTex, torchHealthRect, Color.White);
        }

        #endregion

        #region Random Position Helpers

        /// <summary>
        /// Gives fixed answers for levels 1 to 5, a RandomVarClass.GetRandomInt(3, 6) result for
        /// levels 6 to 8 and GetRandomInt(6, 9) for levels 9 to 25. Every other level gets 0.
        /// </summary>
        public static int GiveAChimenyPositionPerLevel()
        {
            switch (currentLevel)
            {
                case 1:
                    return 0;
                case 2:
                    return 2;
                case 3:
                    return 1;
                case 4:
                    return RandomVarClass.GetRandomInt(1, 3);
                case 5:
                    return 3;
                case 6:
                case 7:
                case 8:
                    return RandomVarClass.GetRandomInt(3, 6);
                default:
                    if (currentLevel >= 9 && currentLevel <= 25)
                        return RandomVarClass.GetRandomInt(6, 9);
                    return 0;
            }
        }

        /// <summary>
        /// Sends the diamond to one of three boxes: a random value of 0 picks the first, 1 the
        /// second and anything else the third.
        /// </summary>
        public static void APositionForDiamond3(int diamondIndexNos, int layoutPart1, int layoutPart2, int layoutPart3)
        {
            randomDiamLayNumber = RandomVarClass.GetRandomInt(0, 3);

            if (randomDiamLayNumber == 0)
                APositionForDiamond1(diamondIndexNos, layoutPart1);
            else if (randomDiamLayNumber == 1)
                APositionForDiamond1(diamondIndexNos, layoutPart2);
            else
                APositionForDiamond1(diamondIndexNos, layoutPart3);
        }

        /// <summary>
        /// A random value of 0 picks layoutPart1. Any other value picks layoutPart2.
        /// </summary>
        public static void APositionForDiamond2(int diamondIndexNo, int layoutPart1, int layoutPart2)
        {
            randomDiamLayNumber = RandomVarClass.GetRandomInt(0, 2);

            if (randomDiamLayNumber == 0)
                APositionForDiamond1(diamondIndexNo, layoutPart1);
            else
                APositionForDiamond1(diamondIndexNo, layoutPart2);
        }

        /// <summary>
        /// Places the diamond 5 units above a random point in the given box of the selected layout.
        /// When LayoutNumberSelected is outside 0 to 2 the diamond keeps its old position.
        /// </summary>
        public static void APositionForDiamond1(int diamondIndexNum, int layoutPart1)
        {
            if (LayoutNumberSelected >= 0 && LayoutNumberSelected <= 2)
            {
                lstDiamonds[diamondIndexNum].body.Position = GetARandomVectorAroundTheLayoutOnIndex(LayoutNumberSelected, layoutPart1) + diamondOffset;
            }
        }

        /// <summary>
        /// Random choice between two boxes, with the same 0-or-other split as APositionForDiamond2.
        /// </summary>
        public static void APositionForMagazine2(int magazineIndexNo, int layoutPart1, int layoutPart2)
        {
            randomMagaLayNumber = RandomVarClass.GetRandomInt(0, 2);

            if (randomMagaLayNumber == 0)
                APositionForMagazine1(magazineIndexNo, layoutPart1);
            else
                APositionForMagazine1(magazineIndexNo, layoutPart2);
        }

        /// <summary>
        /// Places the magazine the same way as a diamond, using the same 5-unit diamondOffset lift.
        /// </summary>
        public static void APositionForMagazine1(int magazineIndexNum, int layoutPart1)
        {
            if (LayoutNumberSelected >= 0 && LayoutNumberSelected <= 2)
            {
                lstMagazines[magazineIndexNum].body.Position = GetARandomVectorAroundTheLayoutOnIndex(LayoutNumberSelected, layoutPart1) + diamondOffset;
            }
        }

        /// <summary>
        /// Any LayIndex other than 0 or 1 selects layout 3's boxes. The result lies between the
        /// box's Min and Max, so its height also comes from the box.
        /// </summary>
        public static Vector3 GetARandomVectorAroundTheLayoutOnIndex(int LayIndex, int BBIndexNumber)
        {
            LayoutPartInfo[] layoutParts;

            if (LayIndex == 0)
                layoutParts = lstLay1BBs;
            else if (LayIndex == 1)
                layoutParts = lstLay2BBs;
            else
                layoutParts = lstLay3BBs;

            return RandomVarClass.GetRandomVector3(layoutParts[BBIndexNumber].LOBBox.Min, layoutParts[BBIndexNumber].LOBBox.Max);
        }

        /// <summary>
        /// Same as GetARandomVectorAroundTheLayoutOnIndex, but it samples the rev-zombie boxes.
        /// </summary>
        public static Vector3 GetARandomVectorAroundTheLayoutOnIndexRev(int LayIndex, int BBIndexNumber)
        {
            LayoutPartInfo[] layoutParts;

            if (LayIndex == 0)
                layoutParts = lstLayRev1BBs;
            else if (LayIndex == 1)
                layoutParts = lstLayRev2BBs;
            else
                layoutParts = lstLayRev3BBs;

            return RandomVarClass.GetRandomVector3(layoutParts[BBIndexNumber].LOBBox.Min, layoutParts[BBIndexNumber].LOBBox.Max);
        }

        /// <summary>
        /// Draws separate random radii for x and z, so the point falls in a band around the ring
        /// rather than exactly on it, and is always 1 above the centre. At angle 0 and radius r the
        /// result is centre + (r, 1, 0).
        /// </summary>
        public static Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            float x = (float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Cos(angle));
            float z = (float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Sin(angle));

            return center + new Vector3(x, 1f, z);
        }

        #endregion

        #region Particle Drawing

        /// <summary>
        /// The particles are drawn with an identity world matrix and SceneEnv.camera's view and
        /// projection, in the order flash, debris, smoke.
        /// </summary>
        public static void DrawParticleSystem()
        {
            FlashParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, camera.ViewMatrix, camera.ProjectionMatrix);
            FlashParticleSystem.Draw();

            DebrisParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, camera.ViewMatrix, camera.ProjectionMatrix);
            DebrisParticleSystem.Draw();

            SmokeParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, camera.ViewMatrix, camera.ProjectionMatrix);
            SmokeParticleSystem.Draw();
        }

        #endregion

        #endregion
    }
}
