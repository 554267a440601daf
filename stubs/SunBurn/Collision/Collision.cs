// Stand-in for SunBurn's collision types (outside library, not served by any registry): a manager the scene holds; it detects nothing.
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Rendering;

namespace SynapseGaming.LightingSystem.Collision
{
    /// <summary>Collision detection for the scene, added with <see cref="SceneInterface.AddManager"/>. Finds no collisions here.</summary>
    public class CollisionManager : IManager
    {
        public CollisionManager(GraphicsDeviceManager graphics, SceneInterface sceneInterface)
        {
        }

        public void Unload()
        {
        }
    }

    /// <summary>An object that moves and can collide.</summary>
    public interface IMovableObject
    {
    }

    /// <summary>Where two objects touched.</summary>
    public struct CollisionPoint
    {
    }
}
