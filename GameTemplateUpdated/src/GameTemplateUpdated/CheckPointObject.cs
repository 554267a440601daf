/*
 * SunburnObject subclass adding two independent public flags, IsAlive and IsReached, both false
 * until something assigns them.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public class CheckPointObject : SunburnObject
    {
        public bool IsAlive;
        public bool IsReached;
    }
}
