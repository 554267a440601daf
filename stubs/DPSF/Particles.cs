// Stand-in for DPSF's particle classes (outside library, not served by any registry): plain data a particle system moves.
using Microsoft.Xna.Framework;

namespace DPSF
{
    /// <summary>
    /// Base of every particle: how long it lives and how long it has lived.
    /// </summary>
    public class DPSFParticle
    {
        /// <summary>Seconds the particle lives; the system removes it once ElapsedTime reaches this.</summary>
        public float Lifetime;

        /// <summary>Seconds the particle has lived.</summary>
        public float ElapsedTime;

        /// <summary>True while the particle has time left to live.</summary>
        public bool IsActive
        {
            get { return ElapsedTime < Lifetime; }
        }

        /// <summary>ElapsedTime / Lifetime, 0 at birth and 1 at death.</summary>
        public float NormalizedElapsedTime
        {
            get { return Lifetime > 0 ? MathHelper.Clamp(ElapsedTime / Lifetime, 0f, 1f) : 1f; }
        }

        /// <summary>Sets every variable back to its default.</summary>
        public virtual void Reset()
        {
            Lifetime = 0;
            ElapsedTime = 0;
        }

        /// <summary>Copies the variables of the given particle.</summary>
        public virtual void CopyFrom(DPSFParticle particleToCopy)
        {
            Lifetime = particleToCopy.Lifetime;
            ElapsedTime = particleToCopy.ElapsedTime;
        }
    }

    /// <summary>
    /// Base particle for sprite particle systems; adds nothing the game reads.
    /// </summary>
    public class DefaultSpriteParticle : DPSFParticle
    {
    }

    /// <summary>
    /// A textured quad particle with its own texture coordinates, moved, turned and coloured by the system's events.
    /// </summary>
    public class DefaultTextureQuadTextureCoordinatesParticle : DPSFParticle
    {
        public Vector3 Position;
        public Vector3 Velocity;
        public Vector3 Acceleration;
        public Vector3 ExternalForce;
        public Quaternion Orientation;
        public Vector3 RotationalVelocity;
        public Vector3 RotationalAcceleration;
        public Color Color;
        public Color StartColor;
        public Color EndColor;
        public float Width;
        public float Height;
        public float EndSize;
        public Vector2 NormalizedTextureCoordinateLeftTop;
        public Vector2 NormalizedTextureCoordinateRightBottom;

        public override void Reset()
        {
            base.Reset();
            Position = Velocity = Acceleration = ExternalForce = Vector3.Zero;
            Orientation = Quaternion.Identity;
            RotationalVelocity = RotationalAcceleration = Vector3.Zero;
            Color = StartColor = EndColor = Color.White;
            Width = Height = 1f;
            EndSize = 0f;
            NormalizedTextureCoordinateLeftTop = Vector2.Zero;
            NormalizedTextureCoordinateRightBottom = Vector2.One;
        }

        public override void CopyFrom(DPSFParticle particleToCopy)
        {
            base.CopyFrom(particleToCopy);
            var p = (DefaultTextureQuadTextureCoordinatesParticle)particleToCopy;
            Position = p.Position;
            Velocity = p.Velocity;
            Acceleration = p.Acceleration;
            ExternalForce = p.ExternalForce;
            Orientation = p.Orientation;
            RotationalVelocity = p.RotationalVelocity;
            RotationalAcceleration = p.RotationalAcceleration;
            Color = p.Color;
            StartColor = p.StartColor;
            EndColor = p.EndColor;
            Width = p.Width;
            Height = p.Height;
            EndSize = p.EndSize;
            NormalizedTextureCoordinateLeftTop = p.NormalizedTextureCoordinateLeftTop;
            NormalizedTextureCoordinateRightBottom = p.NormalizedTextureCoordinateRightBottom;
        }

        /// <summary>
        /// Uses the given pixel region of a texture of the given size.
        /// </summary>
        public void SetTextureCoordinates(Rectangle region, int textureWidth, int textureHeight)
        {
            NormalizedTextureCoordinateLeftTop = new Vector2(region.Left / (float)textureWidth, region.Top / (float)textureHeight);
            NormalizedTextureCoordinateRightBottom = new Vector2(region.Right / (float)textureWidth, region.Bottom / (float)textureHeight);
        }

        /// <summary>
        /// Sets Width and scales Height by the same factor, keeping the aspect ratio.
        /// </summary>
        public void ScaleToWidth(float width)
        {
            if (Width != 0)
            {
                Height *= width / Width;
            }
            Width = width;
        }
    }
}
