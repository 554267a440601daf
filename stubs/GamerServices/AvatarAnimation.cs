// Stand-in for XNA's built-in avatar animations (Xbox-only GamerServices, missing from MonoGame): the clock runs, the pose stays the bind pose.
using System;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>An avatar animation: one local transform per bone, and a play position.</summary>
    public interface IAvatarAnimation
    {
        /// <summary>Local transform of each of the <see cref="AvatarRenderer.BoneCount"/> bones at the current position.</summary>
        ReadOnlyCollection<Matrix> BoneTransforms { get; }

        TimeSpan CurrentPosition { get; set; }

        TimeSpan Length { get; }

        /// <summary>Advances the position by elapsed; past the end it wraps when loop is set, else stops at Length.</summary>
        void Update(TimeSpan elapsedAnimationTime, bool loop);
    }

    /// <summary>Built-in animations the game picks by casting slot numbers 0 to 3.</summary>
    public enum AvatarAnimationPreset
    {
        Stand0,
        Stand1,
        Stand2,
        Stand3,
    }

    /// <summary>
    /// A built-in preset. There is no preset motion data here: each preset is a clip of
    /// <see cref="PresetLength"/> holding every bone at identity, whose clock advances and wraps.
    /// </summary>
    public class AvatarAnimation : IAvatarAnimation
    {
        /// <summary>Length of every preset clip in this stand-in.</summary>
        public static readonly TimeSpan PresetLength = TimeSpan.FromSeconds(2);

        private readonly ReadOnlyCollection<Matrix> boneTransforms;

        public AvatarAnimation(AvatarAnimationPreset animationPreset)
        {
            Matrix[] transforms = new Matrix[AvatarRenderer.BoneCount];
            for (int i = 0; i < transforms.Length; i++)
            {
                transforms[i] = Matrix.Identity;
            }
            boneTransforms = Array.AsReadOnly(transforms);
        }

        public ReadOnlyCollection<Matrix> BoneTransforms
        {
            get { return boneTransforms; }
        }

        public TimeSpan CurrentPosition { get; set; }

        public TimeSpan Length
        {
            get { return PresetLength; }
        }

        public void Update(TimeSpan elapsedAnimationTime, bool loop)
        {
            CurrentPosition = AdvancePosition(CurrentPosition, elapsedAnimationTime, Length, loop);
        }

        /// <summary>Position after elapsed: wraps modulo length when looping, else clamps to length.</summary>
        internal static TimeSpan AdvancePosition(TimeSpan position, TimeSpan elapsed, TimeSpan length, bool loop)
        {
            TimeSpan next = position + elapsed;
            if (next < length)
            {
                return next;
            }
            if (loop && length > TimeSpan.Zero)
            {
                return TimeSpan.FromTicks(next.Ticks % length.Ticks);
            }
            return length;
        }
    }
}
