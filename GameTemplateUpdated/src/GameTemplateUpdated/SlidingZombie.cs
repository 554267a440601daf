/*
 * SunburnObject subclass holding sliding-zombie state with no logic: five flags, three integer
 * indices and four vectors. All of them stay false, zero or Vector3.Zero until assigned.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public class SlidingZombie : SunburnObject
    {
        public bool IsAlive;
        public bool CanSlide;
        public bool IsSlidingDown;
        public bool IsZombieGenerated;
        public bool IsZombieDied;
        public int RevZombieNumber;
        public int vectorPositionIndex;
        public int layoutPosNumberIndex;
        public Vector3 speedDown;
        public Vector3 startPosition;
        public Vector3 endPosition;
        public Vector3 vectorOnGround;
    }
}
