/*
 * Declares two SunburnObject subclasses: Layout adds only an IsAlive flag, and BloodPlane adds a
 * visibility flag plus a CheckTime instance.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Lights;
using Microsoft.Xna.Framework.Graphics;


namespace GameTemplateUpdated
{
    public class Layout : SunburnObject
    {
        public bool IsAlive;
    }

    public class BloodPlane : SunburnObject
    {
        /// <summary>
        /// The field initializer runs for each new BloodPlane, so every plane starts with its own
        /// CheckTime rather than a shared one.
        /// </summary>
        public CheckTime bpTC = new CheckTime();
        public bool isVisible;
    }
}
