// Stand-in for the custom avatar animation sample's data types (outside sample code, not served by any registry): a clip's name, length and keyframes, as loaded from content.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace CustomAvatarAnimation
{
    /// <summary>One bone's local transform from a point in the clip on.</summary>
    public class Keyframe
    {
        public Keyframe(int bone, TimeSpan time, Matrix transform)
        {
            Bone = bone;
            Time = time;
            Transform = transform;
        }

        /// <summary>Index of the bone, 0 to AvatarRenderer.BoneCount - 1.</summary>
        public int Bone { get; }

        public TimeSpan Time { get; }

        public Matrix Transform { get; }
    }

    /// <summary>The facial expression from a point in the clip on: one part number per face part.</summary>
    public class ExpressionKeyframe
    {
        public ExpressionKeyframe(TimeSpan time, int leftEye, int leftEyebrow, int mouth, int rightEye, int rightEyebrow)
        {
            Time = time;
            LeftEye = leftEye;
            LeftEyebrow = leftEyebrow;
            Mouth = mouth;
            RightEye = rightEye;
            RightEyebrow = rightEyebrow;
        }

        public TimeSpan Time { get; }

        public int LeftEye { get; }

        public int LeftEyebrow { get; }

        public int Mouth { get; }

        public int RightEye { get; }

        public int RightEyebrow { get; }
    }

    /// <summary>
    /// A custom avatar clip as loaded from an .xnb by <see cref="CustomAvatarAnimationDataReader"/>.
    /// Keyframes and ExpressionKeyframes are in time order.
    /// </summary>
    public class CustomAvatarAnimationData
    {
        public CustomAvatarAnimationData(string name, TimeSpan length, List<Keyframe> keyframes, List<ExpressionKeyframe> expressionKeyframes)
        {
            Name = name;
            Length = length;
            Keyframes = keyframes;
            ExpressionKeyframes = expressionKeyframes;
        }

        public string Name { get; }

        public TimeSpan Length { get; }

        public List<Keyframe> Keyframes { get; }

        public List<ExpressionKeyframe> ExpressionKeyframes { get; }
    }
}
