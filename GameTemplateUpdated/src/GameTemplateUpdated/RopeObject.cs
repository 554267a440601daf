/*
 * SunburnObject subclass that adds only an IsAlive flag, which starts false.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public class RopeObject : SunburnObject
    {
        public bool IsAlive;
    }
}
