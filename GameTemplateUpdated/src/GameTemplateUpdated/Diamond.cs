/*
 * SunburnObject subclass with one IsCollected flag, which is false by default because nothing here
 * assigns it.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public class Diamond : SunburnObject 
    {
        public bool IsCollected;
    }
}
