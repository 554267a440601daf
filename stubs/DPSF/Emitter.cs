// Stand-in for DPSF's particle emitter (outside library, not served by any registry): where new particles start and how many the system adds.
using Microsoft.Xna.Framework;

namespace DPSF
{
    /// <summary>Where the emitter is.</summary>
    public class EmitterPositionData
    {
        public Vector3 Position;
    }

    /// <summary>
    /// Says how many particles to add each update: a one-off burst, plus ParticlesPerSecond while
    /// EmitParticlesAutomatically is on.
    /// </summary>
    public class Emitter
    {
        private float _owed;

        public EmitterPositionData PositionData { get; } = new EmitterPositionData();

        /// <summary>Rate used while EmitParticlesAutomatically is true.</summary>
        public float ParticlesPerSecond { get; set; }

        public bool EmitParticlesAutomatically { get; set; } = true;

        /// <summary>Particles added at the next update whether or not automatic emission is on; cleared once added.</summary>
        public int BurstParticles { get; set; }

        /// <summary>How many particles to add for this step; consumes the burst and the rate's whole particles.</summary>
        internal int TakeParticlesToEmit(float elapsedSeconds)
        {
            int count = BurstParticles;
            BurstParticles = 0;
            if (EmitParticlesAutomatically && ParticlesPerSecond > 0)
            {
                _owed += ParticlesPerSecond * elapsedSeconds;
                int whole = (int)_owed;
                _owed -= whole;
                count += whole;
            }
            else
            {
                _owed = 0;
            }
            return count;
        }
    }
}
