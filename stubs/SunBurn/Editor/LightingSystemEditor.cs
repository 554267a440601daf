// Stand-in for SunBurn's in-game editor (outside library, not served by any registry): the game only declares a field of this type.
namespace SynapseGaming.LightingSystem.Editor
{
    /// <summary>The in-game scene editor. Unused by the game beyond a field declaration.</summary>
    public class LightingSystemEditor
    {
    }
}
