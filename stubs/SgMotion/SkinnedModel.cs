// Stand-in for SgMotion's SkinnedModel and its content reader (outside library, not served by any registry): holds the mesh, skeleton and clips it was loaded with; draws nothing.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SgMotion
{
    /// <summary>A mesh with a skeleton and named animation clips.</summary>
    public class SkinnedModel
    {
        public SkinnedModel(Model model, int[] boneParents, Matrix[] bindPose, Matrix[] inverseBindPose,
            Dictionary<string, AnimationClip> animationClips)
        {
            Model = model;
            BoneParents = boneParents;
            BindPose = bindPose;
            InverseBindPose = inverseBindPose;
            AnimationClips = animationClips;
        }

        /// <summary>The mesh (a plain MonoGame model).</summary>
        public Model Model { get; }

        /// <summary>Number of skeleton bones; every bone transform array has this length.</summary>
        public int BoneCount => BindPose.Length;

        /// <summary>Parent index of each bone, -1 for a root; a parent always comes before its children.</summary>
        public int[] BoneParents { get; }

        /// <summary>Each bone's transform relative to its parent in the bind pose.</summary>
        public Matrix[] BindPose { get; }

        /// <summary>Each bone's inverse absolute bind-pose transform (model space to bone space).</summary>
        public Matrix[] InverseBindPose { get; }

        /// <summary>The clips by name.</summary>
        public Dictionary<string, AnimationClip> AnimationClips { get; }
    }

    /// <summary>
    /// Reads a <see cref="SkinnedModel"/>; xnb reader name "SgMotion.SkinnedModelReader, Stubs".
    /// Layout (ContentReader primitives, little endian): Model via ReadObject&lt;Model&gt;;
    /// int32 bone count B; B times (int32 parent, Matrix bind pose, Matrix inverse bind pose);
    /// int32 clip count; per clip: string name, int64 duration ticks, int32 keyframe count K,
    /// K times (int32 bone, int64 time ticks, Matrix transform relative to the parent bone).
    /// </summary>
    public class SkinnedModelReader : ContentTypeReader<SkinnedModel>
    {
        protected override SkinnedModel Read(ContentReader input, SkinnedModel existingInstance)
        {
            Model model = input.ReadObject<Model>();

            int boneCount = input.ReadInt32();
            int[] parents = new int[boneCount];
            Matrix[] bindPose = new Matrix[boneCount];
            Matrix[] inverseBindPose = new Matrix[boneCount];
            for (int i = 0; i < boneCount; i++)
            {
                parents[i] = input.ReadInt32();
                bindPose[i] = input.ReadMatrix();
                inverseBindPose[i] = input.ReadMatrix();
            }

            int clipCount = input.ReadInt32();
            var clips = new Dictionary<string, AnimationClip>(clipCount);
            for (int c = 0; c < clipCount; c++)
            {
                string name = input.ReadString();
                long durationTicks = input.ReadInt64();
                int keyframeCount = input.ReadInt32();
                var keyframes = new Keyframe[keyframeCount];
                for (int k = 0; k < keyframeCount; k++)
                {
                    int bone = input.ReadInt32();
                    long timeTicks = input.ReadInt64();
                    keyframes[k] = new Keyframe(bone, new System.TimeSpan(timeTicks), input.ReadMatrix());
                }
                clips[name] = new AnimationClip(name, new System.TimeSpan(durationTicks), keyframes);
            }

            return new SkinnedModel(model, parents, bindPose, inverseBindPose, clips);
        }
    }
}
