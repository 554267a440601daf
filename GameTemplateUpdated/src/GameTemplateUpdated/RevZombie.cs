/*
 * Drives one enemy that waits on a roof, drops down to attack the player and climbs back, one
 * frame per Update call. Update aims it at the player's current gun position and, while the body
 * is visible, runs MoveZombies. MoveZombies applies any pending lift, runs the state switch,
 * applies a finished jump and then rebuilds the world matrix. ReGenerateThisZombie places the
 * zombie on a roof spot chosen by SceneEnv and derives its slide and jump points from that spot.
 * Bullet hits cost 50 health each; a kill pays score and money once, and after Dead the body is
 * hidden in None until regenerated.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DPSF;
using YEngine;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;

namespace GameTemplateUpdated
{
    /// <summary>
    /// States that MoveZombies switches on. Hide, SlideDown, Attack and SlideUp form the roof
    /// ambush loop. FierceAttack and Hurt alternate after GiveBirthToThisZombie. Dead leads to
    /// None, which hides the body.
    /// </summary>
    public enum RevZombieState
    {
        Walk,
        Attack,
        FierceAttack,
        Hurt,
        Jump,
        SlideUp,
        SlideDown,
        Hide,
        Dead,
        None
    }

    public class RevZombie
    {

        /// <summary>
        /// Static, so this one reference is shared by every RevZombie; the per-instance model that
        /// moves and animates is body.
        /// </summary>
        public static SunburnObject RevZombieBody;
        public SunburnObject FireBall;

        /// <summary>
        /// Start and end are fixed at launch, so the fireball flies straight toward where the
        /// target was when it was fired.
        /// </summary>
        public Vector3 FireBallStartPosition;
        public Vector3 FireBallEndPosition;
        public Vector3 FireBallMoveDirection;
        /// <summary>
        /// Allows at most one fireball per zombie in flight; it is set by GenerateFireBalls and
        /// cleared on a hit or on expiry.
        /// </summary>
        public bool FireBallOn;



        public Camera camera;


        /// <summary>
        /// Added to both the launch point and the target, so the fireball travels and is hit-tested
        /// 4 units above both.
        /// </summary>
        public Vector3 fireBallOffset = new Vector3(0, 4, 0);

        //Initializar Hur counter
        public int getHurtCounter;
        /// <summary>
        /// getHurtCounter counts frames spent in Hurt; both fields are reset by every bullet hit so
        /// that the hurt clip and sound can play again.
        /// </summary>
        public bool hurtAnimPlayed;

        //Initialize State
        public RevZombieState state;
        /// <summary>
        /// Supplies the gun position used as the target, the bullet list and the laser.
        /// </summary>
        public Player player;

        //Initialize Assist
        public CheckTime deathTimer = new CheckTime();

        //Initialize position packets
        public Vector3 vectorPositionOnGround;

        //Initializge SkinModel
        public AnimationGO body;

        //Initializing Positions
        public Vector3 moveStep;

        /// <summary>
        /// Compared in Hide with SceneEnv.CurrentLayOutPartIndex, so the zombie only wakes in the
        /// layout part the player is in.
        /// </summary>
        public int layoutPosNumberIndex;
        public int zVecPosIndex;
        public Vector3 targetPosition;
        /// <summary>
        /// Units moved per frame in Walk; ReGenerateThisZombie replaces it with a per-level value.
        /// </summary>
        public float speed = 0.4f;

        public bool deathSoundDone = false;

        /// <summary>
        /// Range within which GenerateFireBalls launches; a fireball expires after travelling this
        /// distance plus 10.
        /// </summary>
        public float fireBallDistance = 40f;

        //Initializing Sounds
        public static string[] zombieDeathSounds = new string[] { "lzz_cry_10", "lzz_cry_11", "lzz_cry_9", "lzz_cry_7", "lzz_cry_8" };
        /// <summary>
        /// These sound indices are static, so every zombie writes the same fields and only the last
        /// pick is kept.
        /// </summary>
        public static int randZombieSound = 0;
        public static string[] zombieAttackSounds = new string[] { "lzz_enjoy_2", "lzz_enjoy_3", "lzz_enjoy_4" };
        public static int randZombieAttackSound = 0;
        public static string[] zombieHurtSounds = new string[] { "lz_hurt_2", "lz_hurt_1", "lz_hurt_2" };
        public static int randomHurtSound = 0;


        /// <summary>
        /// Each bullet hit removes 50, so two hits take a full 100 down to 0.
        /// </summary>
        public float Health = 100f;

        /// <summary>
        /// Lift added to the gun position before DamagePlayer's 5-unit distance test.
        /// </summary>
        public Vector3 collCalcOffset = new Vector3(0f, 11f, 0f);

        //Minor Positions.
        public float deltaX = 0.6f;
        public float deltaY = 1.1f;

        public bool IsHidingInsideTheHouse = false;
        public bool IsHidingInsideSnowMan = false;
        public bool IsHidingInRoof = false;
        public bool IsTargettingTheCivilian = false;
        public int ChimneyPositionNumber = 0;
        public int HousePositionNumber = 0;
        public int SnowManPositionNumber = 0;


        /// <summary>
        /// Filled by ReGenerateThisZombie from the roof start point. With a ground spot at Y 0 the
        /// start is Y 30, jump-up Y 35, jump-down Y 0, slide-up Y 30 and slide-down Y 3.
        /// </summary>
        public Vector3 jumpUpVectorForRoof = new Vector3();
        public Vector3 jumpDownVectorFromRoof = new Vector3();

        public Vector3 slideUpVectorFromRoof = new Vector3();
        public Vector3 slideDownVectorFromRoof = new Vector3();

        BoundingBox Testbb = new BoundingBox(new Vector3(-300, 0, 300), new Vector3(300, 100, -300));

        public bool IsFreedUp = false;
        public CheckTime ChkTimeForJump = new CheckTime();

        public bool isJumpHappenedOnce = false;

        /// <summary>
        /// Roof start height, jump rise and slide drop used to derive the points above; 30 minus 27
        /// leaves an attacking zombie 3 units above its ground spot.
        /// </summary>
        Vector3 startHeightOffset = new Vector3(0, 30, 0);
        Vector3 jumpUpHeightOffset = new Vector3(0, 5, 0);
        Vector3 slideDownHeightOffset = new Vector3(0, 27, 0);

        int randEnemyStartPosition;


        

        int randomSnowHouseSelect = 0;

        int randScriptBasePoint = 0;
        int randomManWomanTargetPos;
        int randomTargetPos;
        int bloodPlaneNumber;

        /// <summary>
        /// Non-uniform scale applied by UpDateWorld on every frame.
        /// </summary>
        Vector3 localScale = new Vector3(1.8f, 1.5f, 1.8f);

        /// <summary>
        /// Lift added to the gun position when Attack decides whether the player is still close.
        /// </summary>
        Vector3 SlideAttackOffset = new Vector3(0, 5, 0);

        /// <summary>
        /// Death particles in CheckCollisionAndScore spawn 4.5 units below the body origin.
        /// </summary>
        Vector3 bloodPartPosOffset = new Vector3(0, -4.5f, 0);

        //Initializing jump variables for everything
        public bool moveUpEnemy = false;

        /// <summary>
        /// jumpIsOn arms DoJumpFromUp, jumpStartNow keeps it moving, and jumpDone tells MoveZombies
        /// that it has landed.
        /// </summary>
        public bool jumpDone = false;
        public bool jumpIsOn = false;
        public bool jumpStartNow = false;

        public Vector3 jumpDirection;
        public Vector3 jumpStartPosition;

        public float randomJumpTimeFactor;

        public bool createRandomPoint = false;

        Vector3 curPos;
        int randomInt;
        float distance;

        public bool jumpTowardsGnd = false;


        /// <summary>
        /// The target is refreshed from the gun every frame, so a point set by
        /// ChooseRightTargetPoistionsForScriptScene lasts only until the next Update. A hidden body
        /// skips MoveZombies completely and stays frozen until it is made visible again.
        /// </summary>
        public void Update()
        {
            targetPosition = player.currentGun.body.Position;

            if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
            {
                MoveZombies();
            }
        }

        public void ChooseRightTargetPoistionsForScriptScene()
        {
            targetPosition = LevelBasedScriptScenePoints();
        }

        /// <summary>
        /// Level 1 returns one of two ground points, depending on whether the random value is 0 or
        /// something else. Level 2 returns a single point, and any other level returns the origin.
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
                    {
                        return new Vector3(-280, 0, -250);
                    }

                case 2:
                    return new Vector3(-120, 0, -420);
                    
                   
                default:
                    return new Vector3(0, 0, 0);
            }

        }


        public void ParticleSystemDraw()
        {
        }

        /// <summary>
        /// Checks the player's current gun bullets in list order and stops at the first active
        /// bullet whose box overlaps the zombie. That bullet is hidden, moved back to the gun and
        /// deactivated so it cannot hit twice, and automatic smoke emission is switched off. At
        /// most one hit is counted per call.
        /// </summary>
        bool CheckCollisionWithBullets(RevZombie alien)
        {

            for (int i = 0; i < player.currentGun.lstbullet.Count; i++)
            {
                if (player.currentGun.lstbullet[i].isActive && player.currentGun.lstbullet[i].body.BoundingBox.Intersects(alien.body.BoundingBox))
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

        public void MoveZombies()
        {

            // Applies the lift that Hide requested and arms DoJumpFromUp through jumpIsOn before
            // any state logic runs.
            if (moveUpEnemy)
            {
                body.position += SceneEnv.jumpUpOffset;
                moveUpEnemy = false;
                jumpIsOn = true;
            }

            switch (state)
            {
                case RevZombieState.Walk:

                    if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
                    {
                        if (IsFreedUp)
                        {
                            // Within 3 units it switches to Attack on this frame without moving.
                            if (Vector3.Distance(body.position, targetPosition) < 3)
                            {
                                state = RevZombieState.Attack;
                            }
                            else
                            {
                                if (body.animationController.AnimationClip.Name != "Walk") body.PlayAnimation("Walk", TimeSpan.Zero);
                                curPos = body.position;

                                // The close case is handled first, so Normalize is never given a
                                // zero vector. For example, a target 10 units along X at speed
                                // 0.32 moves the body by (0.32, 0, 0).
                                moveStep = Vector3.Normalize(targetPosition - curPos) * speed;
                                body.position += moveStep;
                                body.Rotation = new Vector3(0, Util.AngleTo(targetPosition, curPos).Y, 0);

                            }
                        }
                        else
                        {

                            if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);
                       
                        }
                    }

                    break;
                case RevZombieState.Hurt:

                    // The hurt clip is requested once per hit, and hurtAnimPlayed is cleared again
                    // by each new hit.
                    if (!hurtAnimPlayed)
                    {
                        if (body.animationController.AnimationClip.Name != "GetHurt") body.PlayAnimation("GetHurt", TimeSpan.Zero);
                        hurtAnimPlayed = true;
                    }

                    getHurtCounter++;
                    
                    // The equality test makes the hurt sound play only once, on the fifth Hurt
                    // frame.
                    if (getHurtCounter == 5)
                    {
                        randomHurtSound = RandomVarClass.GetRandomInt(0, zombieHurtSounds.Length);
                        Engine.GameSound.SoundName = zombieHurtSounds[randomHurtSound];
                        Engine.GameSound.PlaySound();
                    }

                    // On the 41st frame the zombie goes back to FierceAttack; bullets are not
                    // tested while it is in Hurt.
                    if (getHurtCounter > 40)
                    {
                        state = RevZombieState.FierceAttack;
                    }
                    break;
                case RevZombieState.FierceAttack:

                    if (body.animationController.AnimationClip.Name != "Attack") body.PlayAnimation("Attack", TimeSpan.Zero);

                    // A new random attack sound is chosen whenever the shared cue has finished, so
                    // the attack sounds follow each other while this state lasts.
                    if (!Engine.GameSound.cue.IsPlaying)
                    {
                        randZombieAttackSound = RandomVarClass.GetRandomInt(0, zombieAttackSounds.Length);
                        Engine.GameSound.SoundName = zombieAttackSounds[randZombieAttackSound];
                        Engine.GameSound.PlaySound();
                    }

                    // Unlike Walk and Attack, this adds a 3.14 turn about X and subtracts the
                    // facing angle from 3.14 about Y.
                    body.Rotation = new Vector3(3.14f, 3.14f - Util.AngleTo(targetPosition,body.position).Y, 0);

                    // Damage and hit tests run on every frame; a killing hit sets Dead inside
                    // CheckCollisionAndScore.
                    DamagePlayer();
                    CheckCollisionAndScore();

                    break;

                case RevZombieState.Attack:

                    // For example, with the gun at the origin the zombie stays only while within 5
                    // of (0, 5, 0); once the player steps away it retreats up toward the roof.
                    if (Vector3.Distance(body.position, player.currentGun.body.Position + SlideAttackOffset) >= 5)
                    {
                        state = RevZombieState.SlideUp;
                    }

                    DamagePlayer();

                    // Light vibration while attacking; DamagePlayer raises it to 0.2 when the
                    // player is in damage range.
                    SceneEnv.LeftVibration = 0.1f;
                    SceneEnv.RightVibration = 0.1f;

                    if (body.animationController.AnimationClip.Name != "Attack") body.PlayAnimation("Attack", TimeSpan.Zero);
                    body.Rotation = new Vector3(0, Util.AngleTo(targetPosition, body.position).Y, 0);


                    break;

                case RevZombieState.SlideUp:

                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);

                    // Climbs 0.1 per frame, so rising the 27 units from the slide-down point takes
                    // about 270 frames.
                    body.position += new Vector3(0, 0.1f, 0);

                    if (body.position.Y > slideUpVectorFromRoof.Y)
                    {
                        state = RevZombieState.Hide;
                    }

                    break;

                case RevZombieState.SlideDown:

                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);

                    // Comparing the shared sound name keeps swosh1 from restarting on every frame
                    // while it is still the last sound that was set.
                    if (Engine.GameSound.SoundName != "swosh1")
                    {
                        Engine.GameSound.SoundName = "swosh1";
                        Engine.GameSound.PlaySound();
                    }

                    body.position -= new Vector3(0, 0.1f, 0);

                    body.Rotation = new Vector3(0, Util.AngleTo(targetPosition, body.position).Y, 0);

                    // With a roof start at Y 30 the slide stops at about Y 3, and the zombie then
                    // attacks.
                    if (body.position.Y <= slideDownVectorFromRoof.Y)
                    {
                        state = RevZombieState.Attack;
                    }
                    

                    break;

                case RevZombieState.Hide:

                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);

                    // Wakes only when the player is in this zombie's layout part and the gun is
                    // within 50 units of the ground spot under the roof. A red particle burst
                    // marks the drop.
                    if (layoutPosNumberIndex == SceneEnv.CurrentLayOutPartIndex)
                    {
                        if (Vector3.Distance(vectorPositionOnGround, player.currentGun.body.Position) <= 50)
                        {
                            // The lift is applied on the next MoveZombies call, before SlideDown
                            // begins descending.
                            moveUpEnemy = true;
                            state = RevZombieState.SlideDown;

                            SceneEnv.ExplodeParticlesAT(body.position, Color.Red);
                        }
                    }
                    
                    break;

                case RevZombieState.Jump:

                    // Entry effects run once per jump; isJumpHappenedOnce is cleared when the jump
                    // lands.
                    if (!isJumpHappenedOnce)
                    {
                        if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);

                        isJumpHappenedOnce = true;

                        if (Engine.GameSound.SoundName != "swosh1")
                        {
                            Engine.GameSound.SoundName = "swosh1";
                            Engine.GameSound.PlaySound();
                        }
                        
                    }

                    DoJumpFromUp();

                    // Hits in this state cost health but do not switch to Hurt, so the jump
                    // continues.
                    if (CheckCollisionWithBullets(this))
                    {
                        Health -= 50;
                        getHurtCounter = 0;
                        hurtAnimPlayed = false;
                    }

                    // Same reward as CheckCollisionAndScore, but with 10 blood particles and
                    // without the blood_out2 sound.
                    if (Health <= 0)
                    {
                        SceneEnv.showScore = true;

                        SceneEnv.scoreString = "100";

                        SceneEnv.NoofRevZombiesShot++;
                        SceneEnv.Score += 100;
                        Player.MoneyLeft += 100;
                        state = RevZombieState.Dead;

                        SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 10;
                        SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
                        SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                        SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/blood_2");
                        SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                        SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + new Vector3(0, 4, 0);
                        SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;
                    }

                    break;



                case RevZombieState.Dead:

                    if (body.animationController.AnimationClip.Name != "Die") body.PlayAnimation("Die", TimeSpan.Zero);

                    if (!deathSoundDone)
                    {
                        randZombieSound = RandomVarClass.GetRandomInt(0, zombieDeathSounds.Length);
                        Engine.GameSound.SoundName = zombieDeathSounds[randZombieSound];
                        Engine.GameSound.PlaySound();

                        deathSoundDone = true;
                    }

                    // Dead lasts until deathTimer.CheckTimeCounter(0.5f) returns true, and then
                    // gives way to None.
                    if (deathTimer.CheckTimeCounter(0.5f))
                    {
                        state = RevZombieState.None;
                        createRandomPoint = false;
                    }


                    break;

                case RevZombieState.None:

                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);

                    // Once the body is hidden, Update stops calling MoveZombies from the next
                    // frame on.
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;

                    break;
            }

            // A landed jump overrides whatever state the switch just set and sends the zombie
            // walking, freed, toward the target.
            if (jumpDone)
            {
                isJumpHappenedOnce = false;
                IsFreedUp = true;
                state = RevZombieState.Walk;
                jumpDone = false;
                jumpTowardsGnd = false;
            }

            // The world matrix is rebuilt on every processed frame, after the state logic has
            // moved the body.
            UpDateWorld();
        }

        /// <summary>
        /// A hit moves the zombie to Hurt and restarts its counter. The health test that follows
        /// can replace Hurt with Dead in the same call. Dead does not call this method, so score,
        /// money and the kill count are granted once per death.
        /// </summary>
        public void CheckCollisionAndScore()
        {
            if (CheckCollisionWithBullets(this))
            {
                Health -= 50;
                state = RevZombieState.Hurt;
                getHurtCounter = 0;
                hurtAnimPlayed = false;
            }

            if (Health <= 0)
            {
                SceneEnv.showScore = true;

                SceneEnv.scoreString = "100";

                SceneEnv.NoofRevZombiesShot++;
                SceneEnv.Score += 100;
                Player.MoneyLeft += 100;
                state = RevZombieState.Dead;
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

        /// <summary>
        /// Respawns at the given point directly in FierceAttack. Only health, the death-sound flag
        /// and visibility are reset; jump and hiding flags keep their values.
        /// </summary>
        public void GiveBirthToThisZombie(Vector3 birthPosition)
        {

            Health = 100;
            body.position = birthPosition;

            deathSoundDone = false;

            body.AnimationSceneObject.Visibility = ObjectVisibility.Rendered | ObjectVisibility.RenderedInReflection | ObjectVisibility.RenderedInRefraction;
            state = RevZombieState.FierceAttack;
        }

        /// <summary>
        /// Hides the zombie at once with no death effects, score or money.
        /// </summary>
        public void KillThisZombie()
        {
            body.AnimationSceneObject.Visibility = ObjectVisibility.None;
            state = RevZombieState.None;
        }

        /// <summary>
        /// Acts only after the scripted scene is done, and only while the level quota is not
        /// reached; each spawn that passes counts toward the quota, and a zombie over the quota is
        /// just hidden. The roof spot is the SceneEnv position plus 30 up.
        /// </summary>
        public void ReGenerateThisZombie()
        {
            if (SceneEnv.LevelScriptSceneDone)
            {
                if (SceneEnv.totalRevZombiesGenerated < SceneEnv.totalRevZombiestobeShot)
                {
                    SceneEnv.totalRevZombiesGenerated++;


                    ResetAllAlienParameters();
                    zVecPosIndex = SceneEnv.GiveARevZombiePositionVectorIndex();
                    body.position = SceneEnv.lstRevZombiePositions[zVecPosIndex].zPosition + startHeightOffset;

                    layoutPosNumberIndex = SceneEnv.lstZombiePositions[zVecPosIndex].layoutPartNumber;

                    jumpUpVectorForRoof = body.position + jumpUpHeightOffset;
                    jumpDownVectorFromRoof = body.position - startHeightOffset;

                    slideUpVectorFromRoof = body.position;
                    slideDownVectorFromRoof = body.position - slideDownHeightOffset;

                    vectorPositionOnGround = body.position - startHeightOffset;


                    // At level 2, speed is 0.3 + 0.04 = 0.34 and fireBallDistance is 44.
                    speed = 0.3f + 0.02f * SceneEnv.currentLevel;
                    fireBallDistance = 40f + 2 * SceneEnv.currentLevel;

                    deathSoundDone = false;

                    body.AnimationSceneObject.Visibility = ObjectVisibility.Rendered | ObjectVisibility.RenderedInReflection | ObjectVisibility.RenderedInRefraction;


                    IsHidingInRoof = true;

                    if (IsHidingInRoof)
                    {
                        // For example, a random int of 6 and a random float of 0.5 give 4 + 3 = 7.
                        randomJumpTimeFactor = 4 + RandomVarClass.GetRandomInt(6, 8) * RandomVarClass.GetRandomFloat();
                        state = RevZombieState.Hide;
                    }
                    else
                    {
                        state = RevZombieState.Walk;
                    }


                }
                else
                {
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                }

            }
        }

        /// <summary>
        /// A random point inside the bounding box of the layout part the player is currently in.
        /// </summary>
        public Vector3 GetARandomVectorAroundTheLayoutPart()
        {
            return RandomVarClass.GetRandomVector3(SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min ,  SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);

        }

        /// <summary>
        /// While the gun, lifted by 11, is within 5 units, health drops on every frame at a rate
        /// set by the unlock flags: 0.1, then 0.12, then 0.15. For example, 60 frames at 0.1 remove
        /// 6. A player at 0 or below takes no further damage.
        /// </summary>
        public void DamagePlayer()
        {
            if (Vector3.Distance(body.position, player.currentGun.body.Position + collCalcOffset) < 5.0f)
            {
                SceneEnv.LeftVibration = 0.2f;
                SceneEnv.RightVibration = 0.2f;


                if (Player.Health > 0)
                {
                    if (!SceneEnv.QueenCarnivalUnlocked)
                    {
                        Player.Health -= 0.1f;
                    }
                    else if (!SceneEnv.QueenCarnivalRemoveVielUnlocked)
                    {
                        Player.Health -= 0.12f;
                    }
                    else
                    {
                        Player.Health -= 0.15f;
                    }
                }
                    }
            
        }

        /// <summary>
        /// Clears hiding and jump flags and restores health; it sets IsFreedUp so that Walk moves.
        /// State, position and visibility are left to the caller.
        /// </summary>
        public void ResetAllAlienParameters()
        {
            IsFreedUp = true;

            IsHidingInsideTheHouse = false;
            IsHidingInsideSnowMan = false;
            IsHidingInRoof = false;

            isJumpHappenedOnce = false;

            jumpIsOn = false;
            jumpDone = false;
            jumpStartNow = false;
            jumpTowardsGnd = false;

            deathSoundDone = false;

            Health = 100;
        }

        /// <summary>
        /// The jump heads for the jump-up point, and once 5 above its start for the ground point
        /// below the roof, moving 0.25 per frame.
        /// </summary>
        public void DoJumpFromUp()
        {
            // The start point is recorded once per jump, and the first leg aims at the jump-up
            // point.
            if (jumpIsOn)
            {
                jumpStartNow = true;
                jumpIsOn = false;
                jumpStartPosition = body.position;
                jumpDirection = Vector3.Normalize(jumpUpVectorForRoof - jumpStartPosition);

            }

            if (!jumpTowardsGnd)
            {
                // Once 5 above the recorded start, the direction is re-aimed once at the ground
                // point below the roof.
                if (body.position.Y >= jumpStartPosition.Y + 5)
                {
                    jumpDirection = Vector3.Normalize(jumpDownVectorFromRoof - body.position);
                    jumpTowardsGnd = true;
                }
            }

            if (jumpStartNow)
            {
                body.position += jumpDirection * 0.25f;
                
                // Landing is judged by Y reaching 0 rather than by reaching
                // jumpDownVectorFromRoof, and the body is snapped to Y 0.
                if (body.position.Y <= 0)
                {
                    jumpStartNow = false;
                    jumpDone = true;
                    body.position = new Vector3(body.position.X, 0, body.position.Z);
                }
            }
        }

        /// <summary>
        /// In Adventure the spawn circles the man or the woman; if both are present the woman wins
        /// because she is assigned last, and if neither is present it circles the player. Wipeout
        /// always circles the player, and any other theme leaves the position unchanged.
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

        /// <summary>
        /// Launches only when the target is in range and no fireball is already in flight; the
        /// direction is fixed from the two offset points.
        /// </summary>
        public void GenerateFireBalls()
        {
            if (Vector3.Distance(body.position, targetPosition) <= fireBallDistance && !FireBallOn)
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

        
        public void MoveFireBalls()
{
    
       if(FireBallOn){
    // Moves 0.9 units per frame along the launch direction, but the hit test uses the current
    // target, so a player who moves away from the line is missed.
    FireBall.body.Position += Vector3.Normalize(FireBallMoveDirection)*0.9f;
    
        if (Vector3.Distance(targetPosition + fireBallOffset, FireBall.body.Position) <= 1)
        {
            // A hit removes 1 player health, hides the fireball and frees the slot for the next
            // launch.
            Player.Health--;
            FireBall.sceneObject.Visibility = ObjectVisibility.None;
            FireBallOn = false;
            SceneEnv.LeftVibration = 0.1f;
                        SceneEnv.RightVibration =0.1f;
        }

        

    // For example, with fireBallDistance 42 the fireball expires after 52 units, about 58 frames.
    if (Vector3.Distance(FireBallStartPosition, FireBall.body.Position) >= fireBallDistance + 10)
    {
        FireBall.sceneObject.Visibility = ObjectVisibility.None;
        FireBallOn = false;
    }

        FireBall.UpdateWorld();
        
        
       }
}

        /// <summary>
        /// Ray.Intersects returns a nullable distance; a miss makes the comparison with 70 false,
        /// so only a hit closer than 70 while the laser is active counts.
        /// </summary>
        public bool CheckCollisionWithLaserBullet(RevZombie alien)
        {
            if (player.lasermodel.isActiveforLaser &&
                (player.lasermodel.laserRay.Intersects(alien.body.BoundingBox) < 70) &&
                    player.lasermodel.laserRay.Intersects(alien.body.BoundingBox) != null
                    )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// X and Z each draw their own random radius, so the result lies within a square band
        /// around the center rather than on one circle; Y is lifted by 1.
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            return (center + new Vector3(
                (float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Cos(angle)),
                1,
                (float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Sin(angle))
                ));
        }


        /// <summary>
        /// Rotates about Y, then X, then Z, then scales and finally moves to body.position, so
        /// scaling happens about the model origin before translation.
        /// </summary>
        public void UpDateWorld()
        {
            body.AnimationSceneObject.World =
                Matrix.CreateRotationY(body.Rotation.Y) *
                Matrix.CreateRotationX(body.Rotation.X) *
                Matrix.CreateRotationZ(body.Rotation.Z) *
                Matrix.CreateScale(localScale) *
                Matrix.CreateTranslation(body.position);
        }
    }
}
