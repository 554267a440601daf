// Stand-in for SunBurn's SceneInterface (outside library, not served by any registry): holds the scene's managers; a frame shows only the cleared screen.
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SynapseGaming.LightingSystem.Rendering
{
    /// <summary>A manager the scene interface holds and unloads.</summary>
    public interface IManager
    {
        /// <summary>Drops everything the manager holds.</summary>
        void Unload();
    }

    /// <summary>
    /// Entry point of the scene: owns the managers. The default managers are null until
    /// <see cref="CreateDefaultManagers"/> is called.
    /// </summary>
    public class SceneInterface
    {
        private readonly List<IManager> managers = new List<IManager>();
        private readonly GraphicsDeviceManager graphics;

        public SceneInterface(GraphicsDeviceManager graphics)
        {
            this.graphics = graphics;
        }

        public ObjectManager ObjectManager { get; private set; }

        public LightManager LightManager { get; private set; }

        public AvatarManager AvatarManager { get; private set; }

        public RenderManager RenderManager { get; private set; }

        public ResourceManager ResourceManager { get; private set; }

        /// <summary>Whether render statistics would be shown; nothing is shown here.</summary>
        public bool ShowStatistics { get; set; }

        /// <summary>Creates and adds the object, light, avatar, render and resource managers. The flag is accepted and ignored.</summary>
        public void CreateDefaultManagers(bool flag)
        {
            ObjectManager = new ObjectManager();
            LightManager = new LightManager();
            AvatarManager = new AvatarManager();
            RenderManager = new RenderManager();
            ResourceManager = new ResourceManager();
            AddManager(ObjectManager);
            AddManager(LightManager);
            AddManager(AvatarManager);
            AddManager(RenderManager);
            AddManager(ResourceManager);
        }

        public void AddManager(IManager manager)
        {
            managers.Add(manager);
        }

        /// <summary>Advances the scene; nothing moves on its own here.</summary>
        public void Update(GameTime gameTime)
        {
        }

        /// <summary>Starts a frame: the screen is cleared, since no scene is drawn on it.</summary>
        public void BeginFrameRendering(SceneState sceneState)
        {
            graphics.GraphicsDevice.Clear(Color.Black);
        }

        public void EndFrameRendering()
        {
        }

        /// <summary>Unloads every manager; the managers stay in place, empty.</summary>
        public void Unload()
        {
            foreach (IManager manager in managers)
            {
                manager.Unload();
            }
        }
    }
}
