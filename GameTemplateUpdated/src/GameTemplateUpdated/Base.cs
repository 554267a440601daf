/*
 * An empty SunburnObject subclass that relies on the inherited body, scene object and UpdateWorld.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;

namespace GameTemplateUpdated
{
    public class Base : SunburnObject 
    {        
    }
}
