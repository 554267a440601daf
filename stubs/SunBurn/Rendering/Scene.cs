// Stand-in for SunBurn's content types Scene and SceneEnvironment with their content readers (outside library, not served by any registry).
//
// Placeholder .xnb layout (standard XNB container: "XNB", platform byte, version 5, flags 0 (uncompressed),
// Int32 file size, 7-bit-encoded reader count 1, reader name, Int32 reader version 0, 7-bit shared resource
// count 0, 7-bit type id 1, then the payload below; all numbers little-endian):
//
// Scene (a light rig), reader name "SynapseGaming.LightingSystem.Rendering.SceneReader, Stubs":
//   Int32 N = number of lights, then N ambient lights, each: Single R, Single G, Single B (DiffuseColor),
//   Single Intensity. A placeholder rig with no lights is just Int32 0.
//
// SceneEnvironment, reader name "SynapseGaming.LightingSystem.Rendering.SceneEnvironmentReader, Stubs":
//   empty payload (the game reads nothing from it).
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using SynapseGaming.LightingSystem.Lights;

namespace SynapseGaming.LightingSystem.Rendering
{
    /// <summary>A light rig loaded from content. Submitting it to the light manager submits its lights.</summary>
    public class Scene
    {
        /// <summary>The rig's lights, in file order.</summary>
        public List<BaseLight> Lights { get; } = new List<BaseLight>();
    }

    /// <summary>Scene-wide rendering settings loaded from content; it carries no values here.</summary>
    public class SceneEnvironment
    {
    }

    /// <summary>Reads a <see cref="Scene"/>: Int32 light count, then per light DiffuseColor (3 Single) and Intensity (Single).</summary>
    public class SceneReader : ContentTypeReader<Scene>
    {
        protected override Scene Read(ContentReader input, Scene existingInstance)
        {
            Scene scene = new Scene();
            int count = input.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                AmbientLight light = new AmbientLight();
                light.DiffuseColor = input.ReadVector3();
                light.Intensity = input.ReadSingle();
                scene.Lights.Add(light);
            }
            return scene;
        }
    }

    /// <summary>Reads a <see cref="SceneEnvironment"/>: no payload.</summary>
    public class SceneEnvironmentReader : ContentTypeReader<SceneEnvironment>
    {
        protected override SceneEnvironment Read(ContentReader input, SceneEnvironment existingInstance)
        {
            return new SceneEnvironment();
        }
    }
}
