/*
 * Plain data holder pairing a texture with a Rectangle and an on/off flag; it has no methods and
 * is not a SunburnObject.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GameTemplateUpdated
{
    public class BloodPatch
    {
        public Rectangle bloodPatchRectangle;
        public bool isBloodPatchOn;
        public Texture2D bloodPatchTex;
    }
}
