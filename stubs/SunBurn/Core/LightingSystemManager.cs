// Stand-in for SunBurn's LightingSystemManager and LightingSystemPreferences (outside library, not served by any registry): nothing to set up, draws nothing.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace SynapseGaming.LightingSystem.Core
{
    /// <summary>The renderer's global set-up. Holds nothing in this stand-in.</summary>
    public class LightingSystemManager
    {
        public LightingSystemManager(GameServiceContainer services, ContentManager content)
        {
        }

        /// <summary>Releases the renderer's own resources; there are none here, and the game's content is left alone.</summary>
        public void Unload()
        {
        }
    }

    /// <summary>User quality preferences. The game only declares a field of this type.</summary>
    public class LightingSystemPreferences
    {
    }
}
