using Microsoft.Xna.Framework;

namespace DPSF.ParticleSystems
{
	/// <summary>
    /// A DPSF particle for use in sprite particle systems.
    /// </summary>
	class SpriteParticle : DefaultSpriteParticle
    {
        /// <summary>
        /// The particle's sprite pivot point (0, 0 is top left, 1, 1 is bottom right).
        /// </summary>
		public Vector2 sPivotPoint;
        

        /// <summary>
        /// Resets the particle's variables back to default.
        /// For primitive data types, the variable is set to the data type's default (ex: an int would be set to 0).
        /// For all other variables, they are set to their default constructor (ex: Vector3 would be set to Vector3()).
        /// </summary>
		public override void Reset()
        {
            // The base particle is reset first, then the pivot is cleared to (0, 0), which is the
            // top-left corner.
            base.Reset();

			sPivotPoint = new Vector2();
        }


        /// <summary>
        /// Copies the particle's variables from the specified particle.
        /// Note: This is faster than Blit()ing the entire particle being copied from.
        /// </summary>
        /// <param name="ParticleToCopy">The particle to copy the variables from.</param>
        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
            // The cast throws if the particle is not a SpriteParticle, so only particles of this
            // type may be copied in.
            SpriteParticle particle = (SpriteParticle)ParticleToCopy;
            
            base.CopyFrom(particle);
            
			sPivotPoint = particle.sPivotPoint;
        }
    }
}
