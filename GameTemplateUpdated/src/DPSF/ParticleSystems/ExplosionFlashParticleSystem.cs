#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace DPSF.ParticleSystems
{
    // This particle system shows a short bright flash at the emitter, e.g. at a gun's muzzle.
    //
    // Particles appear only through bursts (the game sets Emitter.BurstParticles = 1 per shot); each
    // flash lives a fraction of a second, grows quickly and fades from white to transparent orange.
    public class ExplosionFlashParticleSystem : DefaultTexturedQuadTextureCoordinatesParticleSystem
    {
        #region Private Member Variables

        /// <summary>
        /// Loaded through the game's Content manager, so the file is Content/TexturesNew/flash.xnb.
        /// </summary>
        const string FlashTextureName = "TexturesNew/flash";

        /// <summary>Seconds one flash lasts.</summary>
        const float FlashLifetime = 0.15f;

        /// <summary>World units a flash's width grows per second (1.5 units over its lifetime).</summary>
        const float GrowthPerSecond = 10f;

        #endregion

        #region Initialization

        public ExplosionFlashParticleSystem(Game game)
            : base(game)
        {

        }

        public override void AutoInitialize(GraphicsDevice graphicsDevice, ContentManager contentManager, SpriteBatch spriteBatch)
        {
            base.AutoInitialize(graphicsDevice, contentManager, spriteBatch);
            SetTexture(FlashTextureName);

            MaxNumberOfParticlesAllowed = 50;
            LoadEvents();
        }

        void LoadEvents()
        {
            ParticleInitializationFunction = InitializeParticleFlash;

            //Remove everything so we can add only what we want
            ParticleEvents.RemoveAllEvents();

            ParticleEvents.AddEveryTimeEvent(UpdateParticleToGrow);
            // The lerp ends at an alpha of 0, so the flash fades out over its whole short life.
            ParticleEvents.AddEveryTimeEvent(UpdateParticleColorUsingLerp);
            ParticleEvents.AddEveryTimeEvent(UpdateParticleToFaceTheCamera, 100);

            //Particle Emitting Options
            // Only bursts emit; the flash does not follow the emitter after it appears.
            Emitter.ParticlesPerSecond = 0;
            Emitter.EmitParticlesAutomatically = false;
        }

        #endregion

        #region Initialize/Update Particle

        public void InitializeParticleFlash(DefaultTextureQuadTextureCoordinatesParticle particle)
        {
            particle.Lifetime = FlashLifetime;
            particle.Position = Emitter.PositionData.Position;

            particle.Color = particle.StartColor = new Color(255, 255, 220);
            particle.EndColor = new Color(255, 140, 0, 0);

            // A random spin about the facing axis so consecutive flashes do not look the same;
            // facing the camera keeps this roll.
            particle.Orientation = Quaternion.CreateFromAxisAngle(Vector3.Backward, RandomNumber.Between(0, MathHelper.TwoPi));

            float size = RandomNumber.Between(1.5f, 2.0f);
            particle.Width = size;
            particle.Height = size;
        }

        /// <summary>Widens the flash at a steady rate, keeping it square.</summary>
        protected void UpdateParticleToGrow(DefaultTextureQuadTextureCoordinatesParticle particle, float elapsedTimeInSeconds)
        {
            particle.ScaleToWidth(particle.Width + GrowthPerSecond * elapsedTimeInSeconds);
        }

        #endregion
    }
}
