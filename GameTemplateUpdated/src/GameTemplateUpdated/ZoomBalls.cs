/*
 * SunburnObject subclass adding a single CanStartMove flag; it has no movement code of its own.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public class ZoomBalls : SunburnObject 
    {
        public bool CanStartMove;
    }
}
