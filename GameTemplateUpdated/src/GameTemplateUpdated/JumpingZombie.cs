/*
 * SunburnObject subclass that only stores jump state: a CanJump flag, a speedDown vector, and
 * start and end positions, with no behaviour.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public class JumpingZombie : SunburnObject
    {
        public bool CanJump;
        public Vector3 speedDown;
        public Vector3 startPosition;
        public Vector3 endPosition;
    }
}
