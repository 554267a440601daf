/*
 * Loads the player's weapons and several scene characters and props by loading models through
 * Engine.Content, wrapping each in a GameObject, composing a World matrix from that body's
 * rotation, scale and position, and passing the model and matrix to CreateSceneObject to obtain a
 * scene object. LoadVariousWeapons fills five Gun instances on player, each with a prebuilt pool
 * of Bullet objects in lstbullet, plus two aim markers. LoadManWoman, LoadQueenChairNViel and
 * LoadAudiences build characters and props on SceneEnv. Every body here takes its boundary from
 * the shared minPos and maxPos fields, so whatever those hold when a method runs becomes that
 * body's limits.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;


// aliases to resolve conflicts with YEngine references
using Color = Microsoft.Xna.Framework.Color;
using Game = Microsoft.Xna.Framework.Game;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using YEngine;
using SynapseGaming.LightingSystem.Core;


using DPSF.ParticleSystems;



using GameTemplateUpdated;


using DPSF;
using DPSF.ParticleSystems;
using SynapseGaming.LightingSystem.Rendering;
#endregion

namespace GalnoRix
{
    public partial class TemplateGame : Game
    {
        #region loading

        /// <summary>
        /// Builds five guns with pools of 20, 40, 40, 40 and 5 projectiles, then two aim markers.
        /// The shared bulletModel is loaded once, right after the pistol. The UGI and machine gun
        /// pools reuse that local, so the load must stay above all three pools that use it.
        /// </summary>
        public void LoadVariousWeapons()
        {
            // Every gun follows the same order: set up the body, build World from it, then call
            // CreateSceneObject. CreateSceneObject takes World by ref, so the matrix must be complete before the
            // call.
            player.pistol = new Gun();
            // The ContentManager caches assets by name, so loading the same path again returns the
            // same Model instance rather than a second copy.
            Model pistolModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_pistol");
            player.pistol.body = new GameObject(ref pistolModel, Vector3.Zero);
            // The angle is in radians, so 1.57 about Y is close to a quarter turn. X and Z keep
            // whatever the GameObject constructor gave them.
            player.pistol.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.pistol.body.SetBoundaryPoints(minPos, maxPos);
            // Every weapon, projectile and aim body in this method is marked this way. The
            // character and prop bodies in the later methods are not.
            player.pistol.body.IsDisposable = false;
            player.pistol.body.Scale = new Vector3(1.0f);
            player.pistol.inverseWorld = true;
            // Speeds across the guns are 1.5 for the pistol, 3 for the UGI, 5 for the machine gun,
            // 10 for the laser gun and 6 for the missile launcher.
            player.pistol.bulletSpeed = 1.5f;

            player.pistol.isAutomatic = false;
            // A non-automatic gun with a zero interval. The UGI and missile launcher end up with
            // the same pair.
            player.pistol.fireInterVal = 0.0f;


            player.pistol.soundName = "pistol";

            // XNA uses row vectors, so the product applies left to right: rotate about Y, then X,
            // then Z, then scale, then translate. Here Scale is 1 and Position is Vector3.Zero, so
            // World reduces to the rotation alone.
            player.pistol.World = Matrix.CreateRotationY(player.pistol.body.EulerRotation.Y) *
                               Matrix.CreateRotationX(player.pistol.body.EulerRotation.X) *
                               Matrix.CreateRotationZ(player.pistol.body.EulerRotation.Z) *
                               Matrix.CreateScale(player.pistol.body.Scale) *
                               Matrix.CreateTranslation(player.pistol.body.Position);
            // The body's Model is passed, not the pistolModel local. Both name the model the
            // GameObject was built with.
            CreateSceneObject(player.pistol.body.Model, ref player.pistol.World, ref player.pistol.sceneObject);
            // Visibility is set after CreateSceneObject because sceneObject is assigned by that call
            // through its ref argument.
            player.pistol.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;


            // Projectile model shared by the pistol, UGI and machine gun pools. Each pool entry
            // gets its own GameObject around this single Model.
            Model bulletModel = Engine.Content.Load<Model>("Content/Models/Gun/bullet");



            // Preallocates 20 pistol projectiles so that firing can reuse entries instead of
            // creating scene objects during play.
            for (int i = 0; i < 20; i++)
            {
                Bullet eBullet = new Bullet();
                eBullet.body = new GameObject(ref bulletModel, Vector3.Zero);
                eBullet.body.SetBoundaryPoints(minPos, maxPos);

                // Only the pistol and machine gun pools set a box size of 2. UGI, laser and
                // missile entries keep the constructor's value.
                eBullet.body.BoundingBoxSize = new Vector3(2);
                eBullet.body.IsDisposable = false;

                eBullet.body.Scale = new Vector3(1.0f);


                // Built from the body's state at creation, which is position Vector3.Zero and
                // scale 1. It therefore describes the spawn pose, not any firing position.
                eBullet.World = Matrix.CreateRotationY(eBullet.body.EulerRotation.Y) *
                                            Matrix.CreateRotationX(eBullet.body.EulerRotation.X) *
                                            Matrix.CreateRotationZ(eBullet.body.EulerRotation.Z) *
                                            Matrix.CreateScale(eBullet.body.Scale) *
                                            Matrix.CreateTranslation(eBullet.body.Position);
                // Ray is a struct, so new Ray() starts with zero Position and zero Direction
                // vectors.
                eBullet.bulletRay = new Ray();
                CreateSceneObject(eBullet.body.Model, ref eBullet.World, ref eBullet.sceneObject);
                // Order of insertion is the pool order in lstbullet.
                player.pistol.lstbullet.Add(eBullet);
            }
            // Makes the pistol the starting weapon. This runs only after the pistol pool is
            // filled, so the current gun already has its projectiles.
            player.currentGun = player.pistol;



            player.UGI = new Gun();
            Model ugiModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_ugigun");
            player.UGI.body = new GameObject(ref ugiModel, Vector3.Zero);
            player.UGI.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.UGI.body.SetBoundaryPoints(minPos, maxPos);
            player.UGI.body.IsDisposable = false;
            player.UGI.body.Scale = new Vector3(1.0f);
            // Same inverseWorld flag as the other four guns, though each is assigned separately.
            player.UGI.inverseWorld = true;

            player.UGI.soundName = "pistol";
            player.UGI.bulletSpeed = 3.0f;



            player.UGI.World = Matrix.CreateRotationY(player.UGI.body.EulerRotation.Y) *
                               Matrix.CreateRotationX(player.UGI.body.EulerRotation.X) *
                               Matrix.CreateRotationZ(player.UGI.body.EulerRotation.Z) *
                               Matrix.CreateScale(player.UGI.body.Scale) *
                               Matrix.CreateTranslation(player.UGI.body.Position);
            CreateSceneObject(player.UGI.body.Model, ref player.UGI.World, ref player.UGI.sceneObject);
            player.UGI.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;


            // UGI pool of 40. These bodies set neither Scale nor BoundingBoxSize, so both keep the
            // values the GameObject constructor gives.
            for (int i = 0; i < 40; i++)
            {
                Bullet eBullet = new Bullet();
                eBullet.body = new GameObject(ref bulletModel, Vector3.Zero);
                eBullet.body.SetBoundaryPoints(minPos, maxPos);
                eBullet.body.IsDisposable = false;
                eBullet.World = Matrix.CreateRotationY(eBullet.body.EulerRotation.Y) *
                                            Matrix.CreateRotationX(eBullet.body.EulerRotation.X) *
                                            Matrix.CreateRotationZ(eBullet.body.EulerRotation.Z) *
                                            Matrix.CreateScale(eBullet.body.Scale) *
                                            Matrix.CreateTranslation(eBullet.body.Position);
                CreateSceneObject(eBullet.body.Model, ref eBullet.World, ref eBullet.sceneObject);
                // Runs on every one of the 40 passes with the same values. After the loop the UGI
                // is non-automatic with a zero interval.
                player.UGI.isAutomatic = false;
                player.UGI.fireInterVal = 0.0f;
                player.UGI.lstbullet.Add(eBullet);
            }


            player.machineGun = new Gun();
            // The fire mode is set before the body exists. It is independent of the body and World
            // steps, so its position does not matter.
            player.machineGun.isAutomatic = true;
            player.machineGun.fireInterVal = 0.05f;
            Model machineGunModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_machinegun");
            player.machineGun.body = new GameObject(ref machineGunModel, Vector3.Zero);
            player.machineGun.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.machineGun.body.SetBoundaryPoints(minPos, maxPos);
            player.machineGun.body.IsDisposable = false;
            player.machineGun.body.Scale = new Vector3(1.0f);
            player.machineGun.inverseWorld = true;

            // The only gun given "machinegun". The UGI, laser gun and missile launcher reuse the
            // "pistol" sound name.
            player.machineGun.soundName = "machinegun";
            player.machineGun.bulletSpeed = 5.0f;


            player.machineGun.World = Matrix.CreateRotationY(player.machineGun.body.EulerRotation.Y) *
                                      Matrix.CreateRotationX(player.machineGun.body.EulerRotation.X) *
                                      Matrix.CreateRotationZ(player.machineGun.body.EulerRotation.Z) *
                                      Matrix.CreateScale(player.machineGun.body.Scale) *
                                      Matrix.CreateTranslation(player.machineGun.body.Position);
            CreateSceneObject(player.machineGun.body.Model, ref player.machineGun.World, ref player.machineGun.sceneObject);
            player.machineGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // Machine gun pool of 40, built like the pistol pool including the box size of 2.
            for (int i = 0; i < 40; i++)
            {
                Bullet eBullet = new Bullet();
                eBullet.body = new GameObject(ref bulletModel, Vector3.Zero);
                eBullet.body.SetBoundaryPoints(minPos, maxPos);
                eBullet.body.IsDisposable = false;
                eBullet.body.BoundingBoxSize = new Vector3(2);

                eBullet.World = Matrix.CreateRotationY(eBullet.body.EulerRotation.Y) *
                                            Matrix.CreateRotationX(eBullet.body.EulerRotation.X) *
                                            Matrix.CreateRotationZ(eBullet.body.EulerRotation.Z) *
                                            Matrix.CreateScale(eBullet.body.Scale) *
                                            Matrix.CreateTranslation(eBullet.body.Position);
                CreateSceneObject(eBullet.body.Model, ref eBullet.World, ref eBullet.sceneObject);
                player.machineGun.lstbullet.Add(eBullet);
            }

            player.laserGun = new Gun();
            // Overwritten further down by isAutomatic = true. The later assignment wins, so the
            // laser gun ends up automatic with a 0.05 interval, matching the machine gun.
            player.laserGun.isAutomatic = false;
            player.laserGun.fireInterVal = 0.05f;
            Model laserGunModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_lasergun");
            // Unlike the other guns, the laser gun body starts away from the origin. That position
            // flows into the translation part of its World matrix.
            player.laserGun.body = new GameObject(ref laserGunModel, new Vector3(-190.079f, 0, -96.503f));
            player.laserGun.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.laserGun.body.SetBoundaryPoints(minPos, maxPos);
            player.laserGun.body.IsDisposable = false;
            player.laserGun.body.Scale = new Vector3(1.0f);
            player.laserGun.inverseWorld = true;

            player.laserGun.soundName = "pistol";
            // At 10, the highest speed of the five guns.
            player.laserGun.bulletSpeed = 10.0f;
            player.laserGun.isAutomatic = true;



            player.laserGun.World = Matrix.CreateRotationY(player.laserGun.body.EulerRotation.Y) *
                              Matrix.CreateRotationX(player.laserGun.body.EulerRotation.X) *
                              Matrix.CreateRotationZ(player.laserGun.body.EulerRotation.Z) *
                              Matrix.CreateScale(player.laserGun.body.Scale) *
                              Matrix.CreateTranslation(player.laserGun.body.Position);

            CreateSceneObject(player.laserGun.body.Model, ref player.laserGun.World, ref player.laserGun.sceneObject);
            player.laserGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;




            // Laser pool of 40. Entries keep the constructor's scale and position, so their World
            // matrices are built at the origin.
            for (int i = 0; i < 40; i++)
            {
                Bullet eBullet = new Bullet();
                // Laser pool entries use laserGunModel, the same model loaded for the laser gun body, not
                // the shared bullet model.
                eBullet.body = new GameObject(ref laserGunModel, Vector3.Zero);
                eBullet.body.SetBoundaryPoints(minPos, maxPos);
                eBullet.body.IsDisposable = false;
                eBullet.World = Matrix.CreateRotationY(eBullet.body.EulerRotation.Y) *
                                            Matrix.CreateRotationX(eBullet.body.EulerRotation.X) *
                                            Matrix.CreateRotationZ(eBullet.body.EulerRotation.Z) *
                                            Matrix.CreateScale(eBullet.body.Scale) *
                                            Matrix.CreateTranslation(eBullet.body.Position);
                CreateSceneObject(eBullet.body.Model, ref eBullet.World, ref eBullet.sceneObject);
                player.laserGun.lstbullet.Add(eBullet);
            }

            // Non-automatic with a zero interval, like the pistol.
            player.missileLauncher = new Gun();
            player.missileLauncher.isAutomatic = false;
            player.missileLauncher.fireInterVal = 0.0f;


            // The launcher model and the missile model are loaded together. missileModel is shared by
            // all five missiles.
            Model missileLauncherModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_rocket_lancher");

            Model missileModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_missile");

            // No EulerRotation is set for this body, unlike the four other guns, so the launcher
            // keeps the constructor's rotation.
            player.missileLauncher.body = new GameObject(ref missileLauncherModel, Vector3.Zero);
            player.missileLauncher.body.SetBoundaryPoints(minPos, maxPos);
            player.missileLauncher.body.IsDisposable = false;
            // At 0.6 the launcher's World is the constructor rotation scaled by 0.6 and translated
            // to Vector3.Zero.
            player.missileLauncher.body.Scale = new Vector3(0.6f);
            player.missileLauncher.inverseWorld = true;


            player.missileLauncher.soundName = "pistol";
            player.missileLauncher.bulletSpeed = 6.0f;


            player.missileLauncher.World = Matrix.CreateRotationY(player.missileLauncher.body.EulerRotation.Y) *
                                  Matrix.CreateRotationX(player.missileLauncher.body.EulerRotation.X) *
                                  Matrix.CreateRotationZ(player.missileLauncher.body.EulerRotation.Z) *
                                  Matrix.CreateScale(player.missileLauncher.body.Scale) *
                                  Matrix.CreateTranslation(player.missileLauncher.body.Position);
            CreateSceneObject(player.missileLauncher.body.Model, ref player.missileLauncher.World, ref player.missileLauncher.sceneObject);
            player.missileLauncher.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // Only 5 missiles are pooled, the smallest pool in this method.
            for (int i = 0; i < 5; i++)
            {
                Bullet eBullet = new Bullet();
                eBullet.body = new GameObject(ref missileModel, Vector3.Zero);
                eBullet.body.SetBoundaryPoints(minPos, maxPos);
                eBullet.body.IsDisposable = false;
                // Example: at Vector3.Zero with scale 4, World becomes the constructor rotation
                // followed by a uniform scale of 4 and no translation.
                eBullet.body.Scale = new Vector3(4.0f);
                eBullet.World = Matrix.CreateRotationY(eBullet.body.EulerRotation.Y) *
                                            Matrix.CreateRotationX(eBullet.body.EulerRotation.X) *
                                            Matrix.CreateRotationZ(eBullet.body.EulerRotation.Z) *
                                            Matrix.CreateScale(eBullet.body.Scale) *
                                            Matrix.CreateTranslation(eBullet.body.Position);
                // Among the projectiles, only missiles set inverseWorld. Other pool entries leave
                // it at the Bullet default.
                eBullet.inverseWorld = true;
                CreateSceneObject(eBullet.body.Model, ref eBullet.World, ref eBullet.sceneObject);
                player.missileLauncher.lstbullet.Add(eBullet);
            }


            ///LOAD MISSLE LANCHER AIM
            player.missleLancherAim = new SunburnObject();
            // Same asset path as gunsAimModel, so through the ContentManager cache both aim
            // markers share one Model instance.
            Model launcherAimModel = Engine.Content.Load<Model>("Content/Models/Aim/aim2");
            // Placed at the missile launcher body's position, which is Vector3.Zero at this point
            // because the launcher was built at the origin.
            player.missleLancherAim.body = new GameObject(ref launcherAimModel, player.missileLauncher.body.Position);
            player.missleLancherAim.body.SetBoundaryPoints(minPos, maxPos);
            player.missleLancherAim.body.IsDisposable = false;
            // Both aim markers use scale 6, so their World matrices match while their bodies share
            // rotation and position.
            player.missleLancherAim.body.Scale = new Vector3(6.0f);
            player.missleLancherAim.World = Matrix.CreateRotationY(player.missleLancherAim.body.EulerRotation.Y) *
                               Matrix.CreateRotationX(player.missleLancherAim.body.EulerRotation.X) *
                               Matrix.CreateRotationZ(player.missleLancherAim.body.EulerRotation.Z) *
                               Matrix.CreateScale(player.missleLancherAim.body.Scale) *
                               Matrix.CreateTranslation(player.missleLancherAim.body.Position);
            // Assigned after World is built. The matrix passed to CreateSceneObject does not
            // depend on this flag here.
            player.missleLancherAim.inverseWorld = true;
            CreateSceneObject(player.missleLancherAim.body.Model, ref player.missleLancherAim.World, ref player.missleLancherAim.sceneObject);
            player.missleLancherAim.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;



            ///LOAD GUNS AIM
            player.gunsAim = new SunburnObject();
            Model gunsAimModel = Engine.Content.Load<Model>("Content/Models/Aim/aim2");
            // Also positioned from the missile launcher body, not from any of the guns.
            player.gunsAim.body = new GameObject(ref gunsAimModel, player.missileLauncher.body.Position);
            player.gunsAim.body.SetBoundaryPoints(minPos, maxPos);
            player.gunsAim.body.IsDisposable = false;
            player.gunsAim.body.Scale = new Vector3(6.0f);
            player.gunsAim.World = Matrix.CreateRotationY(player.gunsAim.body.EulerRotation.Y) *
                               Matrix.CreateRotationX(player.gunsAim.body.EulerRotation.X) *
                               Matrix.CreateRotationZ(player.gunsAim.body.EulerRotation.Z) *
                               Matrix.CreateScale(player.gunsAim.body.Scale) *
                               Matrix.CreateTranslation(player.gunsAim.body.Position);
            player.gunsAim.inverseWorld = true;
            CreateSceneObject(player.gunsAim.body.Model, ref player.gunsAim.World, ref player.gunsAim.sceneObject);
            // With this, all seven weapon and aim scene objects are rendered and cast shadows.
            player.gunsAim.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }



        /// <summary>
        /// Builds the two ManWoman characters on SceneEnv. Rotation here runs X, then Y, then Z,
        /// unlike the Y-first order for weapons. The two orders give different results only when
        /// more than one angle is nonzero.
        /// </summary>
        public void LoadManWoman()
        {
            Model manModel = Engine.Content.Load<Model>("Content/Models/ManWoman1/man");
            SceneEnv.Man1 = new ManWoman();
            // Both characters are created at (1, 4, 1), so they start at the same spot until
            // something moves them.
            SceneEnv.Man1.body = new GameObject(ref manModel, new Vector3(1, 4, 1));
            SceneEnv.Man1.body.SetBoundaryPoints(minPos, maxPos);
            // Man1 is scaled by 1.2 and Woman1 by 1.
            SceneEnv.Man1.body.Scale = new Vector3(1.2f);
            SceneEnv.Man1.World = Matrix.CreateRotationX(SceneEnv.Man1.body.EulerRotation.X) *
                                       Matrix.CreateRotationY(SceneEnv.Man1.body.EulerRotation.Y) *
                                       Matrix.CreateRotationZ(SceneEnv.Man1.body.EulerRotation.Z) *
                                       Matrix.CreateScale(SceneEnv.Man1.body.Scale) *
                                       Matrix.CreateTranslation(SceneEnv.Man1.body.Position);
            // The body is passed with World by ref, following the same build-then-create order as
            // the weapons.
            CreateSceneObject(SceneEnv.Man1.body.Model, ref SceneEnv.Man1.World, ref SceneEnv.Man1.sceneObject);
            SceneEnv.Man1.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;


            // Woman1 uses the same two textures with roles swapped. This texture is Man1's
            // attackTexture and the other way round.
            SceneEnv.Man1.texture = Engine.Content.Load<Texture2D>("Content/TexturesNew/man_help");
            SceneEnv.Man1.attackTexture = Engine.Content.Load<Texture2D>("Content/TexturesNew/man_icon");
            // Rectangle is x, y, width, height, so this is a 50 by 80 area whose top-left corner
            // is at (980, 90). Both characters use the same rectangle.
            SceneEnv.Man1.texRect = new Rectangle(980, 90, 50, 80);

            Model womanModel = Engine.Content.Load<Model>("Content/Models/ManWoman1/femalezombie2");
            SceneEnv.Woman1 = new ManWoman();
            // The model comes from the femalezombie2 asset under the ManWoman1 folder.
            SceneEnv.Woman1.body = new GameObject(ref womanModel, new Vector3(1, 4, 1));
            SceneEnv.Woman1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.Woman1.body.Scale = new Vector3(1f);
            SceneEnv.Woman1.World = Matrix.CreateRotationX(SceneEnv.Woman1.body.EulerRotation.X) *
                                       Matrix.CreateRotationY(SceneEnv.Woman1.body.EulerRotation.Y) *
                                       Matrix.CreateRotationZ(SceneEnv.Woman1.body.EulerRotation.Z) *
                                       Matrix.CreateScale(SceneEnv.Woman1.body.Scale) *
                                       Matrix.CreateTranslation(SceneEnv.Woman1.body.Position);
            CreateSceneObject(SceneEnv.Woman1.body.Model, ref SceneEnv.Woman1.World, ref SceneEnv.Woman1.sceneObject);

            // Set only after CreateSceneObject has filled Woman1's sceneObject through its ref
            // argument.
            SceneEnv.Woman1.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            SceneEnv.Woman1.texture = Engine.Content.Load<Texture2D>("Content/TexturesNew/man_icon");
            SceneEnv.Woman1.attackTexture = Engine.Content.Load<Texture2D>("Content/TexturesNew/man_help");
            // Identical to Man1's rectangle, so both characters draw into the same screen area.
            SceneEnv.Woman1.texRect = new Rectangle(980, 90, 50, 80);
        }


        /// <summary>
        /// Builds two SceneEnv props, a chair and a curtain, as SunburnObject instances. Neither
        /// body sets IsDisposable.
        /// </summary>
        public void LoadQueenChairNViel()
        {
            Model chairModel = Engine.Content.Load<Model>("Content/Models/Chair/altar_stone_v001");
            SceneEnv.QueenChair = new SunburnObject();
            // Starts at (1, 4, 1), the same position used for both characters.
            SceneEnv.QueenChair.body = new GameObject(ref chairModel, new Vector3(1, 4, 1));
            SceneEnv.QueenChair.body.SetBoundaryPoints(minPos, maxPos);
            // Chair and curtain both use scale 1.2.
            SceneEnv.QueenChair.body.Scale = new Vector3(1.2f);
            SceneEnv.QueenChair.World = Matrix.CreateRotationX(SceneEnv.QueenChair.body.EulerRotation.X) *
                                       Matrix.CreateRotationY(SceneEnv.QueenChair.body.EulerRotation.Y) *
                                       Matrix.CreateRotationZ(SceneEnv.QueenChair.body.EulerRotation.Z) *
                                       Matrix.CreateScale(SceneEnv.QueenChair.body.Scale) *
                                       Matrix.CreateTranslation(SceneEnv.QueenChair.body.Position);
            CreateSceneObject(SceneEnv.QueenChair.body.Model, ref SceneEnv.QueenChair.World, ref SceneEnv.QueenChair.sceneObject);
            // Each prop's visibility is set only after its own CreateSceneObject call, the same
            // order as for the weapons.
            SceneEnv.QueenChair.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            ///ViEL

            Model curtainModel = Engine.Content.Load<Model>("Content/Models/Viel/curtain_model1");
            SceneEnv.VielAroundQueen = new SunburnObject();
            // Same position and scale as the chair, so both props start sharing one origin and
            // size.
            SceneEnv.VielAroundQueen.body = new GameObject(ref curtainModel, new Vector3(1, 4, 1));
            SceneEnv.VielAroundQueen.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.VielAroundQueen.body.Scale = new Vector3(1.2f);
            SceneEnv.VielAroundQueen.World = Matrix.CreateRotationX(SceneEnv.VielAroundQueen.body.EulerRotation.X) *
                                       Matrix.CreateRotationY(SceneEnv.VielAroundQueen.body.EulerRotation.Y) *
                                       Matrix.CreateRotationZ(SceneEnv.VielAroundQueen.body.EulerRotation.Z) *
                                       Matrix.CreateScale(SceneEnv.VielAroundQueen.body.Scale) *
                                       Matrix.CreateTranslation(SceneEnv.VielAroundQueen.body.Position);
            // QueenChair and VielAroundQueen are separate fields, so each keeps its own World and
            // sceneObject.
            CreateSceneObject(SceneEnv.VielAroundQueen.body.Model, ref SceneEnv.VielAroundQueen.World, ref SceneEnv.VielAroundQueen.sceneObject);
            SceneEnv.VielAroundQueen.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }



        /// <summary>
        /// Builds audience members and appends them to SceneEnv.lstAudinces. Each member takes one
        /// of four models, chosen by its loop index.
        /// </summary>
        public void LoadAudiences()
        {
            // All four models are loaded before the loop, whether or not the loop reaches the
            // index that uses each one.
            Model audienceModel1 = Engine.Content.Load<Model>("Content/Models/Audience/A1/female_zombie_standing_pose");
            Model audienceModel2 = Engine.Content.Load<Model>("Content/Models/Audience/A2/female_zombie_standing_pose");
            Model audienceModel3 = Engine.Content.Load<Model>("Content/Models/Audience/A3/female_zombie_standing_pose");
            Model audienceModel4 = Engine.Content.Load<Model>("Content/Models/Audience/A4/female_zombie_standing_pose");
            // The bound is 1, so only i = 0 runs. One audience member is added, and it uses
            // audienceModel1.
            for (int i = 0; i < 1; i++)
            {
                // sampleAudience is a field reused as a cursor. A fresh ManWoman is created on each pass,
                // so list entries never alias each other.
                sampleAudience = new ManWoman();
                // The index modulo 4 cycles the models. For example i = 6 gives 6 % 4 = 2, which
                // picks audienceModel3, and i = 7 falls to the else branch for audienceModel4.
                if (i % 4 == 0)
                {
                    // Every audience body starts at (1, 1, 1), whichever model is chosen.
                    sampleAudience.body = new GameObject(ref audienceModel1, new Vector3(1, 1, 1));
                }
                else if (i % 4 == 1)
                {
                    sampleAudience.body = new GameObject(ref audienceModel2, new Vector3(1, 1, 1));
                }
                else if (i % 4 == 2)
                {
                    sampleAudience.body = new GameObject(ref audienceModel3, new Vector3(1, 1, 1));
                }
                else
                {
                    sampleAudience.body = new GameObject(ref audienceModel4, new Vector3(1, 1, 1));
                }
                sampleAudience.body.SetBoundaryPoints(minPos, maxPos);
                // A uniform scale of 2. In the X, Y, Z rotation order, World becomes rotation,
                // then doubling, then translation to (1, 1, 1).
                sampleAudience.body.Scale = new Vector3(2);
                sampleAudience.World = Matrix.CreateRotationX(sampleAudience.body.EulerRotation.X) *
                                           Matrix.CreateRotationY(sampleAudience.body.EulerRotation.Y) *
                                           Matrix.CreateRotationZ(sampleAudience.body.EulerRotation.Z) *
                                           Matrix.CreateScale(sampleAudience.body.Scale) *
                                           Matrix.CreateTranslation(sampleAudience.body.Position);
                CreateSceneObject(sampleAudience.body.Model, ref sampleAudience.World, ref sampleAudience.sceneObject);
                // Set after CreateSceneObject has assigned sampleAudience.sceneObject.
                sampleAudience.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // The list holds this pass's object. The next pass replaces sampleAudience with a
                // new instance and leaves the stored entry unchanged.
                SceneEnv.lstAudinces.Add(sampleAudience);
            }
        }
        #endregion
    }
}
