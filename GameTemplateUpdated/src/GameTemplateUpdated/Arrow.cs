/*
 * Adds nothing to SunburnObject; an Arrow uses its inherited fields and UpdateWorld unchanged.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public class Arrow : SunburnObject 
    {
    }
}
