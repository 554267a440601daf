#region Using Statements
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace DPSF.ParticleSystems
{
    // This particle system creates an allocated amount of particles at its position
    // 
    // The user has control over properties:
    //    Position Data               = Position 
    //    Emitter/Particles           = Explosion Colors/Settings
    //
    //This quad particle class expands from the position outward
    public class ExplosionDebrisParticleSystem : DefaultTexturedQuadTextureCoordinatesParticleSystem
    {
        #region Private Member Variables

        /// <summary>
        /// Covers a 256x256 region from the origin. Together with the 256x256 size passed when a
        /// particle is set up, this is the whole texture.
        /// </summary>
        Rectangle _debris1TextureCoordinates = new Rectangle(0, 0, 256, 256);

        #endregion

        #region Public Member Variables

        public Color ExplosionColor { get; set; }
        public Color EndColorOfUser { get; set; }
        public float ExplosionParticleSize { get; set; }
        public float LifeTimeOfParticles { get; set; }
        public Vector3 ForceToApply { get; set; }
        public int ExplosionIntensity { get; set; }

        #endregion

        #region Initialization

        public ExplosionDebrisParticleSystem(Game game)
            : base(game)
        {

        }

        //Set the render properties since we are running in screen space and want the particles to show when occluded by other particles
        protected override void InitializeRenderProperties()
        {
            base.InitializeRenderProperties();
            // Turning off culling draws both faces of each quad, so debris that has rotated away
            // from the camera still shows.
            base.RenderProperties.RasterizerState.CullMode = CullMode.None;
        }

        /// <summary>
        /// Must be called before exploding, because it replaces the initializer and every particle
        /// event. LifeTimeOfParticles, EndColorOfUser and ForceToApply are not set here and keep
        /// their defaults unless the caller sets them.
        /// </summary>
        public void LoadEvents()
        {
            //If you need a seperate method to initialize the particle please subsclass InitializeParticle method and create a delegate method here yourself.
            //Unless you have created your own options for class (DefaultTexturedQuadTextureCoordinatesOptions) the assumption is that the options are using Texture2D.Width/Height
            ParticleInitializationFunction = InitializeParticleExplosion;

            //Remove everything so we can add only what we want
            ParticleEvents.RemoveAllEvents();

            // Velocity gets the external force before the next event integrates position from it.
            ParticleEvents.AddEveryTimeEvent(UpdateParticleVelocityUsingExternalForce);
            ParticleEvents.AddEveryTimeEvent(UpdateParticlePositionAndVelocityUsingAcceleration);
            ParticleEvents.AddEveryTimeEvent(UpdateParticleRotationAndRotationalVelocityUsingRotationalAcceleration);
            // The order value 100 runs the fade after events added with the default order.
            ParticleEvents.AddEveryTimeEvent(UpdateParticleTransparencyWithQuickFadeInAndQuickFadeOut, 100);
            ParticleEvents.AddEveryTimeEvent(UpdateParticleColorUsingLerp);
            ParticleEvents.AddEveryTimeEvent(UpdateParticleToFaceTheCamera);

            //Particle Emitting Options
            Emitter.PositionData.Position = new Vector3(0, 50, 0);
            // Automatic emission is off, so this rate is never used for steady output. Particles
            // appear only through bursts.
            Emitter.ParticlesPerSecond = 10000;
            Emitter.EmitParticlesAutomatically = false;
            this.ExplosionColor = new Color(120, 220, 0);
            this.ExplosionParticleSize = 0.75f;
            this.ExplosionIntensity = 10;
        }

        public void SetupToAutoExplodeEveryInterval(float intervalInSeconds)
        {
            // Clearing the group first means calling this again replaces the earlier interval
            // instead of adding a second explosion event.
            ParticleSystemEvents.RemoveAllEventsInGroup((int)PSEventGroupIds.ValueTimedEvent);

            ParticleSystemEvents.LifetimeData.EndOfLifeOption = PSLifetimeEndOption.DoEvent;
            ParticleSystemEvents.LifetimeData.Lifetime = intervalInSeconds;
            // The explosion is timed at 0, the start of the system lifetime, which is set to
            // intervalInSeconds.
            ParticleSystemEvents.AddTimedEvent(0, UpdateParticleSystemToExplode, (int)PSTimedEventIDs.GenericTimedEvent, (int)PSEventGroupIds.ValueTimedEvent);

        }

        #endregion

        #region Initialize/Update Particle And Emitter

        public void InitializeParticleExplosion(DefaultTextureQuadTextureCoordinatesParticle particle)
        {
            particle.Lifetime = this.LifeTimeOfParticles;
            particle.Color = particle.StartColor = ExplosionColor;
            particle.EndColor = EndColorOfUser;

            // Vector3 is a struct, so each particle gets a copy of the position; moving the
            // emitter later does not move particles already alive.
            particle.Position = Emitter.PositionData.Position;
            particle.ExternalForce = ForceToApply;

            particle.RotationalVelocity = new Vector3(0, 0, RandomNumber.Between(-MathHelper.PiOver2, MathHelper.PiOver2));

            particle.EndSize = ExplosionParticleSize;

            particle.Velocity = DPSFHelper.RandomNormalizedVector();

            // Half of the downward directions are flipped upward, so about three quarters of the
            // debris rises (1/2 upward plus 1/4 flipped).
            if ((particle.Velocity.Y < 0) && (RandomNumber.Next(0, 2) == 0)) particle.Velocity.Y *= -1;

            //Occasionally get a direction to a random point close to the camera
            if (RandomNumber.Next(0, 5) == 0)
            {
                const int range = 10;

                var end = new Vector3(CameraPosition.X + RandomNumber.Next(-range, range), CameraPosition.Y + RandomNumber.Next(-range, range), CameraPosition.Z + RandomNumber.Next(-range, range));
                particle.Velocity = end - particle.Position;
                particle.Velocity.Normalize();
            }

            // The upper bound of Next is exclusive, so the unit direction is scaled to a speed of
            // 10 to 19.
            particle.Velocity *= RandomNumber.Next(10, 20);

            //Set the texture
            particle.SetTextureCoordinates(_debris1TextureCoordinates, 256, 256);
            particle.Width = 256;
            particle.Height = 256;
            // Width and Height are set first because the scale is worked out from them. With the
            // default size of 0.75, the final width is between 0.5625 and 0.9375.
            particle.ScaleToWidth(ExplosionParticleSize * RandomNumber.Between(0.75f, 1.25f));

        }

        //This function explodes the particle system
        protected void UpdateParticleSystemToExplode(float elapsedTimeInSeconds)
        {
            Explode();
        }


        #endregion

        #region Public Methods

        //This function explodes the emitter to create all options
        public void Explode()
        {
            // This sets the burst count rather than adding to it, so two calls before the next
            // update still emit ExplosionIntensity particles (10 by default).
            Emitter.BurstParticles = ExplosionIntensity;
        }

        public void ChangeExplosionColor()
        {
            // Color is copied into each particle when it is initialized, so only particles emitted
            // after this call use the new color.
            this.ExplosionColor = DPSFHelper.RandomColor();

        }

        public void ChangeExplosionColor(Color color)
        {
            this.ExplosionColor = color;

        }
        #endregion
    }
}
