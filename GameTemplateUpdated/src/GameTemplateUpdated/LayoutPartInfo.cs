using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// One corridor of a layout: its number and its box.
    /// </summary>
    public struct LayoutPartInfo
    {
        public int Index;
        public BoundingBox LOBBox;
    }

    /// <summary>
    /// A light post: where it stands and its box.
    /// </summary>
    public struct SecurityPostInfo
    {
        public Vector3 SPosition;
        public BoundingBox SBBox;
    }
}
