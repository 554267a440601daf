/*
 * Drives one enemy's per-frame life: animation state, movement toward a target, bullet and laser
 * hits, damage to the player, death with a blood decal, and respawning. Update sets the target and
 * calls MoveZombies, which runs the switch on state and ends by rebuilding the world matrix
 * through UpDateWorld. ReGenerateThisZombie and ResetAllAlienParameters pick the spawn spot and
 * starting state. They also use SceneEnv's shared spawn counter, so the global spawn caps limit
 * every instance together. Sound goes through the single Engine.GameSound, so its SoundName and
 * cue hold whichever sound was requested last by any zombie.
 */
using System;
using System.Linq;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using YEngine;
using Microsoft.Xna.Framework.Audio;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Each value names the clip that MoveZombies plays for it. Hurt plays "GetHurt" and Dead plays
    /// "Die"; None hides the body.
    /// </summary>
    public enum ZombieState
    {
        Idle,
        Pose1,
        Pose2,
        Sit,
        SitToStand,
        Dance1,
        Dance2,
        Dance3,
        Dance4,
        Dance5,
        Dead,
        Hurt,
        Walk,
        Attack,
        Hide,
        Jump,
        Guard,
        None
    }

    /// <summary>
    /// The owner is expected to set player and body before Update runs, because nearly every path
    /// reads player.currentGun and body.animationController.
    /// </summary>
    public class Zombie
    {
        /// <summary>
        /// Static, so one body object is shared by every zombie rather than held per instance.
        /// </summary>
        public static SunburnObject ZombieBody;
        /// <summary>
        /// Added to both ends of a fireball's path, so the ball flies 4 units above the ground
        /// positions of the zombie and its target.
        /// </summary>
        public Vector3 fireBallOffset = new Vector3(0, 4, 0);
        public SunburnObject FireBall;
        public Vector3 FireBallStartPosition;
        public Vector3 FireBallEndPosition;
        public Vector3 FireBallMoveDirection;
        public bool FireBallOn;
        public YEngine.Camera camera;
        public ZombieState state;
        public Player player;
        public AnimationGO body;
        public Vector3 moveStep;
        public CheckTime deathTimer = new CheckTime();
        public float Health = 100;
        public int IndexNumber = 0;
        public Vector3 targetPosition;
        /// <summary>
        /// Static tables; an index is drawn for each play, from 0 up to the array length.
        /// </summary>
        public static string[] zombieDeathSounds = { "lzz_cry_10", "lzz_cry_11", "lzz_cry_9", "lzz_cry_7", "lzz_cry_8" };
        public static string[] zombieAttackSounds = { "lzz_enjoy_2", "lzz_enjoy_3",  "lzz_enjoy_4"};
        /// <summary>
        /// "lz_hurt_1" appears twice, so it is picked twice as often as "lz_hurt_2".
        /// </summary>
        public static string[] zombieHurtSounds = { "lz_hurt_1", "lz_hurt_1", "lz_hurt_2"};
        /// <summary>
        /// Static, so the last sound index drawn is shared by all zombies.
        /// </summary>
        public static int randZombieSound;
        public static int randZombieAttackSound;
        /// <summary>
        /// Distance from the ground point under a hiding zombie to the player's gun at which the
        /// zombie leaves Hide and jumps. It is set to 50, 45 or 40 in ReGenerateThisZombie.
        /// </summary>
        public float ToJumpCheckDistance = 0;
        public bool IsHidingInsideTheHouse = false;
        public bool IsHidingInsideSnowMan = false;
        public bool IsHidingInRoof = false;
        public bool IsTargettingTheCivilian = false;
        public int ChimneyPositionNumber = 0;
        public int HousePositionNumber = 0;
        public int SnowManPositionNumber = 0;
        /// <summary>
        /// Both points are fixed at respawn: the jump-up point is 5 above the roof spot, and the
        /// jump-down point is the ground 28 below it.
        /// </summary>
        public Vector3 jumpUpVectorForRoof;
        public Vector3 jumpDownVectorFromRoof;
        public Vector3 vectorPositionOnGround;
        /// <summary>
        /// Layout part this zombie belongs to; Hide reacts only while it equals
        /// SceneEnv.CurrentLayOutPartIndex.
        /// </summary>
        public int layoutPosNumberIndex;
        public int zVecPosIndex;
        public bool IsFreedUp = false;
        /// <summary>
        /// Counts frames spent in Hurt: the hurt sound plays on frame 5, and the zombie walks again
        /// after frame 40.
        /// </summary>
        public int getHurtCounter = 0;
        public bool hurtAnimPlayed = false;
        public bool IsItMainScriptZombie = false;
        /// <summary>
        /// Point the script-scene walkers spawn around and walk toward.
        /// </summary>
        public Vector3 scriptCenter = new Vector3(-425, 0, -370);
        public bool deathSoundDone = false;
        public bool isJumpHappenedOnce = false;
        int randEnemyStartPosition;
        int randomSnowHouseSelect;
        int randScriptBasePoint;
        int randomManWomanTargetPos;
        int randomTargetPos;
        /// <summary>
        /// Range at which GenerateFireBalls fires. ReGenerateThisZombie raises it by 2 per level,
        /// and MoveFireBalls drops a ball once it is 10 beyond this distance from its start.
        /// </summary>
        public float fireBallDistance = 40;
        public float deltaX = 0.6f;
        public float deltaY = 1.1f;
        int bloodPlaneNumber;
        Vector3 bloodPartPosOffset = new Vector3(0, 4, 0);
        /// <summary>
        /// World units moved per frame in Walk. It is overwritten to 0.34, 0.02 or 0.0001 depending
        /// on the respawn path.
        /// </summary>
        public float speed = 0.4f;
        /// <summary>
        /// Set by Hide; the next MoveZombies call lifts the body by SceneEnv.jumpUpOffset and hands
        /// over to DoJumpFromUp through jumpIsOn.
        /// </summary>
        public bool moveUpEnemy = false;
        /// <summary>
        /// Set by DoJumpFromUp on landing. MoveZombies then frees the zombie and sets it walking in
        /// the same frame.
        /// </summary>
        public bool jumpDone = false;
        public bool jumpIsOn = false;
        public bool jumpStartNow = false;
        public Vector3 jumpDirection;
        public Vector3 jumpStartPosition;
        public CheckTime ChkTimeForJump = new CheckTime();

        public float randomJumpTimeFactor;
        public bool createRandomPoint = false;

        /// <summary>
        /// Runs once per frame. While freed up after the script scene, the target follows the
        /// player's gun every frame, so walking, attack range and fireballs all measure against
        /// where the player is now. A zombie hidden with ObjectVisibility.None is not updated at
        /// all.
        /// </summary>
        public void Update()
        {
            // IsFreedUp is set true by ResetAllAlienParameters and again after a landed jump.
            // Zombies that are not freed only idle in Walk. During the script scene the walkers
            // keep heading for the scene centre.
            if (IsFreedUp && SceneEnv.LevelScriptSceneDone)
            {
                targetPosition = player.currentGun.body.Position;
            }
            if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
                MoveZombies();
        }

        /// <summary>
        /// Only places the target for the script scene. Once the scene is done and the zombie is
        /// freed, Update overwrites it with the gun position every frame.
        /// </summary>
        public void ChooseRightTargetPoistionsForScriptScene()
        {
            targetPosition = LevelBasedScriptScenePoints();
        }

        public Vector3 LevelBasedScriptScenePoints()
        {
            // Drawn on every call, even though only level 1 uses it.
            randScriptBasePoint = YEngine.RandomVarClass.GetRandomInt(0, 2);
            switch (SceneEnv.currentLevel)
            {
                case 1:
                    // A draw of 0 picks the first level 1 point; any other value picks the second.
                    if (randScriptBasePoint == 0)
                    {
                        return new Vector3(-360, 0, -420);
                    }
                    else
                    {
                        return new Vector3(-280, 0, -250);
                    }

                case 2:
                    return new Vector3(-120, 0, -420);

                // Levels other than 1 and 2 send walkers to the origin.
                default:
                    return Vector3.Zero;
            }
        }

	    /// <summary>
	    /// Per-axis scale for ordinary zombies. X and Z are equal, so a rotation about Y commutes
	    /// with it and the body is not sheared.
	    /// </summary>
	    Vector3 localScale = new Vector3(2, 1.8f, 2);
        public void UpDateWorld()
        {
	        // Rotations go Y, then X, then Z, followed by scale and translation. Under XNA's
	        // row-vector order the model turns first, is then scaled, and is placed at
	        // body.position last.
	        if(!IsItMainScriptZombie)
		    {
		        body.AnimationSceneObject.World	= Matrix.CreateRotationY(body.Rotation.Y) 
							    * Matrix.CreateRotationX(body.Rotation.X)
							    * Matrix.CreateRotationZ(body.Rotation.Z)
							    * Matrix.CreateScale(localScale) 
							    * Matrix.CreateTranslation(body.position);
	        }
	        else
	        {
		        body.AnimationSceneObject.World	= Matrix.CreateRotationY(body.Rotation.Y) 
							    * Matrix.CreateRotationX(body.Rotation.X)
							    * Matrix.CreateRotationZ(body.Rotation.Z)
							    * Matrix.CreateScale(mainZombieScale) 
							    * Matrix.CreateTranslation(body.position);

	        }

        }


        public void ParticleSystemDraw()
        {
        }

          
        /// <summary>
        /// Takes the first active bullet whose box overlaps the zombie's box and retires it:
        /// hidden, moved back to the gun and marked inactive. At most one bullet counts per call,
        /// so a frame costs 50 health at most. It also stops the shared smoke emitter's automatic
        /// emission.
        /// </summary>
        private bool CheckCollisionWithBullets(Zombie alien)
        {
            
            for (int i = 0; i < player.currentGun.lstbullet.Count; i++)
            {
                if (player.currentGun.lstbullet[i].isActive)
                    if (player.currentGun.lstbullet[i].body.BoundingBox.Intersects(alien.body.BoundingBox))
                    {

                        player.currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                        player.currentGun.lstbullet[i].body.Position = player.currentGun.body.Position;
                        player.currentGun.lstbullet[i].isActive = false;
                        SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;

                        return true;
                    }
            }
            return false;

        }


        /// <summary>
        /// The main script zombie is drawn ten times larger on every axis, which is why UpDateWorld
        /// picks its scale by IsItMainScriptZombie.
        /// </summary>
        Vector3 mainZombieScale = new Vector3(10, 10, 10); 

        public void MoveZombies()
        {
            // Runs before the switch, so the frame after Hide sets the flag lifts the body once
            // and arms DoJumpFromUp for this frame's Jump case.
            if (moveUpEnemy)
            {
                body.position += SceneEnv.jumpUpOffset;
                moveUpEnemy = false;
                jumpIsOn = true;
            }
            switch (state)
            {
                
                case ZombieState.Idle:
                    // Each clip is restarted only when a different clip is playing. Without the
                    // name check the clip would restart every frame and stay on its first pose.
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);
                    break;

                case ZombieState.Pose1:
                    if (body.animationController.AnimationClip.Name != "Pose1") body.PlayAnimation("Pose1", TimeSpan.Zero);
                    break;

                case ZombieState.Pose2:
                    if (body.animationController.AnimationClip.Name != "Pose2") body.PlayAnimation("Pose2", TimeSpan.Zero);
                    break;

                case ZombieState.Sit:
                    if (body.animationController.AnimationClip.Name != "Sit") body.PlayAnimation("Sit", TimeSpan.Zero);
                    break;

                case ZombieState.SitToStand:
                    // IsAnimForSitToStandDone is not among the fields ResetAllAlienParameters
                    // clears, so this clip starts at most once for each Zombie instance.
                    if (!IsAnimForSitToStandDone)
                    {
                        if (body.animationController.AnimationClip.Name != "SitToStand") body.PlayAnimation("SitToStand", TimeSpan.Zero);
                        IsAnimForSitToStandDone = true;
                    }
                    break;

                case ZombieState.Dance1:
                    if (body.animationController.AnimationClip.Name != "Dance1") body.PlayAnimation("Dance1", TimeSpan.Zero);
                    break;

                case ZombieState.Dance2:
                    if (body.animationController.AnimationClip.Name != "Dance2") body.PlayAnimation("Dance2", TimeSpan.Zero);
                    break;

                case ZombieState.Dance3:
                    if (body.animationController.AnimationClip.Name != "Dance3") body.PlayAnimation("Dance3", TimeSpan.Zero);
                    break;

                case ZombieState.Dance4:
                    if (body.animationController.AnimationClip.Name != "Dance4") body.PlayAnimation("Dance4", TimeSpan.Zero);
                    break;

                case ZombieState.Dance5:
                    if (body.animationController.AnimationClip.Name != "Dance5") body.PlayAnimation("Dance5", TimeSpan.Zero);
                    break;


                // Hurt does not test for bullets, so the zombie cannot be hit again during its
                // roughly 41 Hurt frames. It returns to Walk when the counter passes 40.
                case ZombieState.Hurt:

                    if (!hurtAnimPlayed)
                    {
                        if (body.animationController.AnimationClip.Name != "GetHurt") body.PlayAnimation("GetHurt", TimeSpan.Zero);
                        hurtAnimPlayed = true;
                    }
                    getHurtCounter++;
                    if (getHurtCounter == 5)
                    {
                        randZombieSound = YEngine.RandomVarClass.GetRandomInt(0, zombieHurtSounds.Length);
                        YEngine.Engine.GameSound.SoundName = zombieHurtSounds[randZombieSound];
                        YEngine.Engine.GameSound.PlaySound();
                    }
                    if (getHurtCounter > 40)
                    {
                        state = ZombieState.Walk;
                    }
                    break;

                case ZombieState.Walk:
                    if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
                    {
                        if (IsFreedUp)
                        {
                            // The 3-unit range is measured to targetPosition here, but Attack
                            // leaves when the gun is 3 or more away. After the script scene the
                            // two are the same point, because Update copies the gun position into
                            // the target.
                            if (Vector3.Distance(body.position, targetPosition) < 3)
                            {
                                state = ZombieState.Attack;
                            }
                            else
                            {
                                if (body.animationController.AnimationClip.Name != "Walk") body.PlayAnimation("Walk", TimeSpan.Zero);
                                // curPos keeps the pre-step position, so the facing angle is
                                // computed from where the zombie stood before this frame's move.
                                curPos = body.position;
                                moveStep = Vector3.Normalize(targetPosition - curPos) * speed;
                                body.position += moveStep;
                                body.Rotation = new Vector3(0, Util.AngleTo(targetPosition, curPos).Y, 0);
                            }
                            // A hit costs 50 of the 100 health, so two hits kill. The first hit
                            // moves the zombie to Hurt. The second hit, taken after Hurt returns
                            // to Walk, brings health to 0, and the check below sets Dead in the
                            // same frame, overriding Hurt.
                            if (CheckCollisionWithBullets(this))
                            {
                                Health -= 50;
                                state = ZombieState.Hurt;
                                getHurtCounter = 0;
                                hurtAnimPlayed = false;
                            }
                            if (Health <= 0)
                            {
                                // Kill reward: +100 score, +100 money and one more counted kill.
                                // The debris system is set up for a red burst of 15 particles
                                // falling at the body. The same block appears in Attack and Jump.
                                SceneEnv.showScore = true;
                                SceneEnv.scoreString = "100";
                                SceneEnv.NoofZombiesShot++;
                                SceneEnv.Score += 100;
                                Player.MoneyLeft += 100;
                                state = ZombieState.Dead;
                                Engine.GameSound.SoundName = "blood_out2";
                                Engine.GameSound.PlaySound();
                                SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 15;
                                SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = .5f;
                                SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                                SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/danger_128");
                                SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                                SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + bloodPartPosOffset;
                                SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;
                            }
                        }
                        else
                        {
                            if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);
                        }
                    }
                    break;

                case ZombieState.Attack:
                    // Still attacks on the frame it decides to leave, so damage and vibration
                    // apply once more before Walk takes over.
                    if (Vector3.Distance(body.position, player.currentGun.body.Position) >= 3)
                    {
                        state = ZombieState.Walk;
                    }
                    // Applied every frame the zombie stays in Attack, so the drain scales with
                    // frame count. For example, 60 frames at 0.1 cost 6 health.
                    DamagePlayer();
                    SceneEnv.LeftVibration = .2f;
                    SceneEnv.RightVibration = .2f;
                    if (body.animationController.AnimationClip.Name != "Attack") body.PlayAnimation("Attack", TimeSpan.Zero);
                    // The cue is shared, so a new attack sound starts only once no game sound is
                    // playing, whichever zombie started that sound.
                    if (!Engine.GameSound.cue.IsPlaying)
                    {
                        randZombieAttackSound = YEngine.RandomVarClass.GetRandomInt(0, zombieAttackSounds.Length);
                        Engine.GameSound.SoundName = zombieAttackSounds[randZombieAttackSound];
                        Engine.GameSound.PlaySound();
                    }
                    if (CheckCollisionWithBullets(this))
                    {
                        Health -= 50;
                        state = ZombieState.Hurt;
                        getHurtCounter = 0;
                        hurtAnimPlayed = false;
                    }
                    if (Health <= 0)
                    {
                        SceneEnv.showScore = true;
                        SceneEnv.scoreString = "100";
                        SceneEnv.NoofZombiesShot++;
                        SceneEnv.Score += 100;
                        Player.MoneyLeft += 100;
                        state = ZombieState.Dead;
                        Engine.GameSound.SoundName = "blood_out2";
                        Engine.GameSound.PlaySound();
                        SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 15;
                        SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = .5f;
                        SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                        SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/danger_128");
                        SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                        SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + bloodPartPosOffset;
                        SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;
                    }
                    break;

                case ZombieState.Hide:
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);

                    // A hidden zombie reacts only while the player is in its own layout part. The
                    // distance is taken from the ground point beneath it, not from its raised roof
                    // position.
                    if (layoutPosNumberIndex == SceneEnv.CurrentLayOutPartIndex)
                    {
                        if (Vector3.Distance(vectorPositionOnGround, player.currentGun.body.Position) <= ToJumpCheckDistance)
                        {
                            moveUpEnemy = true;
                            state = ZombieState.Jump;
                            IsHidingInRoof = false;
                            // Red burst at the roof spot, marking the zombie leaving its hiding
                            // place.
                            SceneEnv.ExplodeParticlesAT(body.position, Color.Red);
                        }
                    }
                    break;

                case ZombieState.Jump:
                    // The isJumpHappenedOnce latch starts the clip and the swoosh only on the
                    // first Jump frame; the flag is cleared on landing.
                    if (!isJumpHappenedOnce)
                    {
                        if (body.animationController.AnimationClip.Name != "Jump") body.PlayAnimation("Jump", TimeSpan.Zero);
                        isJumpHappenedOnce = true;
                        // Engine.GameSound is shared, so the swoosh is skipped when "swosh1" was
                        // the last sound requested, even by another zombie.
                        if (Engine.GameSound.SoundName != "swosh1")
                        {
                            Engine.GameSound.SoundName = "swosh1";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    DoJumpFromUp();
                    // A hit during the jump takes health but keeps the state at Jump, so the
                    // zombie finishes its leap; a second hit mid-air kills it.
                    if (CheckCollisionWithBullets(this))
                    {
                        Health -= 50;
                        hurtAnimPlayed = false;
                    }
                    if (Health <= 0)
                    {
                        SceneEnv.showScore = true;
                        SceneEnv.scoreString = "100";
                        SceneEnv.NoofZombiesShot++;
                        SceneEnv.Score += 100;
                        Player.MoneyLeft += 100;
                        state = ZombieState.Dead;
                        Engine.GameSound.SoundName = "blood_out2";
                        Engine.GameSound.PlaySound();
                        SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 15;
                        SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = .5f;
                        SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                        SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/danger_128");
                        SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                        SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + bloodPartPosOffset;
                        SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;
                    }
                    break;

                case ZombieState.Dead:
                    // The latch plays the death clip and a random death sound once, while the
                    // timer keeps running on later frames.
                    if (!deathSoundDone)
                    {
                        if (body.animationController.AnimationClip.Name != "Die") body.PlayAnimation("Die", TimeSpan.Zero);
                        randZombieSound = YEngine.RandomVarClass.GetRandomInt(0, zombieDeathSounds.Length);
                        YEngine.Engine.GameSound.SoundName = zombieDeathSounds[randZombieSound];
                        YEngine.Engine.GameSound.PlaySound();
                        deathSoundDone = true;
                    }
                    // After the timer's 0.52 check passes, the state becomes None. None hides the
                    // body, and Update then stops calling MoveZombies until a respawn makes the
                    // body visible again.
                    if (deathTimer.CheckTimeCounter(.52f))
                    {
                        state = ZombieState.None;
                        
                        bloodPlaneNumber = SceneEnv.GiveABloodPlaneNumber();
                        // A negative number from GiveABloodPlaneNumber skips the decal, so a death
                        // with no free plane leaves no blood.
                        if (bloodPlaneNumber >= 0)
                        {
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Position = body.position + SceneEnv.bloodPlaneOffset1;
                            // Decal size is an integer drawn between 4 and 8. A draw of 6 gives a
                            // 6 by 6 plane with height scale 1, turned by a random yaw.
                            int decalSize= YEngine.RandomVarClass.GetRandomInt(4, 8);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Scale = new Vector3(decalSize, 1, decalSize);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.EulerRotation = new Vector3(0, YEngine.RandomVarClass.GetRandomFloat(), 0);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].sceneObject.Visibility = ObjectVisibility.Rendered;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].isVisible = true;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].UpdateWorld();
                        }

                        createRandomPoint = false;
                    }
                    break;

                case ZombieState.None:
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                    break;
            }

            // Checked after the switch, so landing changes the state in the same frame. Clearing
            // jumpTowardsGnd lets a later jump start with its upward leg again.
            if (jumpDone)
            {
                isJumpHappenedOnce = false;
                IsFreedUp = true;
                state = ZombieState.Walk;
                jumpDone = false;
                jumpTowardsGnd = false; //for jump putwards Ground, set it back to false
            }

            UpDateWorld();
        }

        bool IsAnimForSitToStandDone = false;


        /// <summary>
        /// Three families of spawn: Adventure roof hiders after the script scene, dancers and the
        /// seated main zombie in other themes after the script scene, and the posing main zombie
        /// plus walkers during the script scene. Each non-main path stops at its own cap on
        /// SceneEnv.totalZombiesGenerated: 30, 12 or 20.
        /// </summary>
        public void ReGenerateThisZombie(bool IsInScriptScene, bool IsItMainOne)
        {
            if (SceneEnv.LevelScriptSceneDone)
            {
                if (SceneEnv.gameTheme == GameTheme.Adventure)
                {
                    if (SceneEnv.totalZombiesGenerated < 30)
                    {
                        // The counter rises before the position index is checked, so a spawn that
                        // finds no free position still counts toward the cap of 30.
                        SceneEnv.totalZombiesGenerated++;
                        ResetAllAlienParameters();
                        zVecPosIndex = SceneEnv.GiveAZombiePositionVectorIndex();

                        if (zVecPosIndex >= 0)
                        {
                            // Spawns 28 above the stored layout position. jumpDownVectorFromRoof
                            // and vectorPositionOnGround subtract the same 28 to get back to the
                            // stored position.
                            body.position = SceneEnv.lstZombiePositions[zVecPosIndex].zPosition + startHeightOffset;
                            layoutPosNumberIndex = SceneEnv.lstZombiePositions[zVecPosIndex].layoutPartNumber;
                            jumpUpVectorForRoof = body.position + jumpUpHeightOffset;
                            jumpDownVectorFromRoof = body.position - startHeightOffset;
                            vectorPositionOnGround = body.position - startHeightOffset;
                           
                            speed = .34f;
                            // For example, level 3 gives 40 + 6 = 46 units.
                            fireBallDistance = 40 + 2 * SceneEnv.currentLevel;
                            deathSoundDone = false;
                            body.AnimationSceneObject.Visibility = ObjectVisibility.Visible;
                            IsHidingInRoof = true;

                            if (IsHidingInRoof)
                            {

                                // Four plus an integer drawn between 6 and 8, times a random
                                // float. A draw of 7 and 0.5 gives 7.5.
                                randomJumpTimeFactor = 4 + ((float)YEngine.RandomVarClass.GetRandomInt(6, 8) * YEngine.RandomVarClass.GetRandomFloat());
                                state = ZombieState.Hide;
                                // The jump trigger distance shrinks as the unlocks progress: 50
                                // with neither flag set, 45 after the first, 40 after both.
                                if (!SceneEnv.QueenCarnivalUnlocked)
                                {
                                    ToJumpCheckDistance = 50;
                                }
                                else if (!SceneEnv.QueenCarnivalRemoveVielUnlocked)
                                {
                                    ToJumpCheckDistance = 45;
                                }
                                else
                                {
                                    ToJumpCheckDistance = 40;
                                }
                                
                            }
                            else
                            {
                                state = ZombieState.Walk;
                            }
                        }
                    }
                    else
                    {
                        // Once 30 zombies have spawned, this zombie is hidden instead of being
                        // respawned.
                        body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                    }
                }
                else
                {
                    if (!IsItMainOne)
                    {
                        if (SceneEnv.totalZombiesGenerated < 12)
                        {
                            state = ZombieState.Idle;
                            SceneEnv.totalZombiesGenerated++;
                            ResetAllAlienParameters();
                            // Dancers stand in a row 6 units apart along X by IndexNumber. For
                            // example, IndexNumber 3 gives X = -450 + 18 = -432, plus the shared
                            // audience height adjustment.
                            body.position = danceZPos + new Vector3(IndexNumber * 6, 0, 0) + SceneEnv.audienceHeightAdjust;
                            body.AnimationSceneObject.Visibility = ObjectVisibility.Visible;
                        }
                    }
                    else
                    {
                        state = ZombieState.Sit;
                        ResetAllAlienParameters();
                        body.position = new Vector3(-425, 0, -390) + SceneEnv.audienceHeightAdjust;
                        body.Rotation = new Vector3(0, 0f, 0);
                        // The tiny speed keeps the main zombie effectively in place if it ever
                        // walks.
                        speed = .0001f;
                        // Must come after ResetAllAlienParameters, which clears
                        // IsItMainScriptZombie; setting it first would make UpDateWorld use the
                        // small scale.
                        IsItMainScriptZombie = true;
                        body.AnimationSceneObject.Visibility = ObjectVisibility.Visible;
                    }
                }
            }
            else
            {
                if (IsItMainOne)
                {
                    state = ZombieState.Pose1;
                    ResetAllAlienParameters();
                    body.position = new Vector3(-322, 0, -307);
                    body.Rotation = new Vector3(0, -1.68f, 0);
                    speed = .0001f;
                    IsItMainScriptZombie = true;
                    body.AnimationSceneObject.Visibility = ObjectVisibility.Visible;
                }
                else
                {
                    if (SceneEnv.totalZombiesGenerated < 20)
                    {
                        state = ZombieState.Walk;
                        SceneEnv.totalZombiesGenerated++;
                        ResetAllAlienParameters();
                        // Walkers start 40 to 60 units from scriptCenter and move toward it at
                        // 0.02 per frame. Reset has set IsFreedUp, so Walk actually moves them.
                        body.position = SceneEnv.GetPosInACircle(scriptCenter, 40, 60, YEngine.RandomVarClass.GetRandomFloat() * 3.14f);
                        targetPosition = scriptCenter;
                        speed = .02f;
                        body.AnimationSceneObject.Visibility = ObjectVisibility.Visible;
                    }
                }
            }
        }

        public BoundingBox bb = new BoundingBox(new Vector3(-300, 0, 300), new Vector3(300, 100, -300));
        /// <summary>
        /// Random point inside the bounding box of the current layout part.
        /// </summary>
        public Vector3 GetARandomVectorAroundTheLayoutPart()
        {
            return YEngine.RandomVarClass.GetRandomVector3(SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min, SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max); 
        }
        Vector3 danceZPos = new Vector3(-450, 0, -340);
        Vector3 startHeightOffset = new Vector3(0, 28, 0);
        Vector3 jumpUpHeightOffset = new Vector3(0, 5, 0);

        /// <summary>
        /// Stronger damage per attack frame as the unlocks progress: 0.1, then 0.2, then 0.3.
        /// Nothing is taken once Player.Health is 0 or below, although one call can still push it
        /// slightly negative.
        /// </summary>
        public void DamagePlayer()
        {
            if (Player.Health > 0)
            {
                if (!SceneEnv.QueenCarnivalUnlocked)
                {
                    Player.Health -= .1f;
                }
                else if (!SceneEnv.QueenCarnivalRemoveVielUnlocked)
                {
                    Player.Health -= .2f;
                }
                else
                {
                    Player.Health -= .3f;
                }
            }
        }

        /// <summary>
        /// Clears hiding, jump and script flags and restores full health. It leaves state, position
        /// and speed to the caller, and sets IsFreedUp so Walk moves toward the target.
        /// </summary>
        public void ResetAllAlienParameters()
        {
            IsFreedUp = true;
            IsItMainScriptZombie = false;
            IsHidingInsideTheHouse = false;
            IsHidingInsideSnowMan = false;
            IsHidingInRoof = false;
            isJumpHappenedOnce = false;
            jumpIsOn = false;
            jumpDone = false;
            jumpStartNow = false;
            jumpTowardsGnd = false;

            Health = 100;
        }

       /// <summary>
       /// False during the upward leg of a jump; set once the descent is aimed at the ground point.
       /// </summary>
       public bool jumpTowardsGnd = false;
        /// <summary>
        /// Per-frame jump. It heads for the jump-up point, and once Y is at least 1 above the start
        /// aims at the ground point. It moves 1.2 units each frame and ends when Y reaches 0,
        /// clamped to 0.
        /// </summary>
        public void DoJumpFromUp()
        {
            // jumpIsOn is raised by MoveZombies when it applies moveUpEnemy, so this block runs on
            // the first Jump frame only. It records the start and aims at the jump-up point.
            if (jumpIsOn) //the first time alone
            {
                Engine.GameSound.SoundName = "lz_jump_shout1";
                Engine.GameSound.PlaySound();
                jumpStartNow = true;
                jumpIsOn = false;
                jumpStartPosition = body.position;
                // jumpUpVectorForRoof is an absolute point, so the direction is taken from the
                // zombie's start.
                jumpDirection = Vector3.Normalize(jumpUpVectorForRoof - jumpStartPosition);
            }

            if (!jumpTowardsGnd)
            {
                // The descent begins once the body is at least 1 above its start. The direction is
                // aimed once from the current position to the ground point, so the fall is a
                // straight line.
                if (body.position.Y >= (jumpStartPosition.Y + 1))
                {
                    jumpDirection = Vector3.Normalize(jumpDownVectorFromRoof - body.position);
                    jumpTowardsGnd = true;
                }
            }

            if (jumpStartNow)
            {
                body.position += jumpDirection * 1.2f;

                // The landing test uses Y = 0 as the ground, whatever the layout position's own
                // height was.
                if (body.position.Y <= 0)
                {
                    jumpStartNow = false;
                    jumpDone = true;
                    body.position = new Vector3(body.position.X, 0, body.position.Z);
                }
            }
        }
       

        public void SelectRandomBaseForEnemies()
        {

            // If both the man and the woman are present, the woman's placement is assigned second
            // and wins. Each placement is 50 to 200 units from the chosen centre.
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                if (SceneEnv.IsManPresentPerLevel || SceneEnv.IsWomanPresentPerLevel)
                {
                    if (SceneEnv.IsManPresentPerLevel)
                    {
                        body.position = SceneEnv.GetPosInACircle(SceneEnv.Man1.body.Position, 50, 200, YEngine.RandomVarClass.GetRandomFloat() * 3.14f);
                    }

                    if (SceneEnv.IsWomanPresentPerLevel)
                    {
                        body.position = SceneEnv.GetPosInACircle(SceneEnv.Woman1.body.Position, 50, 200, YEngine.RandomVarClass.GetRandomFloat() * 3.14f);
                    }
                }
                else
                {
                    body.position = SceneEnv.GetPosInACircle(player.currentGun.body.Position, 50, 200, YEngine.RandomVarClass.GetRandomFloat() * 3.14f);
                }
            }
            else if (SceneEnv.gameTheme == GameTheme.Wipeout)
            {
                body.position = SceneEnv.GetPosInACircle(player.currentGun.body.Position, 50, 200, YEngine.RandomVarClass.GetRandomFloat() * 3.14f);
            }
        }

        

        /// <summary>
        /// Launches only when no ball is already flying, so each zombie has at most one fireball.
        /// The stored direction is the full start-to-end vector and is normalised on each step.
        /// </summary>
        public void GenerateFireBalls()
        {
            if (Vector3.Distance(body.position, targetPosition) <= fireBallDistance)
            {
                if (!FireBallOn)
                {
                    FireBall.body.Position = body.position + fireBallOffset;
                    FireBallStartPosition = body.position + fireBallOffset;
                    FireBallEndPosition = targetPosition + fireBallOffset;
                    FireBallMoveDirection = FireBallEndPosition - FireBallStartPosition;
                    FireBall.sceneObject.Visibility = ObjectVisibility.Rendered;
                    FireBall.body.EulerRotation = body.Rotation;
                    FireBallOn = true;
                    FireBall.UpdateWorld();
                }
            }
        }

        /// <summary>
        /// The flight direction is fixed at launch, but the hit test uses the current target, so a
        /// player who moves away is missed.
        /// </summary>
        public void MoveFireBalls()
        {
            if (FireBallOn)
            {
                FireBall.body.Position += Vector3.Normalize(FireBallMoveDirection) * .9f;

                // Within 1 unit counts as a hit: 1 health and a light vibration.
                if (Vector3.Distance(targetPosition + fireBallOffset, FireBall.body.Position) <= 1)
                {
                    Player.Health -= 1;
                    FireBall.sceneObject.Visibility = ObjectVisibility.None;
                    FireBallOn = false;
                    SceneEnv.LeftVibration = .1f;
                    SceneEnv.RightVibration = .1f;
                }

                // For example, with fireBallDistance 46 a ball is dropped after 56 units, which
                // takes about 63 steps of 0.9.
                if (Vector3.Distance(FireBallStartPosition, FireBall.body.Position) >= fireBallDistance + 10)
                {
                    FireBall.sceneObject.Visibility = ObjectVisibility.None;
                    FireBallOn = false;
                }
                FireBall.UpdateWorld();
            }

        }
        

        /// <summary>
        /// Ray.Intersects returns the hit distance or null. Only an active laser that meets the box
        /// closer than 70 units counts.
        /// </summary>
        public bool CheckCollisionWithLaserBullet(Zombie alien)
        {

            if (player.lasermodel.isActiveforLaser && player.lasermodel.laserRay.Intersects(alien.body.BoundingBox) != null)
            {
                if (player.lasermodel.laserRay.Intersects(alien.body.BoundingBox) < 70)
                {
                    return true;
                }
            }
            return false;
        }

        Vector3 curPos;
        /// <summary>
        /// X and Z draw their radii separately, so the point lies between the two radii rather than
        /// on one circle. It is also raised 1 unit. For example, angle 0 with a radius draw of 50
        /// gives center + (50, 1, 0).
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            
            return center + new Vector3((float)(YEngine.RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Cos(angle)),
                1, (float)(YEngine.RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Sin(angle)));
        }

        int randomInt;
        float distance;
    }
}
