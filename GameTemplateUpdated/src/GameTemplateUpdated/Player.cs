/*
 * Drives the hero each frame: it reads gamepad and keyboard input, moves and turns the current gun
 * body, fires and advances pooled bullets, places the chase or first-person camera and keeps the
 * health bar in step. The current gun body stands for the hero's position and facing. UpDate is
 * the per-frame entry point. Once the level script is done it routes to HandleInput in the
 * Adventure theme, and otherwise to HandleInputWipeOut plus the zombie dance, veil and
 * ambient-light updates. Most shared state lives in static members of SceneEnv and Engine, and
 * several fields here (Health, the weapon lists, the grenade list) are static as well. Movement is
 * gated by the CheckCollision helpers, and Fire aims along the camera position that UpDateCamera
 * last stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using YEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using Microsoft.Xna.Framework.Graphics;
using YEngine;
namespace GameTemplateUpdated
{
   /// <summary>
   /// Holds the hero's weapons, camera offsets, health bar and dance counters. The input handlers
   /// copy currentGun.body.Position into Position at the end of each pass, and the avatar and
   /// camera are placed from it.
   /// </summary>
   public class Player
    {
        /// <summary>
        /// Fire reads this camera's LookAt to aim new bullets, and MoveBullet passes its Position
        /// to the particle systems. The placement methods below write to Engine.camera instead.
        /// </summary>
        public Camera camera;
        /// <summary>
        /// Pitch in X and yaw in Y, in radians, accumulated from input; yaw starts at 1.2. The
        /// input handlers copy the wrapped values onto the gun body, and UpdatePlayerAvatarWorld
        /// turns the avatar by the Y part only.
        /// </summary>
        public  Vector3 rotation =new Vector3(0, 1.2f, 0);
        /// <summary>
        /// Static, so every Player instance shares one grenade list.
        /// </summary>
        public static List<Grenade> lstgrenade =new List<Grenade>();
        public  List<BulletModel> lstbulletmodel = new List<BulletModel>();
        public  LaserBulletmodel lasermodel = new LaserBulletmodel();
       
        public  double lastBulletTime = 0;
        public  CheckTime ChktimeforMachineGun = new CheckTime();
        public  CheckTime Chkbulletmoving = new CheckTime();
        public  CheckTime Chkreload = new CheckTime();
        public  CheckTime ChkreloadforUGI = new CheckTime();
        public  CheckTime ChkbulletmovingforUGI = new CheckTime();
        public  CheckTime ChkForLaserBulletLife = new CheckTime();
        public  CheckTime ChkForGrenadeLaunch = new CheckTime();
        public  CheckTime ChkForGrenadeTimeReset = new CheckTime();
        public  bool IsItOKtoGrenade = false;
        public  Gun pistol;
        public  Gun UGI;
        public  Gun machineGun;
        /// <summary>
        /// The weapon in use. HandleInput, HandleInputWipeOut, Fire, UpDateCamera and the laser
        /// code dereference it without a null check, so it must be assigned before they run. Its
        /// body position is the hero's position and its body rotation is the aim.
        /// </summary>
        public  Gun currentGun;
        public  Gun missileLauncher;
        public  Gun laserGun;
        /// <summary>
        /// Aim object that follows the gun's position and rotation during movement. UpDate hides it
        /// every frame.
        /// </summary>
        public  SunburnObject missleLancherAim;
        public  SunburnObject gunsAim;
        public static int selectedGunItem;
        /// <summary>
        /// Copy of the gun body position, taken at the end of each input pass.
        /// UpdatePlayerAvatarWorld places the avatar here.
        /// </summary>
        internal Vector3 Position;
        /// <summary>
        /// Per-frame yaw amount: the right-stick X magnitude times Engine.TurnSpeed, before the
        /// 1.25 or 2 multiplier is applied.
        /// </summary>
        private float rotationSpeed;
        public  CheckTime MZBreakCT = new CheckTime();
        /// <summary>
        /// Static fields like this one are shared by all instances and keep their values when a new
        /// Player is built. Only Health is reset by the constructor.
        /// </summary>
        public static int MoneyLeft;
        public static int selectedWeapon;
        public static List<Gun> lstMachineItem = new List<Gun>();
        public static List<Gun> lstWeapon = new List<Gun>();
        public static List<Gun> lstAvailableWeapons = new List<Gun>();
        
        public SceneEnv sceneEnv;
        private bool isGranadeFired;
        public Vector3 eulerRot;
        public Matrix bulletRot;
        public GameTime gametime;
        public bool IsBombPlanted=false;
        public Vector3 nonAdjustCameraLookAt;
        public Matrix nonAdjectRotation;
        public bool adjustmentHappened=false;
        /// <summary>
        /// Static health, reset to 100 by the constructor. UpdateHealth turns it into a bar width
        /// of Health × 1.3 pixels.
        /// </summary>
        public static float Health = 100;
        
        #region camera stuff
        // Values we are changing based on user input go here:
        private Matrix cameraRotation;
        private Vector3 translation;
        private Vector3 cameraPos;
        /// <summary>
        /// Subtracted from the gun's Euler angles before the camera rotation is built. At zero the
        /// camera stays aligned with the gun.
        /// </summary>
        private Vector3 rotOffset = new Vector3(0, 0, 0);
        /// <summary>
        /// Subtracted from the gun's Euler angles when the bullet and laser rotation matrices are
        /// built.
        /// </summary>
        public Vector3 bulletrotOffset= new Vector3(0, 0, 0);
        /// <summary>
        /// Offset in gun space from the gun to the point the camera looks at. UpDateCamera applies
        /// it only after the level script is done.
        /// </summary>
        public Vector3 camLookOffset;
        /// <summary>
        /// Offset in gun space from the gun to the camera, rotated by the gun's orientation on each
        /// camera update. During the script, UpdateCamOffset4Script moves it.
        /// </summary>
        public Vector3 camOffset;
        public Vector3 scriptStartCamOffset = new Vector3(-90, 85, 120);
        public Vector3 scriptEndCamOffset = new Vector3(-100, 65, 100);
        /// <summary>
        /// Unit vector from scriptStartCamOffset to scriptEndCamOffset. The difference is (-10,
        /// -20, -20) with length 30, so the result is (-1/3, -2/3, -2/3).
        /// </summary>
        public Vector3 scriptCamDirection = Vector3.Normalize(new Vector3(-100, 65, 100) - new Vector3(-90, 85, 120));
        public Texture2D healthTex;
        public Texture2D healthBak;
        public Rectangle healthRect;
        public Rectangle healthBakRect;
        private Vector3 heading;
        /// <summary>
        /// Screen position of the health bar. UpdateHealth adds its height offset to Y.
        /// </summary>
        public Vector2 HealthPosition = new Vector2(150, 600);
        private int grenadeCount = 0;
        private Vector3 tempVecForPosition;
        private BoundingBox objBB = new BoundingBox();
        int checkCounter = 0;
        public int counterForUFOs=0;
        public int howManyUFOsCreated=0;
        private Vector3 currentPos;
        private float dist;
        public BulletModelState bulletstate;
        private Matrix LaserRot;
        private Vector3 TempPos;
        private bool IsBlast = false;
        private Vector3 camRot = Vector3.Zero;
        private Vector3 tempCameraRot=Vector3.Zero;
        /// <summary>
        /// Camera position before the 0.75 floor clamp in UpDateCamera. Fire aims bullets from this
        /// point toward camera.LookAt.
        /// </summary>
        private Vector3 adjustedCameraPos;
        /// <summary>
        /// Lift added to the camera anchor in first-person mode.
        /// </summary>
        private Vector3 gunOffsetHeight = new Vector3(0, 7, 0);
        private Vector3 adjustedCurrentGunPostion;
        /// <summary>
        /// Vertical lifts added to a probed position before it is tested against the RevZombie
        /// (4.5) and Zombie (4) bounding boxes, so the test point sits above ground level inside
        /// the body.
        /// </summary>
        private Vector3 offsetForRevZ = new Vector3(0, 4.5f, 0);
        private Vector3 offsetForZ = new Vector3(0, 4, 0);
        /// <summary>
        /// wipeOutCenter ± wipeOutOffset gives the X and Z extents of wipeOutBoundBox (-525..-325
        /// and -470..-270). The box adds a 0..50 Y range and bounds movement in the WipeOut theme.
        /// </summary>
        public Vector3 wipeOutCenter = new Vector3(-425, 0, -370);
        public Vector3 wipeOutOffset = new Vector3(100, 0, 100);
        public BoundingBox wipeOutBoundBox = 
            new BoundingBox(new Vector3(-525, 0, -470), new Vector3(-325, 50, -270));
        /// <summary>
        /// A 30-unit sphere around the main zombie that HandleInputWipeOut keeps the hero out of
        /// until the veil may lift. Its centre sits 20 units toward -Z from wipeOutCenter.
        /// </summary>
        public BoundingSphere wipeOutBoundingSphere = 
            new BoundingSphere(new Vector3(-425, 0, -390), 30);
        #endregion
        /// <summary>
        /// Animations
        /// </summary>
        public List<String> lstAnimation = new List<String>
        {
          // Available Hero's animations
                "Idle",
                "Skining",
                "Die",
                "Run",
                "Shoot",
                "Defeat",
                "Hopping"
        };
        int index = 0;
        /// <summary>
        /// Reset to false at the start of each input pass and set while the left stick is
        /// off-centre.
        /// </summary>
        public bool isMoving = false;
        public bool isMovingFast = false;
        #region Player Constructor
        /// <summary>
        /// Builds the solid health fill and backing textures and resets the static Health to 100.
        /// The last assignment leaves both rectangles at (500, 125, 150, 20), and UpdateHealth
        /// repositions and resizes them every frame.
        /// </summary>
        public Player(GameScreen screen)
        {
            healthRect.Height = 20;
            healthBakRect.Height = 30;
            healthBakRect.Width = 100;

            healthTex = Util.DrawRectangle(Color.LightGreen);
            healthBak = Util.DrawRectangle(Color.White);
            healthRect = healthBakRect = new Rectangle(500, 125, 150, 20);
            Health = 100;
        }
        #endregion

        #region UpDate
        #region variables 
        /// <summary>
        /// Subtracted from the gun's Euler angles for the missile-launcher camera, so the X angle
        /// is raised by 0.5 before the matrix is built.
        /// </summary>
        Vector3 missilerotOffset = new Vector3(-0.5f, 0, 0);
        Vector3 originalRotationVec;
     
        public  Gun gun;
        public Gun gun1;
        /// <summary>
        /// First-person mode: the camera is lifted by gunOffsetHeight and the weapon prop is drawn
        /// at scale 1 instead of 2.
        /// </summary>
        public bool fpsCamOn = false;
        #endregion
        /// <summary>
        /// Input runs only once SceneEnv.LevelScriptSceneDone is set, and so do the dance, veil and
        /// light animations in the non-Adventure theme. Particle systems, avatar placement and the
        /// health bar update in every case, so they keep running during the level script.
        /// </summary>
        public void UpDate()
        {
            if (SceneEnv.LevelScriptSceneDone)
            {
                if (SceneEnv.gameTheme == GameTheme.Adventure)
                {
                    HandleInput();
                }
                else
                {
                    HandleInputWipeOut();
                    UpdateMZStateAccordingIndexZ();
                    UpdateZStateAccordingIndex();
                    UpdateMZViel();
                    UpdateAmbientLight4MZdance();
                }
            }
            CheckCollisionObjectives();
            // The particle systems advance by the elapsed game time in seconds, so their speed
            // does not depend on frame rate.
            SceneEnv.FlashParticleSystem.Update((float)Engine.GameTime.ElapsedGameTime.TotalSeconds);
            SceneEnv.DebrisParticleSystem.Update((float)Engine.GameTime.ElapsedGameTime.TotalSeconds);
            // The missile-launcher aim is hidden on every frame that passes through here.
            missleLancherAim.sceneObject.Visibility = ObjectVisibility.None;
            UpdatePlayerAvatarWorld();
            // The bar sits 20 pixels below HealthPosition with a 150-pixel backing width and no
            // horizontal shift.
            UpdateHealth(0, 20, 150);
        }
        #endregion
        /// <summary>
        /// Movement scale applied to the left-stick axes. Both input handlers set it to 0.3.
        /// </summary>
        private float delta;
        private float revDelta;
        private void CheckCollisionObjectives()
        {
            switch (SceneEnv.currentLevel)
            {
                case 1: 
                    break;
                case 2:
                    break;
                case 3: break;
                case 4: break;
                case 5: break;
                case 6: break;
                case 7: break;
                case 8: break;
                case 9: break;
                case 10: break;
                case 11: break;
                case 12: break;
            }
        }
       
        /// <summary>
        /// Refreshes the current gun's world matrix, then builds the avatar's: yaw by rotation.Y,
        /// scale by 6, then move to Position. The X and Z rotations are zero, so the avatar never
        /// pitches with the aim.
        /// </summary>
        internal void UpdatePlayerAvatarWorld()
        {
            if (currentGun != null)
            {
                currentGun.UpdateWorld();
            }
            if (SceneEnv.avatarObject != null)
                SceneEnv.avatarObject.World = Matrix.CreateRotationY(rotation.Y)
                    * Matrix.CreateRotationX(0) * Matrix.CreateRotationZ(0) * Matrix.CreateScale(6f) * Matrix.CreateTranslation(Position);

        }
        #region Player Healthbar Update and Draw functions...
        /// <summary>
        /// Rebuilds both health rectangles from the static Health. The fill width is Health × 1.3
        /// cast to int: 100 gives 130 pixels and 50 gives 65. The backing rectangle is shifted left
        /// by widthOffset and given the width thickness, and the fill height is fixed at 14.
        /// </summary>
        public void UpdateHealth(int widthOffset, int heightOffset, int thickness)
        {

            healthRect.Width = (int)(Health * 1.3f);
            healthRect.X = (int)HealthPosition.X;
            healthBakRect.X = (int)HealthPosition.X - widthOffset;
            healthRect.Y = (int)HealthPosition.Y + heightOffset;
            healthBakRect.Y = (int)HealthPosition.Y + heightOffset;
            healthBakRect.Width = thickness;
            healthRect.Height = 14;
        }
        #endregion
        #region Player functions
        #region DrawHealth
        /// <summary>
        /// Draws the fill rectangle, then the border texture 50 pixels left of and 8 pixels above
        /// the backing rectangle, at 30% scale with a gray tint and layer depth 1. SpriteBatch.Draw
        /// has to be called between Begin and End, and the caller must provide both.
        /// </summary>
        public void DrawHealth()
        {
            Engine.SpriteBatch.Draw(healthTex, healthRect, Color.White);
            Engine.SpriteBatch.Draw(SceneEnv.healthBorderTex, new Vector2(healthBakRect.X - 50, healthBakRect.Y - 8),
               null, Color.Gray, 0, Vector2.Zero, 0.3f, SpriteEffects.None, 1);
        }
        #endregion

        #region Fire
        /// <summary>
        /// Spawns at most one bullet per call from the current gun's pool. While isfired is set and
        /// the gun's timer reports that fireInterVal has passed, it takes the first inactive bullet
        /// and places it above and ahead of the gun. It aims the bullet from the stored camera
        /// position, spends one round, plays the gun sound and bursts a flash particle.
        /// Non-automatic guns clear isfired afterwards, so one press yields one attempt.
        /// </summary>
        private void Fire()
        {
            // Check if the gun have beeb fired
            if (currentGun.isfired)
            {
                // Light rumble while the trigger is held. It is zeroed again when a bullet
                // actually leaves.
                SceneEnv.LeftVibration = 0.1f;
                SceneEnv.RightVibration = 0.1f;
                // The gun's own timer limits the fire rate; between intervals nothing is spawned.
                if (currentGun.timer.CheckTimeCounter(currentGun.fireInterVal))
                {
                    for (int i = 0; i < currentGun.lstbullet.Count; i++)
                    {

                        // With no rounds left, or during a reload, the else branch runs once for
                        // every slot in the pool within this call, each time requesting the
                        // empty-gun sound.
                        if (currentGun.totalbullets > 0 && !SceneEnv.IsReloadingGun)
                        {
                            if (!currentGun.lstbullet[i].isActive)
                            {

                                SceneEnv.LeftVibration = 0.0f;
                                SceneEnv.RightVibration = 0.0f;

                                currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Rendered;

                                currentPos = currentGun.body.Position;

                                eulerRot = currentGun.body.EulerRotation+new Vector3(0, MathHelper.ToRadians(90), 0);

                                // The bullet matrix is the gun's Euler angles plus 90° of yaw,
                                // minus bulletrotOffset. Its +X axis gives the forward direction
                                // used below for the spawn point and the flash.
                                bulletRot = MathUtil.Vector3ToMatrix(eulerRot-bulletrotOffset);
                                eulerRot = -new Vector3(Util.WrapAngle(eulerRot.X), Util.WrapAngle(eulerRot.Y), Util.WrapAngle(eulerRot.Z));
                                currentGun.lstbullet[i].body.EulerRotation = eulerRot;

                                heading = Vector3.Transform(new Vector3(1, 0, 0), bulletRot);
                                currentGun.lstbullet[i].body.Position = currentPos;
                              
                                currentGun.lstbullet[i].body.EulerRotation =currentGun.body.EulerRotation ;

                                //if you want to force the bullet rays to go to the aim coming from the center of camera
                                currentGun.lstbullet[i].bulletRay.Direction = Vector3.Normalize((camera.LookAt + new Vector3(0, 5, 0)) - (adjustedCameraPos));

                                // The ray origin and the model start at the same spot: 4 units up
                                // plus 1 unit along the rotated +X axis from the gun. The flash
                                // uses the same axis but 5 units out.
                                currentGun.lstbullet[i].bulletRay.Position = currentGun.body.Position 
                                    + new Vector3(0, 4f, 0)+Vector3.Transform(new Vector3(1, 0, 0), bulletRot) * 1f;

                                currentGun.lstbullet[i].body.Position =currentGun.body.Position 
                                    + new Vector3(0, 4f, 0)+Vector3.Transform(new Vector3(1, 0, 0), bulletRot) * 1f;
                                // The bullet is marked active only after it has been placed. The
                                // input handlers call MoveBullet right after Fire, so it advances
                                // once in this same frame.
                                currentGun.lstbullet[i].isActive = true;
                               
                                // The guarded decrement keeps the round count from dropping below
                                // zero.
                                if (currentGun.totalbullets > 0) currentGun.totalbullets--;
                                SceneEnv.NoOfBulletsFired++;

                                Engine.GameSound.SoundName = currentGun.soundName;
                                Engine.GameSound.PlaySound();

                                // Flash effect
                                SceneEnv.FlashParticleSystem.CameraPosition = camera.Position;
                                SceneEnv.FlashParticleSystem.Emitter.BurstParticles = 1;
                                SceneEnv.FlashParticleSystem.Emitter.PositionData.Position = currentGun.body.Position +
                                                                                             new Vector3(0, 4f, 0) +
                                                                                             Vector3.Transform(new Vector3(1, 0, 0), bulletRot) * 5f;
                                // Break ends the scan after one bullet, so a single call fires one
                                // round even when several slots are free.
                                break;
                            }
                        }
                        else
                        {
                            Engine.GameSound.SoundName = "some_change";
                            Engine.GameSound.PlaySound();

                        }
                    }
                }
                
            }
            // Semi-automatic guns need a fresh press, detected with WasKeyPressed in HandleInput,
            // to set isfired again.
            if (!currentGun.isAutomatic)
            {
                currentGun.isfired = false;
            }
        }
        #endregion

        #region Move Bullet

        /// <summary>
        /// Advances every active bullet of the five guns by its ray direction times that gun's
        /// bulletSpeed, and retires it once it is far enough from the gun. The ranges are 50 units
        /// for the pistol, 140 for UGI, 200 for the machine gun, 220 for the laser gun and 300 for
        /// the missile launcher. Retired and idle bullets are hidden and parked at their gun.
        /// Distance is measured from the gun's current position, so walking after a shot changes
        /// when a bullet expires. All five guns must be assigned or the loops throw.
        /// </summary>
        private void MoveBullet()
        {
            for (int i = 0; i < pistol.lstbullet.Count; i++)
            {
                // Check if the bullet is active
                if (pistol.lstbullet[i].isActive)
                {

                    // Move the bullet using the forward direction vector
                    pistol.lstbullet[i].body.Position += pistol.lstbullet[i].bulletRay.Direction*pistol.bulletSpeed;

                    // Example: a bullet spawned about 4 units from a still gun and moving 2 units
                    // per update straight away from it crosses 50 units, and is retired, after
                    // about 23 updates.
                    dist = Vector3.Distance(pistol.body.Position, pistol.lstbullet[i].body.Position);
                    // The smoke emitter is shared. Each active bullet moves it, so it ends up at
                    // the last active bullet scanned, and any bullet's retirement switches
                    // emission off for all of them.
                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
                    SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = 
                        pistol.lstbullet[i].body.Position;
                    SceneEnv.SmokeParticleSystem.CameraPosition = camera.Position;
                    if (dist >= 50)
                    {
                        pistol.lstbullet[i].isActive = false;
                        pistol.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                        SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                        pistol.lstbullet[i].body.Position = pistol.body.Position;
                    }

                    pistol.lstbullet[i].UpdateWorld();
                }
                else
                {
                    pistol.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    pistol.lstbullet[i].body.Position = pistol.body.Position;
                }


            }
            // Same pattern for UGI bullets, which retire at 140 units from the gun.
            for (int i = 0; i < UGI.lstbullet.Count; i++)
            {
                // Check if the bullet is active
                if (UGI.lstbullet[i].isActive)
                {

                    UGI.lstbullet[i].body.Position += UGI.lstbullet[i].bulletRay.Direction*UGI.bulletSpeed;
                    dist = Vector3.Distance(UGI.body.Position, UGI.lstbullet[i].body.Position);

                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
                    SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = 
                        UGI.lstbullet[i].body.Position;
                    SceneEnv.SmokeParticleSystem.CameraPosition = camera.Position;
                    if (dist >= 140)
                    {
                        UGI.lstbullet[i].isActive = false;
                        UGI.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                        SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                        UGI.lstbullet[i].body.Position = UGI.body.Position;
                    }

                    UGI.lstbullet[i].UpdateWorld();
                }
                else
                {
                    UGI.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    UGI.lstbullet[i].body.Position = UGI.body.Position;
                }


            }

            // Same pattern for machine-gun bullets, which retire at 200 units.
            for (int i = 0; i < machineGun.lstbullet.Count; i++)
            {
                // Check if the bullet is active
                if (machineGun.lstbullet[i].isActive)
                {

                    // Move the bullet using the forward direction vector
                    machineGun.lstbullet[i].body.Position +=machineGun.lstbullet[i].bulletRay.Direction*machineGun.bulletSpeed;
                    dist = Vector3.Distance(machineGun.body.Position, machineGun.lstbullet[i].body.Position);
                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
                    SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = 
                        machineGun.lstbullet[i].body.Position;
                    SceneEnv.SmokeParticleSystem.CameraPosition = camera.Position;
                    if (dist >= 200)
                    {
                        machineGun.lstbullet[i].isActive = false;
                        machineGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                        SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                        machineGun.lstbullet[i].body.Position = machineGun.body.Position;
                    }

                    machineGun.lstbullet[i].UpdateWorld();
                }
                else
                {
                    machineGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    machineGun.lstbullet[i].body.Position = machineGun.body.Position;
                }


            }

            // Same pattern for laser-gun bullets, which retire at 220 units.
            for (int i = 0; i < laserGun.lstbullet.Count; i++)
            {
                // Check if the bullet is active
                if (laserGun.lstbullet[i].isActive)
                {

                    // Move the bullet using the forward direction vector
                    laserGun.lstbullet[i].body.Position += laserGun.lstbullet[i].bulletRay.Direction * laserGun.bulletSpeed;
                    dist = Vector3.Distance(laserGun.body.Position, laserGun.lstbullet[i].body.Position);

                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
                    SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = 
                        laserGun.lstbullet[i].body.Position;
                    SceneEnv.SmokeParticleSystem.CameraPosition = camera.Position;
                    if (dist >= 220)
                    {
                        laserGun.lstbullet[i].isActive = false;
                        laserGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                        SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                        laserGun.lstbullet[i].body.Position = laserGun.body.Position;
                    }

                    laserGun.lstbullet[i].UpdateWorld();
                }
                else
                {
                    laserGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    laserGun.lstbullet[i].body.Position = laserGun.body.Position;
                }


            }
            // Same pattern for missiles, which retire at 300 units and also set a burst size on
            // the shared smoke emitter.
            for (int i = 0; i < missileLauncher.lstbullet.Count; i++)
            {
                // Check if the bullet is active
                if (missileLauncher.lstbullet[i].isActive)
                {

                    // Move the bullet using the forward direction vector
                    missileLauncher.lstbullet[i].body.Position += missileLauncher.lstbullet[i].bulletRay.Direction * missileLauncher.bulletSpeed;
                    dist = Vector3.Distance(missileLauncher.body.Position, missileLauncher.lstbullet[i].body.Position);

                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
                    // Only missiles set this 50-particle burst, and nothing in this class resets
                    // it afterwards.
                    SceneEnv.SmokeParticleSystem.Emitter.BurstParticles = 50;
                    SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = 
                        missileLauncher.lstbullet[i].body.Position;
                    SceneEnv.SmokeParticleSystem.CameraPosition = camera.Position;
                    if (dist >= 300)
                    {
                        missileLauncher.lstbullet[i].isActive = false;
                        missileLauncher.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                        SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                        missileLauncher.lstbullet[i].body.Position = missileLauncher.body.Position;
                    }

                    missileLauncher.lstbullet[i].UpdateWorld();
                }
                else
                {
                    missileLauncher.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    missileLauncher.lstbullet[i].body.Position = missileLauncher.body.Position;
                }


            }
        }
        #endregion
        /// <summary>
        /// True when the current gun's bounding box overlaps bb. The gun body stands in for the
        /// hero's collision volume.
        /// </summary>
        public bool CheckCollisionWithObjects(BoundingBox bb)
        {

            if (currentGun.body.BoundingBox.Intersects(bb))
            {
                return true;
            }
            return false;
        }

        #region FireONLaserBullets
        /// <summary>
        /// Shows and aims the laser beam while lasermodel.isActiveforLaser is set. The beam
        /// direction is world +X turned by the gun's Euler angles (minus bulletrotOffset) and then
        /// by an extra 90° of yaw, and the model's own Y rotation gets the same 90°. When the flag
        /// is off, the beam is hidden and parked at the gun. The world matrix is refreshed in both
        /// cases.
        /// </summary>
        private void FireONLaserBullets()
        {
            if (lasermodel.isActiveforLaser)
            {
                lasermodel.sceneObject.Visibility = ObjectVisibility.Rendered;

                lasermodel.body.EulerRotation = new Vector3(currentGun.body.EulerRotation.X, currentGun.body.EulerRotation.Y+MathHelper.ToRadians(90), currentGun.body.EulerRotation.Z);
                LaserRot = MathUtil.Vector3ToMatrix(currentGun.body.EulerRotation-bulletrotOffset)
                    *Matrix.CreateRotationY(MathHelper.ToRadians(90));
                lasermodel.laserRay.Direction=Vector3.Transform(new Vector3(1, 0, 0), LaserRot);
               // The ray starts 2 units ahead of the gun at gun height, while the visible beam
               // model sits 4 units higher along the same direction.
               lasermodel.laserRay.Position= currentGun.body.Position+lasermodel.laserRay.Direction*2f;
                lasermodel.body.Position = currentGun.body.Position + new Vector3(0, 4f, 0) +lasermodel.laserRay.Direction * 2f;
            }
            else
            {
                lasermodel.sceneObject.Visibility = ObjectVisibility.None;
                lasermodel.body.Position = currentGun.body.Position;
            }
            lasermodel.UpdateWorld();
        }
        #endregion

        #region Reset
        private void Reset()
        {
        }
        #endregion
        #endregion

        #region Camera functions

        #region UpDateCamera
        /// <summary>
        /// stepX and stepZ hold the scaled left-stick axes for the current frame's move.
        /// </summary>
        private float stepX;
        private float stepZ;
        private float incrX;
        private float incrZ;
        private float prevTempX;
        private float prevTempZ;
        /// <summary>
        /// Places Engine.camera relative to the current gun. The anchor is the gun position, with Y
        /// flattened to 0 in most cases. The look point is the anchor plus camLookOffset rotated by
        /// the gun's orientation, applied only after the level script. The camera position is the
        /// anchor, plus gunOffsetHeight in first-person mode, plus camOffset rotated the same way.
        /// The camera is kept at Y ≥ 0.75, and the unclamped position is stored for Fire.
        /// </summary>
        public void UpDateCamera()
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                if (!SceneEnv.IsReloadingGun)
                {
                    // During an Adventure reload the anchor keeps last frame's value, so the
                    // camera does not follow the gun until the reload ends.
                    adjustedCurrentGunPostion = new Vector3(currentGun.body.Position.X, 0, currentGun.body.Position.Z);
                }
            }
            else
            {
                // In other themes the anchor keeps its full height while jumping or falling, so
                // the view rises and drops with the hero; otherwise Y is flattened to 0.
                if (!SceneEnv.IsHeroJumping)
                {
                    if (SceneEnv.IsHeroFallingDown)
                    {

                        adjustedCurrentGunPostion = currentGun.body.Position;
                    }
                    else
                    {
                        adjustedCurrentGunPostion = new Vector3(currentGun.body.Position.X, 0, currentGun.body.Position.Z);
                    }
                }
                else
                {
                    adjustedCurrentGunPostion = currentGun.body.Position;
                }
            }
            if (SceneEnv.IsReloadingGun)
            {
                // During a reload the camera uses the rotation stored in
                // SceneEnv.gunStoredRotation, so turning input does not swing the view.
                cameraRotation = MathUtil.Vector3ToMatrix(SceneEnv.gunStoredRotation - rotOffset);
            }
            else
            {
                cameraRotation = MathUtil.Vector3ToMatrix(currentGun.body.EulerRotation - rotOffset);
            }

            // Move the offset's position to where the model is and where it's looking
            Engine.camera.LookAt = adjustedCurrentGunPostion;
            // The look offset is applied only after the level script. Before that the camera looks
            // straight at the anchor.
            if (SceneEnv.LevelScriptSceneDone)
            {
                translation = Vector3.Transform(camLookOffset, cameraRotation);
                Engine.camera.LookAt += translation;
            }

            // Move the camera to the new position.
            if (fpsCamOn)
            {
                // First-person mode lifts the camera anchor by 7 units.
                cameraPos = adjustedCurrentGunPostion+gunOffsetHeight;
            }
            else cameraPos = adjustedCurrentGunPostion;

            translation = Vector3.Transform(camOffset, cameraRotation);
            cameraPos += translation;

            // Every branch applies the same 0.75 floor. Example: an anchor of (10, 0, 20) and a
            // rotated camOffset of (0, 0.5, -30) give (10, 0.5, -10), so the camera goes to (10,
            // 0.75, -10) while adjustedCameraPos keeps (10, 0.5, -10).
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                if (SceneEnv.LevelScriptSceneDone && SceneEnv.LevelInitialSettingsTakenPlace)
                {
                    if (cameraPos.Y >= 0.75f)
                    {
                        Engine.camera.Position = cameraPos;
                        adjustedCameraPos = Engine.camera.Position;
                    }
                    else
                    {
                        Engine.camera.Position = new Vector3(cameraPos.X, 0.75f, cameraPos.Z);
                        adjustedCameraPos = cameraPos;
                    }
                }
                else
                {
                    if (cameraPos.Y >= 0.75f)
                    {

                        Engine.camera.Position = cameraPos;
                        adjustedCameraPos = Engine.camera.Position;
                    }
                    else
                    {
                        Engine.camera.Position = new Vector3(cameraPos.X, 0.75f, cameraPos.Z);
                        adjustedCameraPos = cameraPos;
                    }
                }
            }
            else
            {
                if (cameraPos.Y >= 0.75f)
                {
                    Engine.camera.Position = cameraPos;
                    adjustedCameraPos = Engine.camera.Position;
                }
                else
                {
                    Engine.camera.Position = new Vector3(cameraPos.X, 0.75f, cameraPos.Z);
                    adjustedCameraPos = cameraPos;
                }
            }
            // translation is a shared field, so it is cleared here and no offset carries into the
            // next method that uses it.
            translation = Vector3.Zero;
        }
        #region 4 scripttime
        /// <summary>
        /// Call these 2 functions alternatively....
        /// </summary>
        public void UpdateCamOffset4Script()
        {
            // Moves camOffset 0.005 units along scriptCamDirection per call, with no end check.
            // Covering the 30-unit span from the start offset to the end offset takes 6000 calls.
            camOffset += scriptCamDirection * 0.005f;
        }
        /// <summary>
        /// Script-time camera. It looks straight at the gun body with no look offset, no height
        /// flattening and no floor clamp, and places the camera at the gun plus camOffset rotated
        /// by the gun's orientation. That way it picks up the offset that UpdateCamOffset4Script
        /// moves.
        /// </summary>
        public void UpDateCamera4Script()
        {

            cameraRotation = MathUtil.Vector3ToMatrix(currentGun.body.EulerRotation - rotOffset);
            Engine.camera.LookAt = currentGun.body.Position;
            cameraPos = currentGun.body.Position;
            translation = Vector3.Transform(camOffset, cameraRotation);
            cameraPos += translation;
            Engine.camera.Position = cameraPos;
            translation = Vector3.Zero;
        }
        #endregion
        #endregion space.................

        #region UpDateCameraformissileLauncher
        /// <summary>
        /// Missile-launcher view. It uses the same look-offset and camera-offset construction as
        /// UpDateCamera, but around the gun's full position with missilerotOffset applied, and with
        /// no reload, first-person or floor handling.
        /// </summary>
        public void UpDateCameraformissileLauncher()
        {

            cameraRotation = MathUtil.Vector3ToMatrix(currentGun.body.EulerRotation - missilerotOffset);
            // Move the offset's position to where the model is and where it's looking
            Engine.camera.LookAt = currentGun.body.Position;
            translation = Vector3.Transform(camLookOffset, cameraRotation);
            Engine.camera.LookAt += translation;
            cameraPos = currentGun.body.Position;
            translation = Vector3.Transform(camOffset, cameraRotation);
            cameraPos += translation;
            Engine.camera.Position = cameraPos;

            translation = Vector3.Zero;

        }
        #endregion
        #region checkCollisionWithBoxes
        /// <summary>
        /// Bounding box update will happen when the player model is loaded
        /// So this code will be called after that
        /// </summary>
        /// <param name="posit"></param>
        /// <returns></returns>
        public bool CheckCollisionWithLayoutBoxes(Vector3 posit)
        {
            // Returns true when posit lies inside one of the layout boxes for the selected layout:
            // the first 15 boxes of layout 1, 18 of layout 2 or 22 of layout 3, with any other
            // selection falling back to layout 1. HandleInput moves the hero only when this is
            // true. The lists must hold at least those many entries, or indexing throws.
            switch (SceneEnv.LayoutNumberSelected)
            {
                case 0: //1
                    for (int i = 0; i < 15; i++)
                    {
                        if (SceneEnv.lstLayNew1BBs[i].LOBBox.Contains(posit) == ContainmentType.Contains)
                        {
                            return true;
                        }
                    }
                    break;
                case 1: //2
                    for (int i = 0; i < 18; i++)
                    {
                        if (SceneEnv.lstLayNew2BBs[i].LOBBox.Contains(posit) == ContainmentType.Contains)
                        {
                            return true;
                        }
                    }
                    break;
                case 2: //3
                    for (int i = 0; i < 22; i++)
                    {
                        if (SceneEnv.lstLayNew3BBs[i].LOBBox.Contains(posit) == ContainmentType.Contains)
                        {
                            return true;
                        }
                    }
                    break;
                default:
                    for (int i = 0; i < 15; i++)
                    {
                        if (SceneEnv.lstLayNew1BBs[i].LOBBox.Contains(posit) == ContainmentType.Contains)
                        {
                            return true;
                        }
                    }
                    break;

            }
            

            return false;
        }
        #endregion
        #region CheckCollisionWithRevZombies
        /// <summary>
        /// Returns false when the probed position, lifted 4.5 units, lies inside any visible
        /// RevZombie's bounding box, and true when it is clear. Hidden zombies are skipped, and an
        /// empty list gives true.
        /// </summary>
        public bool CheckCollisionWithRevZombies(Vector3 localPos)
        {
            for (int i = 0; i < SceneEnv.lstRevZombies.Count; i++)
            {
                if (SceneEnv.lstRevZombies[i].body.AnimationSceneObject.Visibility != ObjectVisibility.None)
                {
                    if (SceneEnv.lstRevZombies[i].body.BoundingBox.Contains(localPos + offsetForRevZ)
                    ==ContainmentType.Contains)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Like the RevZombie check, but the lift is 4 units and only visible zombies in the Walk
        /// or Attack state can block.
        /// </summary>
        public bool CheckCollisionWithZombies(Vector3 localPosZ)
        {
            for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
            {
                if (SceneEnv.lstZombies[i].body.AnimationSceneObject.Visibility != ObjectVisibility.None)
                {
                    if (SceneEnv.lstZombies[i].state == ZombieState.Walk ||
                        SceneEnv.lstZombies[i].state == ZombieState.Attack)
                    {
                        if (SceneEnv.lstZombies[i].body.BoundingBox.Contains(localPosZ + offsetForZ)
                           == ContainmentType.Contains)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region CheckCollisionWithBoundaryWipeOut
        /// <summary>
        /// Returns true only when Pos lies inside wipeOutBoundBox, so moves that would leave the
        /// WipeOut area are refused.
        /// </summary>
        public bool CheckCollisionWithBoundaryWipeOut(Vector3 Pos)
        {
            if (wipeOutBoundBox.Contains(Pos) != ContainmentType.Contains)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region CheckCollWithMainZombieSphere
        /// <summary>
        /// Returns false when localPos lies inside the 30-unit sphere around the main zombie, and
        /// true otherwise.
        /// </summary>
        public bool CheckCollWithMainZombieSphere(Vector3 localPos)
        {
            if (wipeOutBoundingSphere.Contains(localPos) == ContainmentType.Contains)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region CheckCollisionWithBoundary
        /// <summary>
        /// Returns true only when Pos lies inside the outer black box's bounding box, the outer
        /// limit in the Adventure theme.
        /// </summary>
        public bool CheckCollisionWithBoundary(Vector3 Pos)
        {
            if (SceneEnv.OuterBlackBox.body.BoundingBox.Contains(Pos) != ContainmentType.Contains)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region HandleInput
        /// <summary>
        /// Per-frame displacement built from the left stick and rotated into the hero's facing.
        /// </summary>
        private Vector3 moveStep;
        /// <summary>
        /// Gun position before the latest accepted move.
        /// </summary>
        Vector3 previousPosition ;
        /// <summary>
        /// Flips on each moving frame so that the vertical nudge alternates between +0.005 and
        /// -0.005.
        /// </summary>
        private bool IsMovingUp;
        private Vector3 propPistolHeightOffset = new Vector3(0, 7, 0);
        private bool IsGoingUp;
        /// <summary>
        /// Adventure-theme input. The left stick moves the gun body within the allowed areas, the
        /// right stick and the arrow keys turn it, B switches music, the trigger sets the fire
        /// flag, and the shoulder buttons change the hero's spotlight. It then calls Fire and
        /// MoveBullet in that order and copies the gun position into Position. The weapon prop
        /// matching currentGun is placed, scaled and shown.
        /// </summary>
        public void HandleInput()
        {
            #region First Person Camera OFF/On...
            isMoving = false;
            if (Engine.GamePadDevice.LeftStickPosition.X != 0 ||Engine.GamePadDevice.LeftStickPosition.Y!=0 )
            {
               

                // isMoving was just set to false, so this block runs on every frame the stick is
                // off-centre. Example: a stick reading of (1, 0.5) gives stepX 0.3 and stepZ 0.15,
                // so the local step is (0.3, ±0.005, -0.15); pushing up moves toward -Z.
                if (!isMoving)
                {
                    isMoving = true;
                    delta = 0.3f;
                    stepX = Engine.GamePadDevice.LeftStickPosition.X*delta;
                    stepZ = Engine.GamePadDevice.LeftStickPosition.Y*delta;

                    moveStep = new Vector3(stepX, 0, -stepZ);
                    if (!IsMovingUp)
                    {
                        moveStep = new Vector3(stepX, 0.005f, -stepZ);
                        IsMovingUp = true;
                    }
                    else
                    {
                        moveStep = new Vector3(stepX, -0.005f, -stepZ);
                        IsMovingUp = false;
                    }
                }

                // Rotating by yaw makes stick-forward follow the hero's facing rather than the
                // world axes.
                moveStep=Vector3.Transform(moveStep,Matrix.CreateRotationY(rotation.Y));
                // The move is accepted only if the new position stays inside the outer box, lies
                // inside a layout box and is clear of visible RevZombies. Otherwise the hero stays
                // put for this frame.
                if (CheckCollisionWithBoundary(currentGun.body.Position +moveStep))
                {
                    if (CheckCollisionWithLayoutBoxes(currentGun.body.Position+moveStep) && CheckCollisionWithRevZombies(currentGun.body.Position+moveStep))
                    {
                        
                        previousPosition = currentGun.body.Position;
                        currentGun.body.Position +=moveStep;
                        missleLancherAim.body.Position = currentGun.body.Position;
                    }
                }
            }
            /////right stick horizontal
            if (Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickLeft))
            {

                // Example: with stick X at 0.5 and TurnSpeed 0.02, rotationSpeed is 0.01 and yaw
                // grows by 0.0125. Above 0.6 the factor is 2, and at exactly 0.6 or at 0.2 or
                // below no turn happens. Left adds to the yaw and right subtracts.
                rotationSpeed = Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) * Engine.TurnSpeed;
                if (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) > .2 &&
                    Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) < .6)
                {
                    rotation.Y += rotationSpeed * 1.25f;
                } else if (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) > .6)
                {
                    rotation.Y += rotationSpeed * 2;
                }

            }
            if (Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickRight))
            {

                rotationSpeed = Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) * Engine.TurnSpeed;
                if (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) > .2 &&
                    Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) < .6)
                {
                    rotation.Y -= rotationSpeed * 1.25f;
                } else if (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) > .6)
                {
                    rotation.Y -= rotationSpeed * 2;
                }
            }
            /////vertical stick
            if (Engine.KeyBoardDevice.IsKeyDown(Keys.Up) || Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickUp))
            {
                // Pitch moves 0.01 radians per frame and is clamped to [-1, 0.8]. Engine.InvertY
                // swaps the sign, and both camera modes use the same step.
                if (!Engine.InvertY)
                {
                    if (fpsCamOn)
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    else
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                }
                else
                {
                    if (fpsCamOn)
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    else
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                }
                
            }
            if (Engine.KeyBoardDevice.IsKeyDown(Keys.Down) || Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickDown))
            {
                if (!Engine.InvertY)
                {
                    if (fpsCamOn)
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    else
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                }
                else
                {
                    if (fpsCamOn)
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    else
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                }

            }

        
            // During a reload the gun and aim keep their orientation even though rotation still
            // accumulates. They snap to the new angles once the reload ends.
            if(!SceneEnv.IsReloadingGun)
            {
                currentGun.body.EulerRotation = new Vector3(Util.WrapAngle(rotation.X), Util.WrapAngle(rotation.Y),0);
                missleLancherAim.body.EulerRotation = new Vector3(Util.WrapAngle(rotation.X), Util.WrapAngle(rotation.Y), 0);
            }
            // B starts the intro_1 music unless that sound is already the current one.
            if (Engine.GamePadDevice.WasButtonReleased(Buttons.B) )
            {
                if(Engine.GameSound.SoundName!="intro_1")
                {
                    Engine.GameSound.SoundName = "intro_1";
                    Engine.GameSound.PlaySound();
                }
            }
            // When the intro cue stops playing, the selection music takes over. This check runs
            // every frame while the sound name is intro_1.
            if(Engine.GameSound.SoundName=="intro_1")
            {
                if (!Engine.GameSound.cue.IsPlaying)
                {
                    Engine.GameSound.SoundName ="selection";
                    Engine.GameSound.PlaySound();
                }
            }
            // Props are drawn at half size in first-person mode.
            if (fpsCamOn)
            {
                SceneEnv.propPistol.body.Scale = new Vector3(1);
                SceneEnv.propUGI.body.Scale = new Vector3(1);
                SceneEnv.propMachineGun.body.Scale = new Vector3(1);
                SceneEnv.propLaserGun.body.Scale = new Vector3(1);
                SceneEnv.propMissileLancher.body.Scale = new Vector3(1);
            }
            else
            {
                SceneEnv.propPistol.body.Scale = new Vector3(2);
                SceneEnv.propUGI.body.Scale = new Vector3(2);
                SceneEnv.propMachineGun.body.Scale =new Vector3(2);
                SceneEnv.propLaserGun.body.Scale = new Vector3(2);
                SceneEnv.propMissileLancher.body.Scale = new Vector3(2);
            }
            // Only the prop matching currentGun is rendered with shadows, and the others are
            // hidden. The pistol prop sits 7 units above the gun body and the rest sit 5 units
            // above.
            if (currentGun == pistol)
            {

              SceneEnv.propPistol.body.Position = currentGun.body.Position+propPistolHeightOffset;
              SceneEnv.propPistol.body.EulerRotation = currentGun.body.EulerRotation;
              SceneEnv.propPistol.UpdateWorld();
              SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
              SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
              SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
              SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
              SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;
            }
            else if (currentGun == UGI)
            {

                SceneEnv.propUGI.body.Position = currentGun.body.Position + new Vector3(0, 5, 0);
                SceneEnv.propUGI.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propUGI.UpdateWorld();

                SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;

            }
            else if (currentGun == machineGun)
            {

                SceneEnv.propMachineGun.body.Position = currentGun.body.Position + new Vector3(0, 5, 0);
                SceneEnv.propMachineGun.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propMachineGun.UpdateWorld();

                SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;

            }
            else if (currentGun == laserGun)
            {

                SceneEnv.propLaserGun.body.Position = currentGun.body.Position + new Vector3(0, 5, 0);
                SceneEnv.propLaserGun.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propLaserGun.UpdateWorld();

                SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;
            }
            else if (currentGun == missileLauncher)
            {

                SceneEnv.propMissileLancher.body.Position = currentGun.body.Position + new Vector3(0, 5, 0);
                SceneEnv.propMissileLancher.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propMissileLancher.UpdateWorld();

                SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            }
            // Semi-automatic guns react to the press edge; automatic guns react as long as the
            // trigger is held. With no rounds, a failure sound plays instead of setting the fire
            // flag.
            if (!currentGun.isAutomatic)
            {
                if (Engine.KeyBoardDevice.WasKeyPressed(Keys.Space)||
                    Engine.GamePadDevice.WasButtonPressed(Buttons.RightTrigger))
                {
                    if (currentGun.totalbullets > 0)
                    {
                        currentGun.isfired = true;
                    }
                    else
                    {
                        Engine.GameSound.SoundName = "some_change";
                        Engine.GameSound.PlaySound();
                        
                    }
                    
                    
                }
            }
            else
            {
                if (Engine.KeyBoardDevice.IsKeyDown(Keys.Space)||
                    Engine.GamePadDevice.IsButtonDown(Buttons.RightTrigger))
                {
                    if (currentGun.totalbullets > 0)
                    {
                        currentGun.isfired = true;
                    }
                    else
                    {
                        Engine.GameSound.SoundName = "sound_change";
                        Engine.GameSound.PlaySound();
                        
                    }
                }
                else
                {
                    // Releasing the trigger on an automatic gun also turns the laser beam flag
                    // off.
                    currentGun.isfired = false;
                 
                        lasermodel.isActiveforLaser = false;
                }
            }
            // Fire runs before MoveBullet, so a bullet spawned this frame is already advanced
            // once.
            Fire();
            
            MoveBullet();
            
            #region Flash Intensity of Spot light
            // Each LeftShoulder press dims the spotlight by 0.1 while it is above 0.4, so from 1.0
            // it stops near 0.4.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.LeftShoulder))
            {
                if (SceneEnv.spotLightOfHero.Intensity > 0.4f)
                {
                    SceneEnv.spotLightOfHero.Intensity -= 0.1f;
                 
                }

            }
            // Each RightShoulder press brightens the spotlight by 0.1 while it is at or below 2,
            // so from 1.0 it can reach about 2.1.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.RightShoulder))
            {
                if (SceneEnv.spotLightOfHero.Intensity <= 2f)
                {
                    SceneEnv.spotLightOfHero.Intensity += 0.1f;
                 
                }

            }
            #endregion
            // Position follows the gun only after all moves, so UpdatePlayerAvatarWorld sees this
            // frame's result.
            Position = currentGun.body.Position;
        }
        #endregion
        #region HandleInputWipeOut

        /// <summary>
        /// WipeOut-theme input. Movement and turning are the same as in HandleInput but with no
        /// vertical nudge, and the walkable limit is wipeOutBoundBox. The face buttons start the
        /// dances, lift the veil and jump, each only when its unlock flag allows; otherwise a
        /// failure sound plays. This handler neither fires nor moves bullets.
        /// </summary>
        public  void HandleInputWipeOut()
        {
            isMoving = false;
            if (Engine.GamePadDevice.LeftStickPosition.X != 0 || Engine.GamePadDevice.LeftStickPosition.Y != 0)
            {
                // The same 0.3 stick scale as in HandleInput.
                if (!isMoving)
                {
                    isMoving = true;
                    delta = 0.3f;
                }
                stepX = Engine.GamePadDevice.LeftStickPosition.X * delta;
                stepZ = Engine.GamePadDevice.LeftStickPosition.Y * delta;
                moveStep = new Vector3(stepX, 0, -stepZ);
                moveStep = Vector3.Transform(moveStep, Matrix.CreateRotationY(rotation.Y));
                // The move must stay inside the WipeOut box. Until the veil can lift, it must also
                // stay out of the main zombie's sphere; after that, the sphere no longer blocks.
                if (CheckCollisionWithBoundaryWipeOut(currentGun.body.Position + moveStep))
                {
                    if (!SceneEnv.IsMainZombieVielCanLift)
                    {
                        if (CheckCollWithMainZombieSphere(currentGun.body.Position + moveStep))
                        {

                            previousPosition = currentGun.body.Position;
                            currentGun.body.Position += moveStep;
                            missleLancherAim.body.Position = currentGun.body.Position;
                        }
                    }
                    else
                    {
                        previousPosition = currentGun.body.Position;
                        currentGun.body.Position += moveStep;
                        missleLancherAim.body.Position = currentGun.body.Position;

                    }
                    
                }
            }
            if (Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickLeft))
            {

                rotationSpeed = Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) * Engine.TurnSpeed;
                if (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) > .2 &&
                    Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) < .6)
                {
                    rotation.Y += rotationSpeed * 1.25f;
                }
                else if (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) > .6)
                {
                    rotation.Y += rotationSpeed * 2;
                }

            }
            if (Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickRight))
            {

                rotationSpeed = Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) * Engine.TurnSpeed;
                if (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) > .2 &&
                    Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) < .6)
                {
                    rotation.Y -= rotationSpeed * 1.25f;
                }
                else if (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) > .6)
                {
                    rotation.Y -= rotationSpeed * 2;
                }
            }
            if (Engine.KeyBoardDevice.IsKeyDown(Keys.Up) ||
                Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickUp))
            {
                if (!Engine.InvertY)
                {
                    if (fpsCamOn)
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    else
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                }
                else
                {
                    if (fpsCamOn)
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    else
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    
                }
              
            }
            if (Engine.KeyBoardDevice.IsKeyDown(Keys.Down) || 
                Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickDown))
            {
                if (!Engine.InvertY)
                {
                    if (fpsCamOn)
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    else
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    
                }
                else
                {
                    if (fpsCamOn)
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    else
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1f, 0.8f);
                    }
                    
                }
                
            }
            // Unlike HandleInput, the rotation is applied here even during a reload.
            currentGun.body.EulerRotation = new Vector3(Util.WrapAngle(rotation.X), Util.WrapAngle(rotation.Y), 0);
            missleLancherAim.body.EulerRotation = new Vector3(Util.WrapAngle(rotation.X), Util.WrapAngle(rotation.Y), 0);
            
            if (fpsCamOn)
            {
                SceneEnv.propPistol.body.Scale = new Vector3(1);
                SceneEnv.propUGI.body.Scale = new Vector3(1);
                SceneEnv.propMachineGun.body.Scale = new Vector3(1);
                SceneEnv.propLaserGun.body.Scale = new Vector3(1);
                SceneEnv.propMissileLancher.body.Scale = new Vector3(1);
            }
            else
            {
                SceneEnv.propPistol.body.Scale = new Vector3(2);
                SceneEnv.propUGI.body.Scale = new Vector3(2);
                SceneEnv.propMachineGun.body.Scale = new Vector3(2);
                SceneEnv.propLaserGun.body.Scale = new Vector3(2);
                SceneEnv.propMissileLancher.body.Scale = new Vector3(2);
            }
            if (currentGun == pistol)
            {

                // In this theme the pistol prop is positioned but kept hidden along with all the
                // others.
                SceneEnv.propPistol.body.Position = currentGun.body.Position + new Vector3(0, 5, 0);
                SceneEnv.propPistol.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propPistol.UpdateWorld();
                SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;
            }
            else if (currentGun == UGI)
            {

                SceneEnv.propUGI.body.Position = currentGun.body.Position + new Vector3(0, 5, 0);
                SceneEnv.propUGI.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propUGI.UpdateWorld();

                SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;

            }
            else if (currentGun == machineGun)
            {

                SceneEnv.propMachineGun.body.Position = currentGun.body.Position + new Vector3(0, 5, 0);
                SceneEnv.propMachineGun.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propMachineGun.UpdateWorld();

                SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;

            }
            else if (currentGun == laserGun)
            {

                SceneEnv.propLaserGun.body.Position = currentGun.body.Position + new Vector3(0, 5, 0);
                SceneEnv.propLaserGun.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propLaserGun.UpdateWorld();

                SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;
            }
            else if (currentGun == missileLauncher)
            {

                SceneEnv.propMissileLancher.body.Position = currentGun.body.Position + new Vector3(0, 5, 0);
                SceneEnv.propMissileLancher.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propMissileLancher.UpdateWorld();

                SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            }
            #region HandleInputWipeOut
            // X starts the sub-zombie dance once QueenCarnivalUnlocked is set.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.X))
            {
                if (SceneEnv.QueenCarnivalUnlocked)
                {
                    SceneEnv.IsSubZombiesDanceCanStart = true;
                }
                else
                {
                    Engine.GameSound.SoundName = "some_change";
                    Engine.GameSound.PlaySound();
                }
            }
            // B starts the main zombie's dance at index 1 with a fresh counter and sets the
            // ambient light to start by rising, so the dance always begins from the same state.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.B))
            {
                if (SceneEnv.QueenCarnivalInvitationUnlocked)
                {
                    SceneEnv.IsMainZombieDanceCanStart = true;
                    SceneEnv.IsMZAmbientLightIncreasing = true;
                    currentDanceIndexZ = 1;
                    counterZ = 0;
                }
                else
                {
                    Engine.GameSound.SoundName = "some_change";
                    Engine.GameSound.PlaySound();
                }
            }
            // Y lets the veil lift, which UpdateMZViel then animates and which also removes the
            // sphere block on movement.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.Y))
            {
                if (SceneEnv.QueenCarnivalRemoveVielUnlocked)
                {
                    SceneEnv.IsMainZombieVielCanLift = true;
                }
                else
                {
                    Engine.GameSound.SoundName = "some_change";
                    Engine.GameSound.PlaySound();
                }
            }
            #endregion
            #region jumpUp is from UpDate() //
            // A starts a jump only when no jump is under way and the gun is below
            // SceneEnv.HeroJumpingTopLimit.Y. The start position is recorded for the jump code
            // that runs from UpDate.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.A))
            {
                if (!SceneEnv.IsHeroJumping)
                {
                    if (currentGun.body.Position.Y < SceneEnv.HeroJumpingTopLimit.Y)
                    {
                        SceneEnv.IsHeroJumping = true;
                        SceneEnv.IsHeroJumpingUp = true;
                        SceneEnv.HeroJumpStart = currentGun.body.Position;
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
            #endregion
            
            Position = currentGun.body.Position;
        }
        #endregion
        #region UpdateZStateAccordingIndex
        /// <summary>
        /// While the sub-zombie dance is on, it starts dance_1 when no cue is playing and a
        /// different sound is current. Once dance_1 is the current sound it is not restarted, even
        /// after it ends. It then advances the dance index on its counter and applies the matching
        /// state to every zombie, every call.
        /// </summary>
        public void UpdateZStateAccordingIndex()
        {
            if (SceneEnv.IsSubZombiesDanceCanStart)
            {
                
                if (!Engine.GameSound.cue.IsPlaying)
                {
                    if(Engine.GameSound.SoundName!="dance_1")
                    {
                        Engine.GameSound.SoundName = "dance_1";
                        Engine.GameSound.PlaySound();
                    }
                }
                //Zombies Dance...with different state
                 counter++;
                 // The index moves after 301 calls: counter is reset only after it exceeds 300.
                 // The index cycles 1..12 and wraps to 1. It starts at 0, which maps to Dance1
                 // through the default case.
                 if (counter > 300)
                 {
                     if (currentDanceIndex < 12)
                     {
                         currentDanceIndex++;
                     }
                     else
                     {
                         currentDanceIndex = 1;
                     }
                     counter = 0;


                 }
                 ChooseDanceNumberAccordingIndex();
             
            }
        }
        /// <summary>
        /// Position in the 12-step sub-zombie dance sequence, advanced by
        /// UpdateZStateAccordingIndex.
        /// </summary>
        public int currentDanceIndex = 0;
        private int counter;
        /// <summary>
        /// Maps the index to a zombie state. Index 0 and any out-of-range value fall to Dance1
        /// through the default case.
        /// </summary>
        public void ChooseDanceNumberAccordingIndex()
        {
            
            switch (currentDanceIndex)
            {
                case 1: changeDance(ZombieState.Dance1);
                    break;
                case 2: changeDance(ZombieState.Dance2);
                    break;
                case 3: changeDance(ZombieState.Pose1);
                    break;
                case 4: changeDance(ZombieState.Dance2);
                    break;
                case 5: changeDance(ZombieState.Dance1);
                    break;
                case 6: changeDance(ZombieState.Pose2);
                    break;
                case 7: changeDance(ZombieState.Dance3);
                    break;
                case 8: changeDance(ZombieState.Dance1);
                    break;
                case 9: changeDance(ZombieState.Idle);
                    break;
                case 10: changeDance(ZombieState.Dance2);
                    break;
                case 11: changeDance(ZombieState.Dance1);
                    break;
                case 12: changeDance(ZombieState.Dance3);
                    break;
                default: changeDance(ZombieState.Dance1);
                    break;

            }
        }
        /// <summary>
        /// Applies the same state to every zombie in SceneEnv.lstRealZombies, so they all move in
        /// step.
        /// </summary>
        private void changeDance(ZombieState localState)
        {
            for (int i = 0; i < SceneEnv.lstRealZombies.Count; i++)
            {
                SceneEnv.lstRealZombies[i].state =localState;
            }
        }
        #endregion
        #region UpdateMZViel
        /// <summary>
        /// While the veil is visible and may lift, it rises 0.1 units and spins 0.1 radians per
        /// call, and it is hidden once it reaches Y 50. From a start height of 0 that takes 500
        /// calls.
        /// </summary>
        public void UpdateMZViel()
        {
            if (SceneEnv.VielAroundQueen.sceneObject.Visibility != ObjectVisibility.None)
            {
                if (SceneEnv.IsMainZombieVielCanLift)
                {
                    SceneEnv.VielAroundQueen.body.Position += new Vector3(0, 0.1f, 0);
                    SceneEnv.VielAroundQueen.body.EulerRotation += new Vector3(0, 0.1f, 0);
                    if (SceneEnv.VielAroundQueen.body.Position.Y >= 50)
                    {
                        SceneEnv.VielAroundQueen.sceneObject.Visibility = ObjectVisibility.None;
                    }
                    SceneEnv.VielAroundQueen.UpdateWorld();

                }
            }
        }
        #endregion
        #region UpdateMZStateAccordingIndexZ
        /// <summary>
        /// Step index and frame counter for the main zombie's dance. B in HandleInputWipeOut sets
        /// them to 1 and 0.
        /// </summary>
        public int currentDanceIndexZ = 0;
        public int counterZ = 0;
        /// <summary>
        /// Like the sub-zombie dance, but it uses dance_2 and 18 steps. After step 18 the index
        /// wraps to 2, so step 1 plays only once, at the start.
        /// </summary>
        public void UpdateMZStateAccordingIndexZ()
        {
            if (SceneEnv.IsMainZombieDanceCanStart)
            {
               if(!Engine.GameSound.cue.IsPlaying)
                {
                    if(Engine.GameSound.SoundName!="dance_2")
                    {
                        Engine.GameSound.SoundName = "dance_2";
                        Engine.GameSound.PlaySound();
                    }
                }
                counterZ++;
                // Each step lasts 301 calls before the index advances.
                if (counterZ > 300)
                {
                    if (currentDanceIndexZ < 18)
                    {
                        currentDanceIndexZ++;
                    }
                    else
                    {
                        currentDanceIndexZ = 2;
                    }
                    counterZ = 0;


                }
                ChooseDanceNumberAccordingIndexZ();
            }
        }
        #endregion
        #region ChooseDanceNumberAccordingIndex
        /// <summary>
        /// Sets the scripted main zombie's state for the current step. Index 0 or any unknown value
        /// gives Idle.
        /// </summary>
        public void ChooseDanceNumberAccordingIndexZ()
        {

            switch (currentDanceIndexZ)
            {
                case 1:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance1;
                    break;
                case 2:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance4;
                    break;
                case 3:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance2;
                    break;
                case 4:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance1;
                    break;
                case 5:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance4;
                    break;
                case 6:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance3;
                    break;
                case 7:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance5;
                    break;
                case 8:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance1;
                    break;
                case 9:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance3;
                    break;
                case 10:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance5;
                    break;
                case 11:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance1;
                    break;
                case 12:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance2;
                    break;
                case 13:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance4;
                    break;
                case 14:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance1;
                    break;
                case 15:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance3;
                    break;
                case 16:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance5;
                    break;
                case 17:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance4;
                    break;
                case 18:
                    SceneEnv.ScriptMainZombie.state = ZombieState.Dance1;
                    break;

                default: 
                    SceneEnv.ScriptMainZombie.state = ZombieState.Idle;
                    break;


            }
        }
        #endregion
        #region UpdateAmbientLight4MZdance
        /// <summary>
        /// While the main dance runs, the ambient light swings by 0.01 per call. It rises until the
        /// intensity exceeds 1, then falls until it is 0 or below, then rises again. From 0, the
        /// upswing takes about 101 calls and a full cycle about 200.
        /// </summary>
        public void UpdateAmbientLight4MZdance()
        {
            if (SceneEnv.IsMainZombieDanceCanStart)
            {
                if (SceneEnv.IsMZAmbientLightIncreasing)
                {
                    SceneEnv.ambientLight1.Intensity += 0.01f;
                    if (SceneEnv.ambientLight1.Intensity > 1)
                    {
                        SceneEnv.IsMZAmbientLightIncreasing = false;
                    }

                }
                else
                {
                    SceneEnv.ambientLight1.Intensity -= 0.01f;
                    if (SceneEnv.ambientLight1.Intensity <= 0)
                    {
                        SceneEnv.IsMZAmbientLightIncreasing = true;
                    }
                   

                }
            }
        }
        #endregion
        #endregion
        #endregion

    }
}
