/*
 * Plain record, not a SunburnObject, pairing a position with an integer layout part number and an
 * IsTaken flag.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public class ZombiePosition
    {
        public bool IsTaken;
        public int layoutPartNumber;
        public Vector3 zPosition;
    }
}
