// Stand-in for SunBurn's per-frame state, frame buffers and HDR post-processor (outside library, not served by any registry): nothing is rendered.
using System;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;

namespace SynapseGaming.LightingSystem.Rendering
{
    /// <summary>Per-frame camera and environment state; holds nothing here since nothing is drawn.</summary>
    public class SceneState
    {
        /// <summary>Starts a frame. The last flag is accepted and ignored.</summary>
        public void BeginFrameRendering(Matrix view, Matrix projection, GameTime gameTime, SceneEnvironment environment, FrameBuffers frameBuffers, bool flag)
        {
        }

        public void EndFrameRendering()
        {
        }
    }

    /// <summary>The renderer's off-screen buffers; none are made here. Owned by the resource manager once assigned.</summary>
    public class FrameBuffers : IDisposable
    {
        public FrameBuffers(GraphicsDeviceManager graphics, DetailPreference detail, DetailPreference secondDetail)
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>High dynamic range post-processing. The game only declares a field of this type.</summary>
    public class HighDynamicRangePostProcessor
    {
    }
}
