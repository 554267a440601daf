/*
 * Builds the scene's enemies. LoadZombies creates twenty Zombie instances from four skinned models
 * and appends them to SceneEnv.lstZombies. LoadScriptMainZombie creates one larger Zombie and
 * stores it in SceneEnv.ScriptMainZombie. LoadRevZombies creates three RevZombie instances and
 * appends them to SceneEnv.lstRevZombies. Each enemy gets an animated body that is submitted to
 * sceneInterface.ObjectManager, and a power-ball SunburnObject that CreateSceneObject registers.
 * All three methods read player, minPos, maxPos, moveScale and sceneInterface from the game, so
 * those must be set before any of them runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using YEngine;

using SynapseGaming.LightingSystem;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Editor;

using SgMotion;

using GameTemplateUpdated;



namespace GalnoRix
{
    public partial class TemplateGame : Game
    {
        #region Utility methods

        /// <summary>
        /// Appends enemies and never clears SceneEnv.lstZombies. Calling it twice leaves forty
        /// zombies in the list and submits forty bodies to the object manager.
        /// </summary>
        public void LoadZombies()
        {
            // The four models are loaded once, before the loop, and then shared by every zombie
            // that picks that variant. A missing asset throws here, before any zombie has been
            // created.
            SkinnedModel lz1 = Engine.Content.Load<SkinnedModel>( "Content/Models/LadyZ/Z1/lady_zombie_animations_v001" );
            SkinnedModel lz2 = Engine.Content.Load<SkinnedModel>( "Content/Models/LadyZ/Z2/lady_zombie_animations_v001" );
            SkinnedModel lz3 = Engine.Content.Load<SkinnedModel>( "Content/Models/LadyZ/Z3/lady_zombie_animations_v001" );
            SkinnedModel lz4 = Engine.Content.Load<SkinnedModel>( "Content/Models/LadyZ/Z4/lady_zombie_animations_v001" );

            // One power-ball model serves every zombie. Each zombie still gets its own GameObject
            // and SunburnObject wrapped around it.
            Model powerBallModel = Engine.Content.Load<Model>( "Content/Models/PowerBalls/aa_powerball_1" );

            // Runs twenty times. The only thing that differs between branches is the skinned
            // model, chosen by i % 4.
            for ( int i = 0; i < 20; i++ )
            {
                // With i % 4, indices 0, 4, 8, 12 and 16 use lz1, indices 1, 5, 9, 13 and 17 use
                // lz2, and so on. Each of the four variants ends up with exactly five zombies.
                if ( i % 4 == 0 )
                {
                    // The object initializer sets player and body before any field below is
                    // touched. The scale of 2.5 by 3 by 2.5 makes these bodies taller than they
                    // are wide.
                    Zombie zomb = new Zombie()
                    {
                        player = this.player,
                        body = new AnimationGO( lz1 ) { scale = new Vector3( 2.5f, 3f, 2.5f ) }
                    };

                    // The fireball is made before the body is placed, so its world matrix is built
                    // while its position is still the origin.
                    zomb.FireBall = new SunburnObject();
                    // The position passed here is the origin. The World composed below therefore
                    // places the ball at the origin until game logic moves it.
                    zomb.FireBall.body = new GameObject( ref powerBallModel, new Vector3( 0, 0, 0 ), BoundingBoxTypes.Complex );
                    // Gives the ball the same minPos and maxPos bounds that the game already
                    // holds.
                    zomb.FireBall.body.SetBoundaryPoints( minPos, maxPos );
                    // Uniform 0.75 scale, so the scale and rotation terms in World do not distort
                    // the ball.
                    zomb.FireBall.body.Scale = new Vector3( 0.75f );
                    // XNA uses row vectors, so the product applies the X, Y and Z rotations first,
                    // then the scale, and the translation last. For example, a point at (1, 0, 0)
                    // with no rotation and the origin as position ends up at (0.75, 0, 0).
                    zomb.FireBall.World = Matrix.CreateRotationX( zomb.FireBall.body.EulerRotation.X ) *
                                Matrix.CreateRotationY( zomb.FireBall.body.EulerRotation.Y ) *
                                Matrix.CreateRotationZ( zomb.FireBall.body.EulerRotation.Z ) *
                                Matrix.CreateScale( zomb.FireBall.body.Scale ) *
                                Matrix.CreateTranslation( zomb.FireBall.body.Position );


                    // CreateSceneObject takes World and sceneObject by ref, so World must be composed
                    // first, and sceneObject is only usable after this call; setting Visibility
                    // before it would touch an unassigned scene object.
                    CreateSceneObject( zomb.FireBall.body.Model, ref zomb.FireBall.World, ref zomb.FireBall.sceneObject );

                    // IndexNumber is the loop index, 0 to 19. It matches the zombie's position in
                    // lstZombies only if the list was empty when this method started, because Add
                    // appends.
                    zomb.IndexNumber = i;
                    // This is set after CreateSceneObject, because the scene object is only
                    // assigned by that call.
                    zomb.FireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    // The Y range is 0 to 0, so every zombie stands at height 0. X and Z are drawn
                    // between -moveScale and moveScale; with moveScale 50, a zombie could land at
                    // (-12.3, 0, 40.1).
                    zomb.body.position = RandomVarClass.GetRandomVector3( new Vector3( -moveScale, 0f, -moveScale ), new Vector3( moveScale, 0f, moveScale ) );
                    // The body is submitted before its World is assigned below. Its placement
                    // takes effect through the later assignment to AnimationSceneObject.World.
                    sceneInterface.ObjectManager.Submit( zomb.body.AnimationSceneObject );

                    // The bounding box size and its offset are set by hand here rather than taken
                    // from the model. The offset lifts the box 6 units above the body position.
                    zomb.body.BoundingBoxSize = new Vector3( 1.8f, 4f, 1.8f );
                    zomb.body.BBPosOffset = new Vector3( 0f, 6f, 0f );

                    // Uses the same order as the fireball, which is rotation, then scale, then
                    // translation. Because the scale is non-uniform and is applied after rotation,
                    // it stretches along world axes, so with zero rotation the body is 3 units
                    // tall per model unit.
                    zomb.body.AnimationSceneObject.World =
                                    Matrix.CreateRotationX( zomb.body.Rotation.X ) *
                                    Matrix.CreateRotationY( zomb.body.Rotation.Y ) *
                                    Matrix.CreateRotationZ( zomb.body.Rotation.Z ) *
                                    Matrix.CreateScale( zomb.body.scale ) *
                                    Matrix.CreateTranslation( zomb.body.position );

                    // Starts every zombie with the death-sound flag cleared and its state set to
                    // None, so per-zombie logic sees a fresh enemy.
                    zomb.deathSoundDone = false;
                    zomb.state = ZombieState.None;

                    // The zombie is only added to the list once it is fully built, so code that
                    // walks lstZombies never sees a half-made entry.
                    SceneEnv.lstZombies.Add( zomb );
                }
                else if ( i % 4 == 1 )
                {
                    // Same construction as the first branch, with only the model changed to lz2.
                    // Any change to one branch must be repeated in all four.
                    Zombie zomb = new Zombie()
                    {
                        player = this.player,
                        body = new AnimationGO( lz2 ) { scale = new Vector3( 2.5f, 3f, 2.5f ) }
                    };

                    zomb.FireBall = new SunburnObject();
                    zomb.FireBall.body = new GameObject( ref powerBallModel, new Vector3( 0, 0, 0 ), BoundingBoxTypes.Complex );
                    zomb.FireBall.body.SetBoundaryPoints( minPos, maxPos );
                    zomb.FireBall.body.Scale = new Vector3( 0.75f );
                    zomb.FireBall.World = Matrix.CreateRotationX( zomb.FireBall.body.EulerRotation.X ) *
                                Matrix.CreateRotationY( zomb.FireBall.body.EulerRotation.Y ) *
                                Matrix.CreateRotationZ( zomb.FireBall.body.EulerRotation.Z ) *
                                Matrix.CreateScale( zomb.FireBall.body.Scale ) *
                                Matrix.CreateTranslation( zomb.FireBall.body.Position );


                    // The same ref contract applies as in the first branch, so the Visibility line
                    // must stay after this call.
                    CreateSceneObject( zomb.FireBall.body.Model, ref zomb.FireBall.World, ref zomb.FireBall.sceneObject );

                    // In this branch IndexNumber is set before Visibility, while the other
                    // branches set it after. The order has no effect because the two do not depend
                    // on each other.
                    zomb.IndexNumber = i;

                    zomb.FireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    zomb.body.position = RandomVarClass.GetRandomVector3( new Vector3( -moveScale, 0f, -moveScale ), new Vector3( moveScale, 0f, moveScale ) );
                    sceneInterface.ObjectManager.Submit( zomb.body.AnimationSceneObject );

                    zomb.body.BoundingBoxSize = new Vector3( 1.8f, 4f, 1.8f );
                    zomb.body.BBPosOffset = new Vector3( 0f, 6f, 0f );

                    zomb.body.AnimationSceneObject.World =
                                    Matrix.CreateRotationX( zomb.body.Rotation.X ) *
                                    Matrix.CreateRotationY( zomb.body.Rotation.Y ) *
                                    Matrix.CreateRotationZ( zomb.body.Rotation.Z ) *
                                    Matrix.CreateScale( zomb.body.scale ) *
                                    Matrix.CreateTranslation( zomb.body.position );

                    zomb.deathSoundDone = false;
                    zomb.state = ZombieState.None;


                    // Adds zombies 1, 5, 9, 13 and 17.
                    SceneEnv.lstZombies.Add( zomb );
                }
                else if ( i % 4 == 2 )
                {
                    // This branch is for i % 4 == 2 and uses model lz3. It is otherwise identical
                    // to the first branch.
                    Zombie zomb = new Zombie()
                    {
                        player = this.player,
                        body = new AnimationGO( lz3 ) { scale = new Vector3( 2.5f, 3f, 2.5f ) }
                    };

                    zomb.FireBall = new SunburnObject();
                    zomb.FireBall.body = new GameObject( ref powerBallModel, new Vector3( 0, 0, 0 ), BoundingBoxTypes.Complex );
                    zomb.FireBall.body.SetBoundaryPoints( minPos, maxPos );
                    zomb.FireBall.body.Scale = new Vector3( 0.75f );
                    zomb.FireBall.World = Matrix.CreateRotationX( zomb.FireBall.body.EulerRotation.X ) *
                                Matrix.CreateRotationY( zomb.FireBall.body.EulerRotation.Y ) *
                                Matrix.CreateRotationZ( zomb.FireBall.body.EulerRotation.Z ) *
                                Matrix.CreateScale( zomb.FireBall.body.Scale ) *
                                Matrix.CreateTranslation( zomb.FireBall.body.Position );


                    // The World composed just above is passed by ref here. It must be complete
                    // before this call.
                    CreateSceneObject( zomb.FireBall.body.Model, ref zomb.FireBall.World, ref zomb.FireBall.sceneObject );

                    zomb.IndexNumber = i;
                    zomb.FireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    zomb.body.position = RandomVarClass.GetRandomVector3( new Vector3( -moveScale, 0f, -moveScale ), new Vector3( moveScale, 0f, moveScale ) );
                    sceneInterface.ObjectManager.Submit( zomb.body.AnimationSceneObject );

                    zomb.body.BoundingBoxSize = new Vector3( 1.8f, 4f, 1.8f );
                    zomb.body.BBPosOffset = new Vector3( 0f, 6f, 0f );

                    zomb.body.AnimationSceneObject.World =
                                    Matrix.CreateRotationX( zomb.body.Rotation.X ) *
                                    Matrix.CreateRotationY( zomb.body.Rotation.Y ) *
                                    Matrix.CreateRotationZ( zomb.body.Rotation.Z ) *
                                    Matrix.CreateScale( zomb.body.scale ) *
                                    Matrix.CreateTranslation( zomb.body.position );

                    zomb.deathSoundDone = false;
                    zomb.state = ZombieState.None;


                    // Adds zombies 2, 6, 10, 14 and 18.
                    SceneEnv.lstZombies.Add( zomb );
                }
                else
                {
                    // The else branch catches i % 4 == 3, which means indices 3, 7, 11, 15 and 19,
                    // and gives them model lz4.
                    Zombie zomb = new Zombie()
                    {
                        player = this.player,
                        body = new AnimationGO( lz4 ) { scale = new Vector3( 2.5f, 3f, 2.5f ) }
                    };

                    zomb.FireBall = new SunburnObject();
                    zomb.FireBall.body = new GameObject( ref powerBallModel, new Vector3( 0, 0, 0 ), BoundingBoxTypes.Complex );
                    zomb.FireBall.body.SetBoundaryPoints( minPos, maxPos );
                    zomb.FireBall.body.Scale = new Vector3( 0.75f );
                    zomb.FireBall.World = Matrix.CreateRotationX( zomb.FireBall.body.EulerRotation.X ) *
                                Matrix.CreateRotationY( zomb.FireBall.body.EulerRotation.Y ) *
                                Matrix.CreateRotationZ( zomb.FireBall.body.EulerRotation.Z ) *
                                Matrix.CreateScale( zomb.FireBall.body.Scale ) *
                                Matrix.CreateTranslation( zomb.FireBall.body.Position );


                    CreateSceneObject( zomb.FireBall.body.Model, ref zomb.FireBall.World, ref zomb.FireBall.sceneObject );

                    zomb.IndexNumber = i;
                    zomb.FireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    zomb.body.position = RandomVarClass.GetRandomVector3( new Vector3( -moveScale, 0f, -moveScale ), new Vector3( moveScale, 0f, moveScale ) );
                    sceneInterface.ObjectManager.Submit( zomb.body.AnimationSceneObject );

                    zomb.body.BoundingBoxSize = new Vector3( 1.8f, 4f, 1.8f );
                    zomb.body.BBPosOffset = new Vector3( 0f, 6f, 0f );

                    zomb.body.AnimationSceneObject.World =
                                    Matrix.CreateRotationX( zomb.body.Rotation.X ) *
                                    Matrix.CreateRotationY( zomb.body.Rotation.Y ) *
                                    Matrix.CreateRotationZ( zomb.body.Rotation.Z ) *
                                    Matrix.CreateScale( zomb.body.scale ) *
                                    Matrix.CreateTranslation( zomb.body.position );

                    zomb.deathSoundDone = false;
                    zomb.state = ZombieState.None;


                    // Adds the fifth variant. After the loop, the list has grown by exactly
                    // twenty.
                    SceneEnv.lstZombies.Add( zomb );
                }
            }
        }

        /// <summary>
        /// Builds a single larger enemy in SceneEnv.ScriptMainZombie, replacing whatever was stored
        /// there. The body is submitted for rendering, but the zombie is not added to lstZombies.
        /// </summary>
        public void LoadScriptMainZombie()
        {
            // Loads a different skinned model from the regular zombies, a single asset rather than
            // one of four variants.
            SkinnedModel lzmain = Engine.Content.Load<SkinnedModel>( "Content/Models/LadyZBig/lady_dance_v001" );

            // Loads the same power-ball asset as LoadZombies, so this method does not depend on
            // LoadZombies having run first.
            Model powerBallModel = Engine.Content.Load<Model>( "Content/Models/PowerBalls/aa_powerball_1" );

            // A uniform scale of 5 makes this body twice as wide as the regular zombies, which use
            // 2.5 across. Because the scale is uniform, rotation and scale order do not distort
            // it.
            SceneEnv.ScriptMainZombie = new Zombie()
            {
                player = this.player,
                body = new AnimationGO( lzmain ) { scale = new Vector3( 5f, 5f, 5f ) }
            };

            // The fireball setup matches the regular zombies: its own GameObject at the origin,
            // scale 0.75, and the shared minPos and maxPos bounds.
            SceneEnv.ScriptMainZombie.FireBall = new SunburnObject();
            SceneEnv.ScriptMainZombie.FireBall.body = new GameObject( ref powerBallModel, new Vector3( 0, 0, 0 ), BoundingBoxTypes.Complex );
            SceneEnv.ScriptMainZombie.FireBall.body.SetBoundaryPoints( minPos, maxPos );
            SceneEnv.ScriptMainZombie.FireBall.body.Scale = new Vector3( 0.75f );
            SceneEnv.ScriptMainZombie.FireBall.World = Matrix.CreateRotationX( SceneEnv.ScriptMainZombie.FireBall.body.EulerRotation.X ) *
                        Matrix.CreateRotationY( SceneEnv.ScriptMainZombie.FireBall.body.EulerRotation.Y ) *
                        Matrix.CreateRotationZ( SceneEnv.ScriptMainZombie.FireBall.body.EulerRotation.Z ) *
                        Matrix.CreateScale( SceneEnv.ScriptMainZombie.FireBall.body.Scale ) *
                        Matrix.CreateTranslation( SceneEnv.ScriptMainZombie.FireBall.body.Position );


            // After this call the sceneObject field is assigned, and only then is Visibility set
            // on the next line.
            CreateSceneObject( SceneEnv.ScriptMainZombie.FireBall.body.Model, ref SceneEnv.ScriptMainZombie.FireBall.World, ref SceneEnv.ScriptMainZombie.FireBall.sceneObject );

            SceneEnv.ScriptMainZombie.FireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // Spawns the main zombie at a random X and Z within moveScale and at height 0, the
            // same way as a regular zombie.
            SceneEnv.ScriptMainZombie.body.position = RandomVarClass.GetRandomVector3( new Vector3( -moveScale, 0f, -moveScale ), new Vector3( moveScale, 0f, moveScale ) );
            sceneInterface.ObjectManager.Submit( SceneEnv.ScriptMainZombie.body.AnimationSceneObject );

            // The box is 2 by 12 by 2, taller to match the larger body. No BBPosOffset is set
            // here, so the body keeps whatever offset AnimationGO starts with.
            SceneEnv.ScriptMainZombie.body.BoundingBoxSize = new Vector3( 2f, 12f, 2f );
            // The body is composed as rotation, then scale 5, then translation to the random
            // position.
            SceneEnv.ScriptMainZombie.body.AnimationSceneObject.World =
                            Matrix.CreateRotationX( SceneEnv.ScriptMainZombie.body.Rotation.X ) *
                            Matrix.CreateRotationY( SceneEnv.ScriptMainZombie.body.Rotation.Y ) *
                            Matrix.CreateRotationZ( SceneEnv.ScriptMainZombie.body.Rotation.Z ) *
                            Matrix.CreateScale( SceneEnv.ScriptMainZombie.body.scale ) *
                            Matrix.CreateTranslation( SceneEnv.ScriptMainZombie.body.position );
            // Resets the death-sound flag and the state so the main zombie starts in its None
            // state.
            SceneEnv.ScriptMainZombie.deathSoundDone = false;
            SceneEnv.ScriptMainZombie.state = ZombieState.None;

        }
        /// <summary>
        /// Appends three RevZombie enemies to SceneEnv.lstRevZombies. Like LoadZombies, it never
        /// clears the list, so repeated calls keep adding entries.
        /// </summary>
        public void LoadRevZombies()
        {
            // All three variables load the same Z2 asset path, so every RevZombie uses the same
            // model as the second regular zombie variant.
            SkinnedModel lz1 = Engine.Content.Load<SkinnedModel>( "Content/Models/LadyZ/Z2/lady_zombie_animations_v001" );
            SkinnedModel lz2 = Engine.Content.Load<SkinnedModel>( "Content/Models/LadyZ/Z2/lady_zombie_animations_v001" );
            SkinnedModel lz3 = Engine.Content.Load<SkinnedModel>( "Content/Models/LadyZ/Z2/lady_zombie_animations_v001" );

            Model powerBallModel = Engine.Content.Load<Model>( "Content/Models/PowerBalls/aa_powerball_1" );

            // Runs three times. i == 0 takes the first branch, i == 1 the second, and i == 2 falls
            // into the else.
            for ( int i = 0; i < 3; i++ )
            {
                // The branches differ only in the bounding box offset: -6 for the first RevZombie
                // and -5 for the other two.
                if ( i == 0 )
                {
                    // The scale of 2 by 1.5 by 2 is shorter and narrower than the regular zombies.
                    // The state type is RevZombieState rather than ZombieState.
                    RevZombie zomb = new RevZombie()
                    {
                        player = this.player,
                        body = new AnimationGO( lz1 ) { scale = new Vector3( 2.0f, 1.5f, 2.0f ) }
                    };

                    zomb.FireBall = new SunburnObject();
                    zomb.FireBall.body = new GameObject( ref powerBallModel, new Vector3( 0, 0, 0 ), BoundingBoxTypes.Complex );
                    zomb.FireBall.body.SetBoundaryPoints( minPos, maxPos );
                    zomb.FireBall.body.Scale = new Vector3( 0.75f );
                    zomb.FireBall.World = Matrix.CreateRotationX( zomb.FireBall.body.EulerRotation.X ) *
                                Matrix.CreateRotationY( zomb.FireBall.body.EulerRotation.Y ) *
                                Matrix.CreateRotationZ( zomb.FireBall.body.EulerRotation.Z ) *
                                Matrix.CreateScale( zomb.FireBall.body.Scale ) *
                                Matrix.CreateTranslation( zomb.FireBall.body.Position );

                    CreateSceneObject( zomb.FireBall.body.Model, ref zomb.FireBall.World, ref zomb.FireBall.sceneObject );

                    zomb.FireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    zomb.body.position = RandomVarClass.GetRandomVector3( new Vector3( -moveScale, 0f, -moveScale ), new Vector3( moveScale, 0f, moveScale ) );
                    sceneInterface.ObjectManager.Submit( zomb.body.AnimationSceneObject );

                    zomb.body.BoundingBoxSize = new Vector3( 1.8f, 4f, 1.8f );
                    // The offset is negative here, while the regular zombies use +6.
                    zomb.body.BBPosOffset = new Vector3( 0f, -6f, 0f );

                    zomb.body.AnimationSceneObject.World =
                                    Matrix.CreateRotationX( zomb.body.Rotation.X ) *
                                    Matrix.CreateRotationY( zomb.body.Rotation.Y ) *
                                    Matrix.CreateRotationZ( zomb.body.Rotation.Z ) *
                                    Matrix.CreateScale( zomb.body.scale ) *
                                    Matrix.CreateTranslation( zomb.body.position );

                    zomb.deathSoundDone = false;
                    // Starts in RevZombieState.None with the death-sound flag cleared.
                    zomb.state = RevZombieState.None;

                    // The RevZombie goes into its own list, separate from lstZombies, so code for
                    // regular zombies does not see it.
                    SceneEnv.lstRevZombies.Add( zomb );
                }
                else if ( i == 1 )
                {
                    RevZombie zomb = new RevZombie()
                    {
                        player = this.player,
                        body = new AnimationGO( lz2 ) { scale = new Vector3( 2.0f, 1.5f, 2.0f ) }
                    };

                    zomb.FireBall = new SunburnObject();
                    zomb.FireBall.body = new GameObject( ref powerBallModel, new Vector3( 0, 0, 0 ), BoundingBoxTypes.Complex );
                    zomb.FireBall.body.SetBoundaryPoints( minPos, maxPos );
                    zomb.FireBall.body.Scale = new Vector3( 0.75f );
                    zomb.FireBall.World = Matrix.CreateRotationX( zomb.FireBall.body.EulerRotation.X ) *
                                Matrix.CreateRotationY( zomb.FireBall.body.EulerRotation.Y ) *
                                Matrix.CreateRotationZ( zomb.FireBall.body.EulerRotation.Z ) *
                                Matrix.CreateScale( zomb.FireBall.body.Scale ) *
                                Matrix.CreateTranslation( zomb.FireBall.body.Position );

                    CreateSceneObject( zomb.FireBall.body.Model, ref zomb.FireBall.World, ref zomb.FireBall.sceneObject );
                    zomb.FireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    zomb.body.position = RandomVarClass.GetRandomVector3( new Vector3( -moveScale, 0f, -moveScale ), new Vector3( moveScale, 0f, moveScale ) );
                    sceneInterface.ObjectManager.Submit( zomb.body.AnimationSceneObject );

                    zomb.body.BoundingBoxSize = new Vector3( 1.8f, 4f, 1.8f );
                    // The second and third RevZombies use an offset of -5 rather than the first
                    // one's -6. This is the only numeric difference between the branches.
                    zomb.body.BBPosOffset = new Vector3( 0f, -5f, 0f );

                    zomb.body.AnimationSceneObject.World =
                                    Matrix.CreateRotationX( zomb.body.Rotation.X ) *
                                    Matrix.CreateRotationY( zomb.body.Rotation.Y ) *
                                    Matrix.CreateRotationZ( zomb.body.Rotation.Z ) *
                                    Matrix.CreateScale( zomb.body.scale ) *
                                    Matrix.CreateTranslation( zomb.body.position );

                    zomb.deathSoundDone = false;
                    zomb.state = RevZombieState.None;
                    // Appends the second RevZombie.
                    SceneEnv.lstRevZombies.Add( zomb );
                }
                else
                {
                    // The third RevZombie. Its construction matches i == 1, including the -5
                    // offset.
                    RevZombie zomb = new RevZombie()
                    {
                        player = this.player,
                        body = new AnimationGO( lz3 ) { scale = new Vector3( 2.0f, 1.5f, 2.0f ) }
                    };

                    zomb.FireBall = new SunburnObject();
                    zomb.FireBall.body = new GameObject( ref powerBallModel, new Vector3( 0, 0, 0 ), BoundingBoxTypes.Complex );
                    zomb.FireBall.body.SetBoundaryPoints( minPos, maxPos );
                    zomb.FireBall.body.Scale = new Vector3( 0.75f );
                    zomb.FireBall.World = Matrix.CreateRotationX( zomb.FireBall.body.EulerRotation.X ) *
                                Matrix.CreateRotationY( zomb.FireBall.body.EulerRotation.Y ) *
                                Matrix.CreateRotationZ( zomb.FireBall.body.EulerRotation.Z ) *
                                Matrix.CreateScale( zomb.FireBall.body.Scale ) *
                                Matrix.CreateTranslation( zomb.FireBall.body.Position );

                    CreateSceneObject( zomb.FireBall.body.Model, ref zomb.FireBall.World, ref zomb.FireBall.sceneObject );
                    zomb.FireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    zomb.body.position = RandomVarClass.GetRandomVector3( new Vector3( -moveScale, 0f, -moveScale ), new Vector3( moveScale, 0f, moveScale ) );
                    sceneInterface.ObjectManager.Submit( zomb.body.AnimationSceneObject );

                    zomb.body.BoundingBoxSize = new Vector3( 1.8f, 4f, 1.8f );
                    // Uses the same offset as the i == 1 branch.
                    zomb.body.BBPosOffset = new Vector3( 0f, -5f, 0f );

                    zomb.body.AnimationSceneObject.World =
                                    Matrix.CreateRotationX( zomb.body.Rotation.X ) *
                                    Matrix.CreateRotationY( zomb.body.Rotation.Y ) *
                                    Matrix.CreateRotationZ( zomb.body.Rotation.Z ) *
                                    Matrix.CreateScale( zomb.body.scale ) *
                                    Matrix.CreateTranslation( zomb.body.position );

                    zomb.deathSoundDone = false;
                    zomb.state = RevZombieState.None;
                    // Appends the last RevZombie. After the loop, lstRevZombies has grown by
                    // exactly three.
                    SceneEnv.lstRevZombies.Add( zomb );
                }
            }
        }

        #endregion
    }
}
