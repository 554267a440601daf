#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace DPSF.ParticleSystems
{
    // This particle system leaves a trail of grey smoke puffs behind the emitter.
    //
    // The game moves the emitter to a flying bullet and switches EmitParticlesAutomatically on while
    // the bullet flies; each puff rises, spins slowly, grows and fades away.
    public class SmokeParticleSystem : DefaultTexturedQuadTextureCoordinatesParticleSystem
    {
        #region Private Member Variables

        /// <summary>
        /// Loaded through the game's Content manager, so the file is Content/TexturesNew/smoke.xnb.
        /// </summary>
        const string SmokeTextureName = "TexturesNew/smoke";

        /// <summary>World units a puff's width grows per second.</summary>
        const float GrowthPerSecond = 1.5f;

        #endregion

        #region Initialization

        public SmokeParticleSystem(Game game)
            : base(game)
        {

        }

        public override void AutoInitialize(GraphicsDevice graphicsDevice, ContentManager contentManager, SpriteBatch spriteBatch)
        {
            base.AutoInitialize(graphicsDevice, contentManager, spriteBatch);
            SetTexture(SmokeTextureName);

            // Missiles ask for a 50-puff burst every frame they fly; this caps the trail.
            MaxNumberOfParticlesAllowed = 500;
            LoadEvents();
        }

        void LoadEvents()
        {
            ParticleInitializationFunction = InitializeParticleSmoke;

            //Remove everything so we can add only what we want
            ParticleEvents.RemoveAllEvents();

            ParticleEvents.AddEveryTimeEvent(UpdateParticlePositionAndVelocityUsingAcceleration);
            ParticleEvents.AddEveryTimeEvent(UpdateParticleRotationAndRotationalVelocityUsingRotationalAcceleration);
            ParticleEvents.AddEveryTimeEvent(UpdateParticleToGrow);
            // The lerp also takes the alpha from the start color's to the end color's 0, so the puff fades out.
            ParticleEvents.AddEveryTimeEvent(UpdateParticleColorUsingLerp);
            ParticleEvents.AddEveryTimeEvent(UpdateParticleToFaceTheCamera, 100);

            //Particle Emitting Options
            // The game turns automatic emission on while a bullet is flying and off when it stops.
            Emitter.ParticlesPerSecond = 60;
            Emitter.EmitParticlesAutomatically = false;
        }

        #endregion

        #region Initialize/Update Particle

        public void InitializeParticleSmoke(DefaultTextureQuadTextureCoordinatesParticle particle)
        {
            particle.Lifetime = RandomNumber.Between(1.0f, 1.5f);

            // A small random offset keeps the puffs of one trail from lining up exactly.
            particle.Position = Emitter.PositionData.Position +
                                new Vector3(RandomNumber.Between(-0.2f, 0.2f), RandomNumber.Between(-0.2f, 0.2f), RandomNumber.Between(-0.2f, 0.2f));

            // Drifts sideways a little and rises 1.5 to 3 units per second.
            particle.Velocity = new Vector3(RandomNumber.Between(-0.5f, 0.5f), RandomNumber.Between(1.5f, 3f), RandomNumber.Between(-0.5f, 0.5f));
            particle.RotationalVelocity = new Vector3(0, 0, RandomNumber.Between(-MathHelper.PiOver4, MathHelper.PiOver4));

            particle.Color = particle.StartColor = new Color(140, 140, 140, 180);
            particle.EndColor = new Color(200, 200, 200, 0);

            float size = RandomNumber.Between(0.5f, 1.0f);
            particle.Width = size;
            particle.Height = size;
        }

        /// <summary>Widens the puff at a steady rate, keeping it square.</summary>
        protected void UpdateParticleToGrow(DefaultTextureQuadTextureCoordinatesParticle particle, float elapsedTimeInSeconds)
        {
            particle.ScaleToWidth(particle.Width + GrowthPerSecond * elapsedTimeInSeconds);
        }

        #endregion
    }
}
