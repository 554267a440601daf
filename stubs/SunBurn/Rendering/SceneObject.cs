// Stand-in for SunBurn's SceneObject and Avatar (outside library, not served by any registry): they keep what the game sets; draw nothing.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;

namespace SynapseGaming.LightingSystem.Rendering
{
    /// <summary>A model placed in the scene. Starts at the identity world, <see cref="ObjectVisibility.Rendered"/>.</summary>
    public class SceneObject
    {
        public SceneObject(Model model)
        {
        }

        public Matrix World { get; set; } = Matrix.Identity;

        public ObjectVisibility Visibility { get; set; } = ObjectVisibility.Rendered;

        public UpdateType UpdateType { get; set; }
    }

    /// <summary>The player's avatar in the scene, drawn by its <see cref="Renderer"/> (which draws nothing here).</summary>
    public class Avatar
    {
        public Avatar(AvatarRenderer renderer, AvatarDescription description)
        {
            Renderer = renderer;
        }

        /// <summary>The renderer given at construction.</summary>
        public AvatarRenderer Renderer { get; }

        public Matrix World { get; set; } = Matrix.Identity;

        public ObjectVisibility Visibility { get; set; } = ObjectVisibility.Rendered;

        /// <summary>The animation last applied, or null.</summary>
        public IAvatarAnimation Animation { get; private set; }

        /// <summary>Poses the avatar with the animation's current bone transforms.</summary>
        public void ApplyAnimation(IAvatarAnimation animation)
        {
            Animation = animation;
        }
    }
}
