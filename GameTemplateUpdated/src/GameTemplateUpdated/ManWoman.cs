using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A civilian (or audience member) the zombies attack: health, icons for its health display,
    /// and the side it swings to.
    /// </summary>
    public class ManWoman : SunburnObject
    {
        public float Health = 100f;
        public Texture2D texture;
        public Texture2D attackTexture;
        public Rectangle texRect;
        public bool isSwingLeft;
    }
}
