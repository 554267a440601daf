// Stand-in for SunBurn's lights (outside library, not served by any registry): they keep what the game sets; nothing is lit.
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;

namespace SynapseGaming.LightingSystem.Lights
{
    /// <summary>What every light has. Starts as a white light of intensity 1.</summary>
    public abstract class BaseLight
    {
        public Vector3 DiffuseColor { get; set; } = Vector3.One;

        public float Intensity { get; set; } = 1f;

        public string Name { get; set; }
    }

    /// <summary>Light that reaches everything evenly.</summary>
    public class AmbientLight : BaseLight
    {
    }

    /// <summary>Cone of light from a position along a direction. Starts enabled.</summary>
    public class SpotLight : BaseLight
    {
        /// <summary>Cone angle in degrees.</summary>
        public float Angle { get; set; }

        public Vector3 Direction { get; set; } = Vector3.Forward;

        public bool Enabled { get; set; } = true;

        public Vector3 Position { get; set; }

        public float Radius { get; set; }

        public UpdateType UpdateType { get; set; }

        public Matrix World { get; set; } = Matrix.Identity;
    }
}
