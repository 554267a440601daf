/*
 * Builds load-time scene content and stores all of it on SceneEnv: twelve animated zombies, five
 * prop weapons, and three particle systems with their textures. Zombies take one of four skinned
 * models chosen by index, get a random ground position within plus or minus moveScale, are
 * submitted to sceneInterface's object manager and get an initial world matrix. Each prop weapon
 * is loaded, scaled, given a world matrix and turned into a scene object through
 * CreateSceneObject. The methods read player, moveScale, minPos, maxPos and sceneInterface from
 * the class, so those must be set before the calls.
 */
using DPSF.ParticleSystems;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SgMotion;
using SynapseGaming.LightingSystem.Core;
using YEngine;

namespace GalnoRix
{
    public partial class TemplateGame : Game
    {
        /// <summary>
        /// Creates twelve zombies, adds them to SceneEnv.lstRealZombies in index order, and submits
        /// each one's animated scene object for rendering.
        /// </summary>
        public void LoadRealZombies()
        {
            // The four loads use the same file name from the M1 to M4 folders, giving four
            // separate SkinnedModel assets that the loop shares out among the zombies.
            SkinnedModel animationModel1 = Engine.Content.Load<SkinnedModel>("Content/Models/DanceZSmall/M1/lady_dance_v001");
            SkinnedModel animationModel2 = Engine.Content.Load<SkinnedModel>("Content/Models/DanceZSmall/M2/lady_dance_v001");
            SkinnedModel animationModel3 = Engine.Content.Load<SkinnedModel>("Content/Models/DanceZSmall/M3/lady_dance_v001");
            SkinnedModel animationModel4 = Engine.Content.Load<SkinnedModel>("Content/Models/DanceZSmall/M4/lady_dance_v001");

            // i % 4 picks the model: 0 uses animationModel1, 1 uses animationModel2, 3 uses
            // animationModel3, and 2 falls to the else branch and uses animationModel4. For
            // example, i = 6 gives 2 and model 4, and i = 7 gives 3 and model 3, so each model
            // serves three zombies.
            for (int i = 0; i < 12; i++)
            {
                if (i % 4 == 0)
                {
                    // The initializer gives the body a uniform scale of 1.5 and makes every zombie
                    // hold a reference to the same player object.
                    Zombie z = new Zombie()
                        {
                            body = new AnimationGO(animationModel1)
                                {
                                    scale = new Vector3(1.5f),
                                }
                            ,
                            player = player,
                        };

                    // IndexNumber takes the loop index, so the twelve zombies carry the values 0
                    // through 11.
                    z.IndexNumber = i;
                    // The corners are -moveScale and moveScale on X and Z. Both Y bounds are 0, so
                    // zombies start on the ground plane.
                    z.body.position = RandomVarClass.GetRandomVector3(new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));
                    // Submit hands the animated scene object to the lighting system's object
                    // manager; the world matrix is set on that same object two lines later.
                    sceneInterface.ObjectManager.Submit(z.body.AnimationSceneObject);
                    // Collision box is 2 wide, 12 tall and 2 deep, before any scale.
                    z.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                    // With XNA's row vectors the leftmost matrix applies first: rotate about X,
                    // then Y, then Z, then scale by 1.5, then move to the random position. With
                    // zero rotation, a vertex at (0, 1, 0) becomes (0, 1.5, 0) and is then shifted
                    // by position.
                    z.body.AnimationSceneObject.World = Matrix.CreateRotationX(z.body.Rotation.X) * Matrix.CreateRotationY(z.body.Rotation.Y) *
                                                        Matrix.CreateRotationZ(z.body.Rotation.Z) * Matrix.CreateScale(z.body.scale) * Matrix.CreateTranslation(z.body.position);
                    // Each zombie starts with its death sound flag cleared and its state at
                    // ZombieState.None.
                    z.deathSoundDone = false;
                    z.state = ZombieState.None;

                    SceneEnv.lstRealZombies.Add(z);
                }
                else if (i % 4 == 1)
                {
                    // Same steps as the first branch, using animationModel2 for indices 1, 5 and
                    // 9.
                    Zombie z = new Zombie()
                    {
                        body = new AnimationGO(animationModel2)
                        {
                            scale = new Vector3(1.5f),
                        }
                        ,
                        player = player,
                    };

                    z.IndexNumber = i;
                    z.body.position = RandomVarClass.GetRandomVector3(new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));
                    sceneInterface.ObjectManager.Submit(z.body.AnimationSceneObject);
                    z.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                    z.body.AnimationSceneObject.World = Matrix.CreateRotationX(z.body.Rotation.X) * Matrix.CreateRotationY(z.body.Rotation.Y) *
                                                        Matrix.CreateRotationZ(z.body.Rotation.Z) * Matrix.CreateScale(z.body.scale) * Matrix.CreateTranslation(z.body.position);
                    z.deathSoundDone = false;
                    z.state = ZombieState.None;

                    SceneEnv.lstRealZombies.Add(z);
                }
                else if (i % 4 == 3)
                {
                    // Same steps as the first branch, using animationModel3 for indices 3, 7 and
                    // 11.
                    Zombie z = new Zombie()
                    {
                        body = new AnimationGO(animationModel3)
                        {
                            scale = new Vector3(1.5f),
                        }
                        ,
                        player = player,
                    };

                    z.IndexNumber = i;
                    z.body.position = RandomVarClass.GetRandomVector3(new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));
                    sceneInterface.ObjectManager.Submit(z.body.AnimationSceneObject);
                    z.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                    z.body.AnimationSceneObject.World = Matrix.CreateRotationX(z.body.Rotation.X) * Matrix.CreateRotationY(z.body.Rotation.Y) *
                                                        Matrix.CreateRotationZ(z.body.Rotation.Z) * Matrix.CreateScale(z.body.scale) * Matrix.CreateTranslation(z.body.position);
                    z.deathSoundDone = false;
                    z.state = ZombieState.None;

                    SceneEnv.lstRealZombies.Add(z);
                }
                else
                {
                    // Reached only when i % 4 is 2, that is for indices 2, 6 and 10, which take
                    // animationModel4.
                    Zombie z = new Zombie()
                    {
                        body = new AnimationGO(animationModel4)
                        {
                            scale = new Vector3(1.5f),
                        }
                        ,
                        player = player,
                    };

                    z.IndexNumber = i;
                    z.body.position = RandomVarClass.GetRandomVector3(new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));
                    sceneInterface.ObjectManager.Submit(z.body.AnimationSceneObject);
                    z.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                    z.body.AnimationSceneObject.World = Matrix.CreateRotationX(z.body.Rotation.X) * Matrix.CreateRotationY(z.body.Rotation.Y) *
                                                        Matrix.CreateRotationZ(z.body.Rotation.Z) * Matrix.CreateScale(z.body.scale) * Matrix.CreateTranslation(z.body.position);
                    z.deathSoundDone = false;
                    z.state = ZombieState.None;

                    SceneEnv.lstRealZombies.Add(z);
                }
            }
        }

        /// <summary>
        /// Builds five Gun props with one identical recipe that differs only in the loaded model
        /// path and the SceneEnv field that holds the result.
        /// </summary>
        public void LoadVariousPropWeapons()
        {
            SceneEnv.propPistol = new Gun();
            Model pistolModel = Engine.Content.Load<Model>("Content/Models/GunModels/pistol_zoom_3");
            // The body starts at Vector3.Zero and takes its bounding boxes from the model's mesh
            // bounding boxes.
            SceneEnv.propPistol.body = new GameObject(ref pistolModel, Vector3.Zero, BoundingBoxTypes.GraphicsModelMeshBoundingBoxes);
            // Every prop shares the class's minPos and maxPos as its boundary points.
            SceneEnv.propPistol.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propPistol.body.IsDisposable = false;
            // Uniform scale of 1.4, which is then baked into World through CreateScale.
            SceneEnv.propPistol.body.Scale = new Vector3(1.4f);
            SceneEnv.propPistol.inverseWorld = true;
            // All five guns, including the machine gun, laser gun and missile launcher, get the
            // sound name "pistol".
            SceneEnv.propPistol.soundName = "pistol";
            // The rotation order here is Y, then X, then Z, not the X, Y, Z order used for the
            // zombies, so a nonzero EulerRotation would give a different orientation than the
            // zombie formula. Scale then applies, and the translation comes from the body's
            // Position, which was Vector3.Zero at construction.
            SceneEnv.propPistol.World = Matrix.CreateRotationY(SceneEnv.propPistol.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propPistol.body.EulerRotation.X) *
                                        Matrix.CreateRotationZ(SceneEnv.propPistol.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propPistol.body.Scale) * Matrix.CreateTranslation(SceneEnv.propPistol.body.Position);
            // World and sceneObject are passed by ref, so CreateSceneObject can fill sceneObject.
            // Visibility is set only after this call, because sceneObject is not set before it.
            CreateSceneObject(SceneEnv.propPistol.body.Model, ref SceneEnv.propPistol.World, ref SceneEnv.propPistol.sceneObject);
            SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // Second prop, with the same steps as the pistol.
            SceneEnv.propUGI = new Gun();
            Model propUGIModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_ugigun_zoomin");
            SceneEnv.propUGI.body = new GameObject(ref propUGIModel, Vector3.Zero, BoundingBoxTypes.GraphicsModelMeshBoundingBoxes);
            SceneEnv.propUGI.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propUGI.body.IsDisposable = false;
            SceneEnv.propUGI.body.Scale = new Vector3(1.4f);
            SceneEnv.propUGI.inverseWorld = true;
            SceneEnv.propUGI.soundName = "pistol";
            SceneEnv.propUGI.World = Matrix.CreateRotationY(SceneEnv.propUGI.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propUGI.body.EulerRotation.X) *
                                        Matrix.CreateRotationZ(SceneEnv.propUGI.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propUGI.body.Scale) * Matrix.CreateTranslation(SceneEnv.propUGI.body.Position);
            CreateSceneObject(SceneEnv.propUGI.body.Model, ref SceneEnv.propUGI.World, ref SceneEnv.propUGI.sceneObject);
            SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // Third prop, with the same steps as the pistol.
            SceneEnv.propMachineGun = new Gun();
            Model propMachineGunModel = Engine.Content.Load<Model>("Content/Models/GunModels/machinegun_zoom1");
            SceneEnv.propMachineGun.body = new GameObject(ref propMachineGunModel, Vector3.Zero, BoundingBoxTypes.GraphicsModelMeshBoundingBoxes);
            SceneEnv.propMachineGun.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propMachineGun.body.IsDisposable = false;
            SceneEnv.propMachineGun.body.Scale = new Vector3(1.4f);
            SceneEnv.propMachineGun.inverseWorld = true;
            SceneEnv.propMachineGun.soundName = "pistol";
            SceneEnv.propMachineGun.World = Matrix.CreateRotationY(SceneEnv.propMachineGun.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propMachineGun.body.EulerRotation.X) *
                                        Matrix.CreateRotationZ(SceneEnv.propMachineGun.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propMachineGun.body.Scale) * Matrix.CreateTranslation(SceneEnv.propMachineGun.body.Position);
            CreateSceneObject(SceneEnv.propMachineGun.body.Model, ref SceneEnv.propMachineGun.World, ref SceneEnv.propMachineGun.sceneObject);
            SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // Fourth prop, with the same steps as the pistol.
            SceneEnv.propLaserGun = new Gun();
            Model propLaserGunModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_lasergun_zoomin");
            SceneEnv.propLaserGun.body = new GameObject(ref propLaserGunModel, Vector3.Zero, BoundingBoxTypes.GraphicsModelMeshBoundingBoxes);
            SceneEnv.propLaserGun.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propLaserGun.body.IsDisposable = false;
            SceneEnv.propLaserGun.body.Scale = new Vector3(1.4f);
            SceneEnv.propLaserGun.inverseWorld = true;
            SceneEnv.propLaserGun.soundName = "pistol";
            SceneEnv.propLaserGun.World = Matrix.CreateRotationY(SceneEnv.propLaserGun.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propLaserGun.body.EulerRotation.X) *
                                        Matrix.CreateRotationZ(SceneEnv.propLaserGun.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propLaserGun.body.Scale) * Matrix.CreateTranslation(SceneEnv.propLaserGun.body.Position);
            CreateSceneObject(SceneEnv.propLaserGun.body.Model, ref SceneEnv.propLaserGun.World, ref SceneEnv.propLaserGun.sceneObject);
            SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // Fifth prop, with the same steps as the pistol; its World and sceneObject fields are
            // filled through ref in the same way.
            SceneEnv.propMissileLancher = new Gun();
            Model propMissileLancherModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_rocket_lancher_zoomin");
            SceneEnv.propMissileLancher.body = new GameObject(ref propMissileLancherModel, Vector3.Zero, BoundingBoxTypes.GraphicsModelMeshBoundingBoxes);
            SceneEnv.propMissileLancher.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propMissileLancher.body.IsDisposable = false;
            SceneEnv.propMissileLancher.body.Scale = new Vector3(1.4f);
            SceneEnv.propMissileLancher.inverseWorld = true;
            SceneEnv.propMissileLancher.soundName = "pistol";
            SceneEnv.propMissileLancher.World = Matrix.CreateRotationY(SceneEnv.propMissileLancher.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propMissileLancher.body.EulerRotation.X) *
                                        Matrix.CreateRotationZ(SceneEnv.propMissileLancher.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propMissileLancher.body.Scale) * Matrix.CreateTranslation(SceneEnv.propMissileLancher.body.Position);
            CreateSceneObject(SceneEnv.propMissileLancher.body.Model, ref SceneEnv.propMissileLancher.World, ref SceneEnv.propMissileLancher.sceneObject);
            // Each prop is rendered and casts shadows; this is set only after CreateSceneObject
            // has filled sceneObject.
            SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }


        /// <summary>
        /// Loads the particle textures, then creates and initializes three particle systems and
        /// stores each one on SceneEnv.
        /// </summary>
        public void LoadVariousParticleSystems()
        {
            SceneEnv.alienBloddPSTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/blood_2");   
            // snowmanBlastPSTex and grenadeBlastPSTex load the same asset name, so the content
            // manager's cache returns the same Texture2D instance for both.
            SceneEnv.snowmanBlastPSTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/blood_drop32");
            SceneEnv.grenadeBlastPSTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/blood_drop32");

            // Each system is constructed with this game and then initialized with the engine's
            // graphics device and sprite batch. The content manager passed in is the game's
            // Content, not the Engine.Content used for the other loads.
            SceneEnv.FlashParticleSystem = new ExplosionFlashParticleSystem(this);
            SceneEnv.FlashParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);
            SceneEnv.DebrisParticleSystem = new ExplosionDebrisParticleSystem(this);
            SceneEnv.DebrisParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);
            // LoadEvents runs after AutoInitialize, and only the debris system calls it here.
            SceneEnv.DebrisParticleSystem.LoadEvents();
            SceneEnv.SmokeParticleSystem = new SmokeParticleSystem(this);
            SceneEnv.SmokeParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);
        }
    }
}
