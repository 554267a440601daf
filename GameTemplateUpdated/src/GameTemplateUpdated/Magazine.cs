/*
 * SunburnObject subclass whose only addition is an IsCollected flag, false until some code assigns
 * it.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public class Magazine : SunburnObject 
    {
        public bool IsCollected;    
    }
}
