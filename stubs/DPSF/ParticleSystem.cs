// Stand-in for DPSF's particle system base classes (outside library, not served by any registry): the particles really move; drawing is plain textured quads.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DPSF
{
    /// <summary>
    /// Holds the particles, the emitter and the events. Each Update runs the system's timed events,
    /// ages every particle (removing those whose lifetime is over), runs the every-time events on the
    /// rest, then adds the particles the emitter asks for through ParticleInitializationFunction.
    /// </summary>
    public class ParticleSystemBase<TParticle> where TParticle : DPSFParticle, new()
    {
        private readonly List<TParticle> _activeParticles = new List<TParticle>();
        private readonly Stack<TParticle> _freeParticles = new Stack<TParticle>();

        public ParticleSystemBase(Game game)
        {
            Game = game;
        }

        protected Game Game { get; }
        protected GraphicsDevice GraphicsDevice { get; private set; }
        protected ContentManager ContentManager { get; private set; }

        public Emitter Emitter { get; } = new Emitter();
        public ParticleEvents<TParticle> ParticleEvents { get; } = new ParticleEvents<TParticle>();
        public ParticleSystemEvents ParticleSystemEvents { get; } = new ParticleSystemEvents();

        /// <summary>Sets up each new particle (after Reset). Without one, a new particle keeps its reset values.</summary>
        public Action<TParticle> ParticleInitializationFunction { get; set; }

        /// <summary>The system's random number generator.</summary>
        protected RandomNumbers RandomNumber { get; } = new RandomNumbers();

        /// <summary>Where the camera is; used by the events that turn particles toward it.</summary>
        public Vector3 CameraPosition { get; set; }

        /// <summary>Emission stops adding particles while this many are alive.</summary>
        public int MaxNumberOfParticlesAllowed { get; set; } = 1000;

        public int NumberOfActiveParticles
        {
            get { return _activeParticles.Count; }
        }

        /// <summary>The living particles, oldest first.</summary>
        public IReadOnlyList<TParticle> ActiveParticles
        {
            get { return _activeParticles; }
        }

        /// <summary>Keeps the device and content manager the system draws and loads textures with.</summary>
        public virtual void AutoInitialize(GraphicsDevice graphicsDevice, ContentManager contentManager, SpriteBatch spriteBatch)
        {
            GraphicsDevice = graphicsDevice;
            ContentManager = contentManager;
        }

        public void Update(float elapsedTimeInSeconds)
        {
            ParticleSystemEvents.Update(elapsedTimeInSeconds);

            int kept = 0;
            for (int i = 0; i < _activeParticles.Count; i++)
            {
                TParticle particle = _activeParticles[i];
                particle.ElapsedTime += elapsedTimeInSeconds;
                if (!particle.IsActive)
                {
                    _freeParticles.Push(particle);
                    continue;
                }
                ParticleEvents.Run(particle, elapsedTimeInSeconds);
                _activeParticles[kept++] = particle;
            }
            _activeParticles.RemoveRange(kept, _activeParticles.Count - kept);

            int toEmit = Emitter.TakeParticlesToEmit(elapsedTimeInSeconds);
            for (int i = 0; i < toEmit && _activeParticles.Count < MaxNumberOfParticlesAllowed; i++)
            {
                TParticle particle = _freeParticles.Count > 0 ? _freeParticles.Pop() : new TParticle();
                particle.Reset();
                ParticleInitializationFunction?.Invoke(particle);
                _activeParticles.Add(particle);
            }
        }
    }

    /// <summary>Render states the system draws with.</summary>
    public class RenderProperties
    {
        public RasterizerState RasterizerState { get; set; } = new RasterizerState { CullMode = CullMode.CullCounterClockwiseFace };
    }

    /// <summary>
    /// A particle system of textured quads, each with its own texture coordinates, plus the usual
    /// update functions to register as particle events.
    /// </summary>
    public class DefaultTexturedQuadTextureCoordinatesParticleSystem : ParticleSystemBase<DefaultTextureQuadTextureCoordinatesParticle>
    {
        private Matrix _world = Matrix.Identity;
        private Matrix _view = Matrix.Identity;
        private Matrix _projection = Matrix.Identity;
        private BasicEffect _effect;
        private VertexPositionColorTexture[] _vertices = new VertexPositionColorTexture[0];

        public DefaultTexturedQuadTextureCoordinatesParticleSystem(Game game)
            : base(game)
        {
        }

        public RenderProperties RenderProperties { get; private set; }

        /// <summary>The texture loaded by SetTexture.</summary>
        protected Texture2D Texture { get; private set; }

        /// <summary>Creates the default render properties; override to change them.</summary>
        protected virtual void InitializeRenderProperties()
        {
            RenderProperties = new RenderProperties();
        }

        public override void AutoInitialize(GraphicsDevice graphicsDevice, ContentManager contentManager, SpriteBatch spriteBatch)
        {
            base.AutoInitialize(graphicsDevice, contentManager, spriteBatch);
            InitializeRenderProperties();
        }

        /// <summary>Loads the texture through the content manager given to AutoInitialize.</summary>
        public void SetTexture(string textureAssetName)
        {
            Texture = ContentManager.Load<Texture2D>(textureAssetName);
        }

        public void SetWorldViewProjectionMatrices(Matrix world, Matrix view, Matrix projection)
        {
            _world = world;
            _view = view;
            _projection = projection;
        }

        /// <summary>Draws each living particle as a quad tinted by its colour; does nothing without a device.</summary>
        public void Draw()
        {
            int count = NumberOfActiveParticles;
            if (GraphicsDevice == null || count == 0)
            {
                return;
            }
            if (_effect == null)
            {
                _effect = new BasicEffect(GraphicsDevice) { VertexColorEnabled = true };
            }
            if (_vertices.Length < count * 6)
            {
                _vertices = new VertexPositionColorTexture[count * 6];
            }
            for (int i = 0; i < count; i++)
            {
                var p = ActiveParticles[i];
                Vector3 right = Vector3.Transform(Vector3.Right, p.Orientation) * (p.Width / 2);
                Vector3 up = Vector3.Transform(Vector3.Up, p.Orientation) * (p.Height / 2);
                Vector2 lt = p.NormalizedTextureCoordinateLeftTop;
                Vector2 rb = p.NormalizedTextureCoordinateRightBottom;
                var topLeft = new VertexPositionColorTexture(p.Position - right + up, p.Color, lt);
                var topRight = new VertexPositionColorTexture(p.Position + right + up, p.Color, new Vector2(rb.X, lt.Y));
                var bottomRight = new VertexPositionColorTexture(p.Position + right - up, p.Color, rb);
                var bottomLeft = new VertexPositionColorTexture(p.Position - right - up, p.Color, new Vector2(lt.X, rb.Y));
                int v = i * 6;
                _vertices[v] = topLeft;
                _vertices[v + 1] = topRight;
                _vertices[v + 2] = bottomRight;
                _vertices[v + 3] = topLeft;
                _vertices[v + 4] = bottomRight;
                _vertices[v + 5] = bottomLeft;
            }

            _effect.World = _world;
            _effect.View = _view;
            _effect.Projection = _projection;
            _effect.TextureEnabled = Texture != null;
            _effect.Texture = Texture;

            BlendState blend = GraphicsDevice.BlendState;
            DepthStencilState depth = GraphicsDevice.DepthStencilState;
            RasterizerState rasterizer = GraphicsDevice.RasterizerState;
            GraphicsDevice.BlendState = BlendState.NonPremultiplied;
            GraphicsDevice.DepthStencilState = DepthStencilState.DepthRead;
            GraphicsDevice.RasterizerState = RenderProperties.RasterizerState;
            foreach (EffectPass pass in _effect.CurrentTechnique.Passes)
            {
                pass.Apply();
                GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, _vertices, 0, count * 2);
            }
            GraphicsDevice.BlendState = blend;
            GraphicsDevice.DepthStencilState = depth;
            GraphicsDevice.RasterizerState = rasterizer;
        }

        /// <summary>Adds ExternalForce (per second) to the velocity.</summary>
        protected void UpdateParticleVelocityUsingExternalForce(DefaultTextureQuadTextureCoordinatesParticle particle, float elapsedTimeInSeconds)
        {
            particle.Velocity += particle.ExternalForce * elapsedTimeInSeconds;
        }

        /// <summary>Adds Acceleration to the velocity, then moves the particle by its velocity.</summary>
        protected void UpdateParticlePositionAndVelocityUsingAcceleration(DefaultTextureQuadTextureCoordinatesParticle particle, float elapsedTimeInSeconds)
        {
            particle.Velocity += particle.Acceleration * elapsedTimeInSeconds;
            particle.Position += particle.Velocity * elapsedTimeInSeconds;
        }

        /// <summary>Adds RotationalAcceleration to RotationalVelocity, then turns the particle about its own axes (radians per second).</summary>
        protected void UpdateParticleRotationAndRotationalVelocityUsingRotationalAcceleration(DefaultTextureQuadTextureCoordinatesParticle particle, float elapsedTimeInSeconds)
        {
            particle.RotationalVelocity += particle.RotationalAcceleration * elapsedTimeInSeconds;
            Vector3 turn = particle.RotationalVelocity * elapsedTimeInSeconds;
            Quaternion delta = Quaternion.CreateFromYawPitchRoll(turn.Y, turn.X, turn.Z);
            particle.Orientation = Quaternion.Normalize(Quaternion.Concatenate(delta, particle.Orientation));
        }

        /// <summary>Alpha rises over the first tenth of the lifetime and falls over the last tenth.</summary>
        protected void UpdateParticleTransparencyWithQuickFadeInAndQuickFadeOut(DefaultTextureQuadTextureCoordinatesParticle particle, float elapsedTimeInSeconds)
        {
            float t = particle.NormalizedElapsedTime;
            float alpha = MathHelper.Clamp(Math.Min(t, 1f - t) / 0.1f, 0f, 1f);
            particle.Color.A = (byte)(alpha * 255);
        }

        /// <summary>Colour goes from StartColor to EndColor over the lifetime.</summary>
        protected void UpdateParticleColorUsingLerp(DefaultTextureQuadTextureCoordinatesParticle particle, float elapsedTimeInSeconds)
        {
            particle.Color = Color.Lerp(particle.StartColor, particle.EndColor, particle.NormalizedElapsedTime);
        }

        /// <summary>Turns the quad's front toward CameraPosition, keeping its spin about that axis.</summary>
        protected void UpdateParticleToFaceTheCamera(DefaultTextureQuadTextureCoordinatesParticle particle, float elapsedTimeInSeconds)
        {
            Vector3 normal = CameraPosition - particle.Position;
            if (normal.LengthSquared() < 1e-8f)
            {
                return;
            }
            normal.Normalize();
            Vector3 right = Vector3.Cross(Vector3.Transform(Vector3.Up, particle.Orientation), normal);
            if (right.LengthSquared() < 1e-8f)
            {
                right = Vector3.Cross(Math.Abs(normal.Y) < 0.99f ? Vector3.Up : Vector3.Forward, normal);
            }
            right.Normalize();
            Matrix basis = Matrix.Identity;
            basis.Right = right;
            basis.Up = Vector3.Cross(normal, right);
            basis.Backward = normal;
            particle.Orientation = Quaternion.CreateFromRotationMatrix(basis);
        }
    }
}
