// Stand-in for SunBurn's scene managers (outside library, not served by any registry): they keep lists of what is submitted; nothing is drawn.
using System;
using System.Collections.Generic;
using SynapseGaming.LightingSystem.Lights;

namespace SynapseGaming.LightingSystem.Rendering
{
    /// <summary>Keeps the scene objects submitted to the scene.</summary>
    public class ObjectManager : IManager
    {
        private readonly List<SceneObject> objects = new List<SceneObject>();

        public IReadOnlyList<SceneObject> Objects
        {
            get { return objects; }
        }

        public void Submit(SceneObject sceneObject)
        {
            objects.Add(sceneObject);
        }

        public void Unload()
        {
            objects.Clear();
        }
    }

    /// <summary>Keeps the lights submitted, and the light rigs whose lights were submitted with them.</summary>
    public class LightManager : IManager
    {
        private readonly List<BaseLight> lights = new List<BaseLight>();
        private readonly List<Scene> scenes = new List<Scene>();

        public IReadOnlyList<BaseLight> Lights
        {
            get { return lights; }
        }

        /// <summary>Light rigs submitted, in order.</summary>
        public IReadOnlyList<Scene> Scenes
        {
            get { return scenes; }
        }

        public void Submit(BaseLight light)
        {
            lights.Add(light);
        }

        /// <summary>Keeps the rig and submits each of its lights.</summary>
        public void Submit(Scene scene)
        {
            scenes.Add(scene);
            lights.AddRange(scene.Lights);
        }

        public void Unload()
        {
            lights.Clear();
            scenes.Clear();
        }
    }

    /// <summary>Keeps the avatars submitted to the scene.</summary>
    public class AvatarManager : IManager
    {
        private readonly List<Avatar> avatars = new List<Avatar>();

        public IReadOnlyList<Avatar> Avatars
        {
            get { return avatars; }
        }

        public void Submit(Avatar avatar)
        {
            avatars.Add(avatar);
        }

        public void Remove(Avatar avatar)
        {
            avatars.Remove(avatar);
        }

        public void Unload()
        {
            avatars.Clear();
        }
    }

    /// <summary>Renders the scene; draws nothing here.</summary>
    public class RenderManager : IManager
    {
        public void Render()
        {
        }

        public void Unload()
        {
        }
    }

    /// <summary>Owns resources handed to it and disposes them when unloaded.</summary>
    public class ResourceManager : IManager
    {
        private readonly List<IDisposable> owned = new List<IDisposable>();

        public IReadOnlyList<IDisposable> OwnedResources
        {
            get { return owned; }
        }

        public void AssignOwnership(IDisposable resource)
        {
            owned.Add(resource);
        }

        /// <summary>Disposes every owned resource and forgets them.</summary>
        public void Unload()
        {
            foreach (IDisposable resource in owned)
            {
                resource.Dispose();
            }
            owned.Clear();
        }
    }
}
