/*
 * Drives one zombie enemy per instance as a per-frame state machine over RealZombieState. Update
 * aims the zombie at the player's gun when it is freed, and calls MoveZombies while its body is
 * visible. MoveZombies plays the matching animation clip, moves the body, handles bullet hits and
 * rebuilds the world matrix. ReGenerateThisZombie places and resets a zombie according to the game
 * theme and whether the level's script scene is done; in Adventure mode it starts the zombie
 * hiding on a roof. A hidden zombie leaps down through DoJumpFromUp when the player comes near,
 * then walks to and attacks its target until shot, after which it dies, leaves a blood decal and
 * goes invisible. Score, zombie counters, particle systems and sound are shared through static
 * SceneEnv, Player and Engine members.
 */
using System;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;
using YEngine;
using DPSF.ParticleSystems;
using SynapseGaming.LightingSystem.Rendering;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Animation and behaviour states. The four Dance states only select an animation clip in
    /// MoveZombies and never move the body.
    /// </summary>
    public enum RealZombieState
    {
        Idle,
        Dance1,
        Dance2,
        Dance3,
        Dance4,
        Dead,
        Walk,
        Attack,
        Hide,
        Jump,
        None
    }

    public class RealZombie
    {
        public static SunburnObject ZombieBody;

        /// <summary>
        /// Height added to both the zombie and its target, so fireballs fly 4 units above those
        /// positions.
        /// </summary>
        public Vector3 fireBallOffset = new Vector3(0, 4, 0);
        public SunburnObject FireBall;
        public Vector3 FireBallStartPosition;
        public Vector3 FireBallEndPosition;
        public Vector3 FireBallMoveDirection;
        public bool FireBallOn;
        /// <summary>
        /// Timer polled in the Dead state to delay hiding the body and placing the blood decal.
        /// </summary>
        public CheckTime deathTimer = new CheckTime();
        public Camera camera;
        /// <summary>
        /// Current state. MoveZombies switches on it each frame, and several of its branches
        /// reassign it.
        /// </summary>
        public RealZombieState state;
        public Player player;
        public AnimationGO body;
        public Vector3 moveStep;
        public float speed = 0.4f;
        /// <summary>
        /// Slot index of this zombie. In the non-main dance setup it spaces zombies 4 units apart
        /// along X.
        /// </summary>
        public int IndexNumber;
        /// <summary>
        /// Point the zombie walks toward and fires at. Update overwrites it with the gun position
        /// each frame while IsFreedUp is set.
        /// </summary>
        public Vector3 targetPosition;
        public static int randZombieSound;
        /// <summary>
        /// Pool of death sounds; one is picked at random on the first frame of the Dead state.
        /// </summary>
        public static string[] zombieDeathSounds = { "zombie_general_2", "zombie_general_1", "zombie_cry_1" };
        public bool IsHidingInsideTheHouse;
        public bool IsHidingInsideSnowMan;
        public bool IsHidingInRoof;
        public bool IsTargettingTheCivilian;
        public int ChimneyPositionNumber;
        public int HousePositionNumber;
        public int SnowManPositionNumber;
        public Vector3 jumpUpVectorForRoof;
        public Vector3 jumpDownVectorFromRoof;
        public Vector3 vectorPositionOnGround;
        /// <summary>
        /// Layout part this zombie was placed in. The Hide state only checks for the player while
        /// this matches SceneEnv.CurrentLayOutPartIndex.
        /// </summary>
        public int layoutPosNumberIndex;
        public int zVecPosIndex;
        
        public bool IsFreedUp;
        public bool IsItMainScriptZombie;
        public bool isJumpHappenedOnce;
        public bool deathSoundDone = false;
        /// <summary>
        /// Range within which fireballs launch. ReGenerateThisZombie scales it with the level.
        /// </summary>
        public float fireBallDistance = 40;
        /// <summary>
        /// /// flags here onwards used for choosing targets only
        /// </summary>
        int randEnemyStartPosition;
        int randomSnowHouseSelect;
        int randScriptBasePoint;
        int randomManWomanTargetPos;
        int randomTargetPos;
        /// <summary>
        /// FLags used for UP and Down Movement from roof.
        /// </summary>
        public bool moveUpEnemy;
        /// <summary>
        /// Set by DoJumpFromUp on landing. MoveZombies then switches the zombie to Walk and clears
        /// this flag.
        /// </summary>
        public bool jumpDone = false;
        public bool jumpIsOn;
        public bool jumpStartNow;
        public Vector3 jumpDirection;
        public Vector3 jumpStartPosition;
        public float randomJumpTimeFactor;
        public CheckTime ChkTimeForJump = new CheckTime();
        /// <summary>
        /// Height above the stored ground position at which roof zombies are spawned. Subtracting
        /// it again yields the ground point.
        /// </summary>
        Vector3 startHeightOffset = new Vector3(0, 24, 0);
        /// <summary>
        /// Rise used for the top point of the roof jump.
        /// </summary>
        Vector3 jumpUpHeightOffset = new Vector3(0, 5, 0);
        /// <summary>
        /// Origin of the dance line, used for non-main zombies after the script scene.
        /// </summary>
        Vector3 danceZPos = new Vector3(-450, 0, -340);
        public BoundingBox bb = new BoundingBox(new Vector3(-300, 0, 300), new Vector3(300, 100, -300));
        public float deltaX = 0.6f;
        public float deltaY = 1.1f;
        /// <summary>
        /// Scale for ordinary zombies; the main script zombie uses mainZombieScale instead.
        /// </summary>
        Vector3 localScale = new Vector3(1.8f, 1.5f, 1.8f);

        public bool createRandomPoint;
        Vector3 curPos = new Vector3();
        /// <summary>
        /// Blood decal slot taken on death. A negative value means none was available, and no decal
        /// is shown.
        /// </summary>
        int bloodPlaneNumber;
        float distance;
        Vector3 bloodPartPosOffset = new Vector3(0, 2, 0);
        int randomInt;
        public bool jumpTowardsGnd;
        Vector3 mainZombieScale = new Vector3(10, 10, 10);



        /// <summary>
        /// Per-frame entry point. Once the body is hidden, as in the None state, MoveZombies is
        /// skipped entirely, so a dead zombie stays frozen and invisible until its visibility is
        /// restored, as ReGenerateThisZombie does.
        /// </summary>
        public void Update()
        {

                if (IsFreedUp)
                {
                    targetPosition = player.currentGun.body.Position;
                }
                if (body.AnimationSceneObject.Visibility != SynapseGaming.LightingSystem.Core.ObjectVisibility.None)
                {
                    MoveZombies();
                }
        }

        public void ChooseRightTargetPoistionsForScriptScene()
        {
            targetPosition = LevelBasedScriptScenePoints();
        }

        /// <summary>
        /// Picks a script scene destination by SceneEnv.currentLevel. Level 1 chooses one of two
        /// fixed points from a random int stored in randScriptBasePoint, where 0 gives the first
        /// point. Level 2 returns one fixed point, and any other level returns the origin.
        /// </summary>
        public Vector3 LevelBasedScriptScenePoints()
        {
             randScriptBasePoint = RandomVarClass.GetRandomInt(0, 2);
             switch (SceneEnv.currentLevel)
            {
                case 1:
                    if (randScriptBasePoint == 0)
                    {
                        return new Vector3(-360, 0, -420);
                    }
                    else
                        return new Vector3(-280, 0, -250);

                case 2:
                    return new Vector3(-120, 0, -420);
                default:
                    return Vector3.Zero;

            }
        }


        public void ParticleSystemDraw()
        {
        }

        /// <summary>
        /// Tests the gun's bullet list against the given zombie's bounding box. The first active
        /// bullet that overlaps is consumed: it is hidden, moved back to the gun and deactivated.
        /// One call therefore removes at most one bullet before reporting true.
        /// </summary>
        bool CheckCollisionWithBullets(RealZombie alien)
        {
            for (int i = 0; i < player.currentGun.lstbullet.Count; i++)
            {
                if (player.currentGun.lstbullet[i].isActive && player.currentGun.lstbullet[i].body.BoundingBox.Intersects(alien.body.BoundingBox))
                {
                    player.currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    player.currentGun.lstbullet[i].body.Position = player.currentGun.body.Position;
                    player.currentGun.lstbullet[i].isActive = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Advances the zombie one frame, and the order of steps matters. A pending lift from the
        /// Hide state is applied first, so the Jump branch in this same call sees jumpIsOn. The
        /// state switch runs next. A landing reported by DoJumpFromUp is turned into Walk
        /// afterwards, and only then is the world matrix rebuilt from the new position.
        /// </summary>
        public void MoveZombies()
        {
            if (moveUpEnemy)
            {
                body.position += SceneEnv.jumpUpOffset;
                moveUpEnemy = false;
                jumpIsOn = true;
            }
            switch (state)
            {
                case RealZombieState.Idle:
                    // Each branch starts its clip only when a different clip is playing, so
                    // calling this every frame doesn't restart the animation from zero.
                    if (body.animationController.AnimationClip.Name != "Idle")
                        body.PlayAnimation("Idle", TimeSpan.Zero);
                    break;
                // The Dance states differ only in clip: Dance1 and Dance4 play Walk, Dance2 plays
                // Attack and Dance3 plays Die.
                case RealZombieState.Dance1:
                    if (body.animationController.AnimationClip.Name != "Walk")
                        body.PlayAnimation("Walk", TimeSpan.Zero);
                    break;
                case RealZombieState.Dance2:
                    if (body.animationController.AnimationClip.Name != "Attack")
                        body.PlayAnimation("Attack", TimeSpan.Zero);
                    break;
                case RealZombieState.Dance3:

                    if (body.animationController.AnimationClip.Name != "Die")
                        body.PlayAnimation("Die", TimeSpan.Zero);
                    break;
                case RealZombieState.Dance4:
                    if (body.animationController.AnimationClip.Name != "Walk")
                        body.PlayAnimation("Walk", TimeSpan.Zero);
                    break;
                case RealZombieState.Walk:
                    if (body.AnimationSceneObject.Visibility != SynapseGaming.LightingSystem.Core.ObjectVisibility.None)
                    {
                        if (IsFreedUp)
                        {
                            // Within 3 units the zombie switches to Attack. Because the step below
                            // runs only at 3 or more units, the vector passed to Normalize is
                            // never zero.
                            if (Vector3.Distance(body.position, targetPosition) < 3)
                            {
                                state = RealZombieState.Attack;
                            }
                            else
                            {
                                if (body.animationController.AnimationClip.Name != "Walk")
                                    body.PlayAnimation("Walk", TimeSpan.Zero);
                                curPos = body.position;
                                // Steps speed units straight at the target. At level 3 speed is
                                // 0.36, so a zombie 36 units away needs about 92 frames to come
                                // within 3 units.
                                moveStep = Vector3.Normalize(targetPosition - curPos) * speed;
                                body.position = (body.position + moveStep);
                                // Only the yaw from Util.AngleTo is kept, so the model turns to
                                // face the target but stays upright.
                                body.Rotation = new Vector3(0, Util.AngleTo(targetPosition, curPos).Y, 0);
                            }
                            // A hit awards 100 points and 100 money, bumps the shot count and
                            // plays the blood sound. It also fires a 15-particle debris burst 2
                            // units above the body, with lifetime 0.5, a downward force and a red
                            // end color. The same block is repeated in the Attack and Jump cases.
                            if (CheckCollisionWithBullets(this))
                            {
                                SceneEnv.showScore = true;
                                SceneEnv.scoreString = "100";
                                SceneEnv.NoofZombiesShot++;
                                SceneEnv.Score += 100;
                                Player.MoneyLeft += 100;
                                state = RealZombieState.Dead;
                                Engine.GameSound.SoundName = "blood_out2";
                                Engine.GameSound.PlaySound();
                                SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 15;
                                SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
                                SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                                SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/danger_128");
                                SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                                SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + bloodPartPosOffset;
                                SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;

                            }
                        }
                        else
                        {
                            // A zombie that is not freed up just idles in place during Walk.
                            if (body.animationController.AnimationClip.Name != "Idle")
                                body.PlayAnimation("Idle", TimeSpan.Zero);
                        }
                    }
                    break;
                case RealZombieState.Attack:
                    // Leaving the 3-unit range sends the zombie back to Walk, but the rest of this
                    // case still runs this frame, so it deals damage once more.
                    if (Vector3.Distance(body.position, player.currentGun.body.Position) >= 3)
                    {
                        state = RealZombieState.Walk;
                    }
                    // Damage is applied every frame while attacking, along with a light controller
                    // vibration.
                    CheckHealthOfVariousCivilians();
                    SceneEnv.LeftVibration = 0.1f;
                    SceneEnv.RightVibration = 0.1f;
                    if (body.animationController.AnimationClip.Name != "Attack")
                        body.PlayAnimation("Attack", TimeSpan.Zero);
                    if (CheckCollisionWithBullets(this))
                    {
                        SceneEnv.showScore = true;
                        SceneEnv.scoreString = "100";
                        SceneEnv.NoofZombiesShot++;
                        SceneEnv.Score += 100;
                        Player.MoneyLeft += 100;
                        state = RealZombieState.Dead;
                        Engine.GameSound.SoundName = "blood_out2";
                        Engine.GameSound.PlaySound();
                        SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 15;
                        SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
                        SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                        SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/danger_128");
                        SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                        SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + bloodPartPosOffset ;
                        SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;

                    }
                    break;
                case RealZombieState.Hide:
                    if (body.animationController.AnimationClip.Name != "Idle")
                        body.PlayAnimation("Idle", TimeSpan.Zero);
                    // The player is only checked while standing in the same layout part. Within 50
                    // units of the ground point below the roof, the zombie leaps: it stops hiding,
                    // bursts red particles at the ground point and sets moveUpEnemy, which lifts
                    // it on the next MoveZombies call.
                    if (layoutPosNumberIndex == SceneEnv.CurrentLayOutPartIndex)
                    {
                        if (Vector3.Distance(vectorPositionOnGround, player.currentGun.body.Position) <= 50)
                        {
                            moveUpEnemy = true;
                            state = RealZombieState.Jump;
                            IsHidingInRoof = false;
                            SceneEnv.ExplodeParticlesAT(vectorPositionOnGround,Color.Red);
                        }
                    }
                    break;
                case RealZombieState.Jump:
                    // The Idle clip and the swoosh sound start only on the first frame of each
                    // jump, and the sound only if swosh1 isn't already the current sound. The flag
                    // is cleared again on landing.
                    if (!isJumpHappenedOnce)
                    {
                        if (body.animationController.AnimationClip.Name != "Idle")
                            body.PlayAnimation("Idle", TimeSpan.Zero);
                        isJumpHappenedOnce = true;
                        if (Engine.GameSound.SoundName != "swosh1")
                        {
                            Engine.GameSound.SoundName = "swosh1";
                            Engine.GameSound.PlaySound();
                        }
                    } 
                    // Bullets can still hit the zombie mid-air.
                    DoJumpFromUp();
                    if (CheckCollisionWithBullets(this))
                    {
                        SceneEnv.showScore = true;
                        SceneEnv.scoreString = "100";
                        SceneEnv.NoofZombiesShot++;
                        SceneEnv.Score += 100;
                        Player.MoneyLeft += 100;
                        state = RealZombieState.Dead;
                        Engine.GameSound.SoundName = "blood_out2";
                        Engine.GameSound.PlaySound();
                        SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 15;
                        SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
                        SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                        SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/danger_128");
                        SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                        SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + bloodPartPosOffset;
                        SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;

                    }
                        break;
                case RealZombieState.Dead:
                        if (body.animationController.AnimationClip.Name != "Die")
                            body.PlayAnimation("Die", TimeSpan.Zero);
                    // The death sound is chosen only once per death; ReGenerateThisZombie resets
                    // deathSoundDone.
                    if (!deathSoundDone)
                    {
                        randZombieSound = RandomVarClass.GetRandomInt(0, zombieDeathSounds.Length);
                        if (Engine.GameSound.SoundName != "zombie_cry_1")
                        {
                            Engine.GameSound.SoundName = zombieDeathSounds[randZombieSound];
                            Engine.GameSound.PlaySound();
                        }
                        deathSoundDone = true;
                    }
                    // When the timer check passes, the zombie moves to None, which hides it. A
                    // free blood decal is laid under it with a size from GetRandomInt(4, 8) and a
                    // random yaw.
                    if (deathTimer.CheckTimeCounter(0.5f))
                    {
                        state = RealZombieState.None;
                        bloodPlaneNumber = SceneEnv.GiveABloodPlaneNumber();
                        if (bloodPlaneNumber >= 0)
                        {
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Position = body.position + SceneEnv.bloodPlaneOffset1;
                            int decalSize = RandomVarClass.GetRandomInt(4, 8);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Scale = new Vector3(decalSize, 1, decalSize);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.EulerRotation = new Vector3(0, RandomVarClass.GetRandomFloat(), 0);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].sceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].isVisible = true;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].UpdateWorld();
                        }
                        createRandomPoint = false;
                    }
                    
                    break;
                case RealZombieState.None:
                    if (body.animationController.AnimationClip.Name != "Idle")
                        body.PlayAnimation("Idle", TimeSpan.Zero);
                    // Hiding the body also stops Update from calling MoveZombies, so this state
                    // ends the zombie's active life.
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                    break;
            }

            // Landing from a roof jump frees the zombie to chase the gun. The jump flags are
            // cleared so a later jump can start fresh.
            if (jumpDone)
            {
                isJumpHappenedOnce = false;
                IsFreedUp = true;
                state = RealZombieState.Walk;
                jumpDone = false;
                jumpTowardsGnd = false;
            }

            UpDateWorld();

        }

        #region generation
        /// <summary>
        /// Respawns or places this zombie. After the level's script scene, Adventure mode spawns
        /// roof zombies until SceneEnv.totalZombiestobeShot is reached and hides the rest, while
        /// other themes line up to 12 dancers plus the main zombie. Before the script scene, the
        /// main zombie goes to a fixed spot and up to 20 others gather near it. Each placed zombie
        /// is reset and made visible, and SceneEnv.totalZombiesGenerated counts every placed zombie
        /// except the main one.
        /// </summary>
        public void ReGenerateThisZombie(bool IsInScriptScene, bool IsItMainOne)
        {

            if (SceneEnv.LevelScriptSceneDone)
            {
                if (SceneEnv.gameTheme == GameTheme.Adventure)
                {
                    if (SceneEnv.totalZombiesGenerated < SceneEnv.totalZombiestobeShot)
                    {
                        SceneEnv.totalZombiesGenerated++;
                        ResetAllAlienParameters();
                        // The spawn point comes from SceneEnv's position list. The body starts 24
                        // units above it and the jump peak 5 above that; the landing point and the
                        // ground point are the stored position itself.
                        zVecPosIndex = SceneEnv.GiveAZombiePositionVectorIndex();
                        body.position = SceneEnv.lstZombiePositions[zVecPosIndex].zPosition + startHeightOffset;
                        layoutPosNumberIndex = SceneEnv.lstZombiePositions[zVecPosIndex].layoutPartNumber;
                        jumpUpVectorForRoof = body.position + jumpUpHeightOffset;
                        jumpDownVectorFromRoof = body.position - startHeightOffset;
                        vectorPositionOnGround = body.position - startHeightOffset;
                        // Difficulty grows with the level: level 3, for example, gives speed 0.36
                        // and fireball range 46.
                        speed = 0.3f + (0.02f * SceneEnv.currentLevel);
                        fireBallDistance = 40 + (2 * SceneEnv.currentLevel);
                        deathSoundDone = false;

                        body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;
                        // Roof hiding is set just above, so the zombie starts in Hide. Its jump
                        // time factor is 4 plus a GetRandomInt(6, 8) value scaled by a random
                        // float.
                        IsHidingInRoof = true;
                        if (IsHidingInRoof)
                        {
                            randomJumpTimeFactor = 4.0f + (RandomVarClass.GetRandomInt(6, 8) * RandomVarClass.GetRandomFloat());
                            state = RealZombieState.Hide;
                        }
                        else
                        {
                            state = RealZombieState.Walk;
                        }
                    }
                    else
                    {
                        body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                    }
                }
                else
                {
                    if (!IsItMainOne)
                    {
                        if (SceneEnv.totalZombiesGenerated < 12)
                        {
                            state = RealZombieState.Idle;
                            SceneEnv.totalZombiesGenerated++;
                            ResetAllAlienParameters();
                            // Dancers stand in a row from danceZPos; IndexNumber 3 places one at
                            // (-438, 0, -340).
                            body.position = danceZPos + new Vector3(IndexNumber * 4, 0, 0);
                            body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;
                        }
                    }
                    else
                    {
                        state = RealZombieState.Idle;
                        ResetAllAlienParameters();
                        body.position = new Vector3(-425, 0, -390);
                        body.Rotation = new Vector3(0, 0, 0);
                        // A near-zero speed keeps the main script zombie effectively stationary,
                        // and IsItMainScriptZombie makes UpDateWorld draw it at scale 10.
                        speed = 0.0001f;
                        IsItMainScriptZombie = true;
                        body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;
                    }
                }

            }
            else
            {
                if (IsItMainOne)
                {
                    state = RealZombieState.Idle;
                    ResetAllAlienParameters();
                    body.position = new Vector3(-322, 0, -307);
                    body.Rotation = new Vector3(0, -1.68f, 0);
                    speed = 0.0001f;
                    IsItMainScriptZombie = true;
                    body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;
                }
                else
                {
                    if (SceneEnv.totalZombiesGenerated < 20)
                    {
                        state = RealZombieState.Idle;
                        SceneEnv.totalZombiesGenerated++;
                        ResetAllAlienParameters();
                        // Places the extras with SceneEnv.GetPosInACircle around (-425, 0, -370),
                        // using radius bounds 10 and 20 and a random angle scaled by 3.14.
                        body.position = SceneEnv.GetPosInACircle(new Vector3(-425, 0, -370), 10, 20, RandomVarClass.GetRandomFloat() * 3.14f);
                        body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;
                    }
                }
            }
        }

        public Vector3 GetARandomVectorAroundTheLayoutPart()
        {
            // Random point inside the bounding box of the layout part the player is currently in.
            return RandomVarClass.GetRandomVector3(SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min, SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);
        }
        #region  GenerateRandomJumps
        #endregion

        #endregion
        #region  ZombieAndHouserSelection
        /// <summary>
        /// Damage done on each attacking frame. A zombie targeting a civilian hurts the man if the
        /// level has one, otherwise the woman, by 0.05 per frame, or 0.025 from level 6 on. Health
        /// is only reduced while above 1, so from 1.03 one more hit leaves 0.98 and then damage
        /// stops. A zombie not targeting a civilian takes one health per frame from the player
        /// while it is above 1.
        /// </summary>
        public void CheckHealthOfVariousCivilians()
        {
            if (IsTargettingTheCivilian)
            {
                if (SceneEnv.IsManPresentPerLevel)
                {
                    if (SceneEnv.Man1.Health > 1)
                    {
                        if (SceneEnv.currentLevel >= 6)
                        {
                            SceneEnv.Man1.Health -= 0.025f;
                        }
                        else
                        {
                            SceneEnv.Man1.Health -= 0.05f;
                        }
                        
                        SceneEnv.IsManGettingAttacked = true;
                    }
                }
                else if (SceneEnv.IsWomanPresentPerLevel)
                {
                    if (SceneEnv.Woman1.Health > 1)
                    {
                        if (SceneEnv.currentLevel >= 6)
                        {
                            SceneEnv.Woman1.Health -= 0.025f;
                        }
                        else
                        {
                            SceneEnv.Woman1.Health -= 0.05f;
                        }
                       
                        SceneEnv.IsManGettingAttacked = true;
                    }
                }
            }
            else
            {
                if (Player.Health > 1)
                {
                    Player.Health--;
                }
            }
        }
        #endregion
        #region jumpFunctions
        /// <summary>
        /// Clears the hiding, jump and main-zombie flags and sets IsFreedUp. State is left
        /// untouched, so callers set it themselves.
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
        }

        /// <summary>
        /// Moves the body 0.5 units per call along a straight path. It first heads toward
        /// jumpUpVectorForRoof until it is 5 above where the jump began, then toward
        /// jumpDownVectorFromRoof until Y reaches 0. There it is clamped to the ground and jumpDone
        /// is set for MoveZombies. A path straight up from Y 24 takes 10 calls to reach 29.
        /// </summary>
        public void DoJumpFromUp()
        {
            if (jumpIsOn)
            {
                jumpStartNow = true;
                jumpIsOn = false;
                jumpStartPosition = body.position;
                // jumpUpVectorForRoof is an absolute point, so the direction is taken from the
                // zombie's start.
                jumpDirection = Vector3.Normalize(jumpUpVectorForRoof - jumpStartPosition);
            }
            if (!jumpTowardsGnd)
            {
                // Turning point: once the body is 5 units above the start, the direction is
                // recomputed toward the ground point and kept for the rest of the fall.
                if (body.position.Y >= jumpStartPosition.Y + 5)
                {
                    jumpDirection = Vector3.Normalize(jumpDownVectorFromRoof - body.position);
                    jumpTowardsGnd = true;
                }
            }
            if (jumpStartNow)
            {

                body.position += jumpDirection * 0.5f;
                if (body.position.Y <= 0)
                {
                    jumpStartNow = false;
                    jumpDone = true;
                    body.position = new Vector3(body.position.X, 0, body.position.Z);
                }
            }

        }
        /// <summary>
        /// Places the body with SceneEnv.GetPosInACircle using radius bounds 50 and 200. In
        /// Adventure levels the center is the man or woman if the level has one, otherwise the gun.
        /// When both civilians are present, the woman's placement is assigned last and wins. Themes
        /// other than Adventure and Wipeout leave the position unchanged.
        /// </summary>
        public void SelectRandomBaseForEnemies()
        {

            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                if (SceneEnv.IsManPresentPerLevel || SceneEnv.IsWomanPresentPerLevel)
                {
                    if (SceneEnv.IsManPresentPerLevel)
                    {
                        body.position = SceneEnv.GetPosInACircle(SceneEnv.Man1.body.Position, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
                    }
                    if (SceneEnv.IsWomanPresentPerLevel)
                    {
                        body.position = SceneEnv.GetPosInACircle(SceneEnv.Woman1.body.Position, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
                    }
                }
                else
                {
                    body.position = SceneEnv.GetPosInACircle(player.currentGun.body.Position, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
                }
            }
            else if (SceneEnv.gameTheme == GameTheme.Wipeout)

            {
                body.position = SceneEnv.GetPosInACircle(player.currentGun.body.Position, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
            }

        }

        #endregion
        /// <summary>
        /// Launches the fireball when the target is within fireBallDistance and no fireball is in
        /// flight. The direction runs from 4 above the zombie to 4 above the target and is stored
        /// unnormalized; MoveFireBalls normalizes it.
        /// </summary>
        public void GenerateFireBalls()
        {
            if (Vector3.Distance(body.position, targetPosition) <= fireBallDistance && !FireBallOn)
            {
                FireBall.body.Position = body.position + fireBallOffset;
                FireBallStartPosition = body.position + fireBallOffset;
                FireBallEndPosition = targetPosition + fireBallOffset;
                FireBallMoveDirection = FireBallEndPosition - FireBallStartPosition;
                FireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;
                FireBall.body.EulerRotation = body.Rotation;
                FireBallOn = true;
                FireBall.UpdateWorld();
            }
        }
        /// <summary>
        /// Moves the fireball 0.9 units per frame along its launch direction. Within 1 unit of the
        /// target's current raised position it hits, costing the player one health and triggering a
        /// vibration. It is dropped once it has traveled fireBallDistance + 10 from its start,
        /// which is 56 units at level 3.
        /// </summary>
        public void MoveFireBalls()
        {
            if (FireBallOn)
            {
                FireBall.body.Position +=
                    Vector3.Normalize(FireBallMoveDirection) * 0.9f;
                if (Vector3.Distance((targetPosition + fireBallOffset), FireBall.body.Position) <= 1)
                {
                    Player.Health--;
                    FireBall.sceneObject.Visibility = ObjectVisibility.None;
                    FireBallOn = false;
                    SceneEnv.LeftVibration = 0.1f;
                    SceneEnv.RightVibration = 0.1f;
                }
                if (Vector3.Distance(FireBallStartPosition, FireBall.body.Position) >= (fireBallDistance + 10))
                {
                    FireBall.sceneObject.Visibility = ObjectVisibility.None;
                    FireBallOn = false;
                }
                FireBall.UpdateWorld();
            }
        }
        /// <summary>
        /// Ray.Intersects gives the distance along the laser ray, or null on a miss; only hits
        /// closer than 70 count.
        /// </summary>
        public bool CheckCollisionWithLaserBullet(RealZombie alien)
        {
            if (player.lasermodel.isActiveforLaser && player.lasermodel.laserRay.Intersects(alien.body.BoundingBox) != null)
            {
                if ((float)player.lasermodel.laserRay.Intersects(alien.body.BoundingBox) < 70)
                {
                    return true;
                }
            }
            return false;
        }
        #region SomeGenerationFunctions
        /// <summary>
        /// Offsets center by a random radius times cos(angle) on X and a separately drawn radius
        /// times sin(angle) on Z, with Y raised by 1. Because the two radii can differ, the point
        /// lies within a ring band rather than on one circle. Radii 50 and 60 at angle 0, for
        /// example, give center + (50, 1, 0).
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            return center + new Vector3(
              (float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Cos(angle)),
                            1.0f,
                            (float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Sin(angle)));
        }
        #endregion

        /// <summary>
        /// Builds the world matrix in XNA's row-vector order: rotate about Y, X and then Z, then
        /// scale, then translate to the body position. The main script zombie uses the uniform
        /// scale of 10, and other zombies use localScale.
        /// </summary>
        public void UpDateWorld()
        {
            if (IsItMainScriptZombie)
            {
                body.AnimationSceneObject.World = Matrix.CreateRotationY(body.Rotation.Y) *
                                                  Matrix.CreateRotationX(body.Rotation.X) *
                                                  Matrix.CreateRotationZ(body.Rotation.Z) *
                                                  Matrix.CreateScale(mainZombieScale) *
                                                  Matrix.CreateTranslation(body.position);
            }
            else
            {
                body.AnimationSceneObject.World = Matrix.CreateRotationY(body.Rotation.Y) *
                                                 Matrix.CreateRotationX(body.Rotation.X) *
                                                 Matrix.CreateRotationZ(body.Rotation.Z) *
                                                 Matrix.CreateScale(localScale) *
                                                 Matrix.CreateTranslation(body.position);
            }
        }

    }
}
