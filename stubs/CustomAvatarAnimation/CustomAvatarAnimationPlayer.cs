// Stand-in for the custom avatar animation sample's player (outside sample code, not served by any registry): plays a clip's keyframes into per-bone transforms as its clock runs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace CustomAvatarAnimation
{
    /// <summary>
    /// Plays a custom clip. Each bone holds the transform of its latest keyframe at or before the
    /// current position (identity before its first one). Keyframes must be in time order.
    /// </summary>
    public class CustomAvatarAnimationPlayer : IAvatarAnimation
    {
        private readonly TimeSpan length;
        private readonly IList<Keyframe> keyframes;
        private readonly Matrix[] transforms = new Matrix[AvatarRenderer.BoneCount];
        private readonly ReadOnlyCollection<Matrix> boneTransforms;
        private TimeSpan position;
        /// <summary>Index of the first keyframe not yet applied.</summary>
        private int nextKeyframe;

        public CustomAvatarAnimationPlayer(string name, TimeSpan length, IList<Keyframe> keyframes,
            IList<ExpressionKeyframe> expressionKeyframes)
        {
            this.length = length;
            this.keyframes = keyframes;
            boneTransforms = Array.AsReadOnly(transforms);
            Restart();
            ApplyKeyframes();
        }

        public ReadOnlyCollection<Matrix> BoneTransforms
        {
            get { return boneTransforms; }
        }

        public TimeSpan Length
        {
            get { return length; }
        }

        /// <summary>The play position; setting it poses the bones for that time.</summary>
        public TimeSpan CurrentPosition
        {
            get { return position; }
            set
            {
                if (value < position)
                {
                    Restart();
                }
                position = value;
                ApplyKeyframes();
            }
        }

        public void Update(TimeSpan elapsedAnimationTime, bool loop)
        {
            CurrentPosition = AvatarAnimation.AdvancePosition(position, elapsedAnimationTime, length, loop);
        }

        /// <summary>Back to the start: every bone at identity, no keyframe applied.</summary>
        private void Restart()
        {
            for (int i = 0; i < transforms.Length; i++)
            {
                transforms[i] = Matrix.Identity;
            }
            nextKeyframe = 0;
        }

        private void ApplyKeyframes()
        {
            while (nextKeyframe < keyframes.Count && keyframes[nextKeyframe].Time <= position)
            {
                Keyframe keyframe = keyframes[nextKeyframe];
                transforms[keyframe.Bone] = keyframe.Transform;
                nextKeyframe++;
            }
        }
    }
}
