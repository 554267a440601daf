// Stand-in for SunBurn's core enums (outside library, not served by any registry): only the values the game names.
using System;

namespace SynapseGaming.LightingSystem.Core
{
    /// <summary>How a scene object shows. Flags: the game combines values with |.</summary>
    [Flags]
    public enum ObjectVisibility
    {
        /// <summary>Not shown.</summary>
        None = 0,

        /// <summary>Not shown; same value as <see cref="None"/>.</summary>
        Off = None,

        Rendered = 1,

        /// <summary>Same value as <see cref="Rendered"/>.</summary>
        Visible = Rendered,

        RenderedAndCastShadows = Rendered | 2,

        /// <summary>Same value as <see cref="RenderedAndCastShadows"/> (the game spells it both ways).</summary>
        RenderedAndCastsShadows = RenderedAndCastShadows,

        RenderedAndCastShadowsAndLit = RenderedAndCastShadows | 4,

        RenderedInReflection = 8,

        RenderedInRefraction = 16,

        /// <summary>Every flag.</summary>
        All = RenderedAndCastShadowsAndLit | RenderedInReflection | RenderedInRefraction,
    }

    /// <summary>How the scene follows changes to an object or light.</summary>
    public enum UpdateType
    {
        Automatic,
    }

    /// <summary>Quality asked of a renderer resource.</summary>
    public enum DetailPreference
    {
        Medium,
        High,
    }
}
