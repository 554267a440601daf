// Stand-in for SgMotion's animation clip and keyframe types (outside library, not served by any registry): plain data read from content.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SgMotion
{
    /// <summary>One bone's transform (relative to its parent) at one time of a clip.</summary>
    public class Keyframe
    {
        public Keyframe(int bone, TimeSpan time, Matrix transform)
        {
            Bone = bone;
            Time = time;
            Transform = transform;
        }

        public int Bone { get; }
        public TimeSpan Time { get; }
        public Matrix Transform { get; }
    }

    /// <summary>A named animation: keyframes for some bones over a duration.</summary>
    public class AnimationClip
    {
        private readonly Dictionary<int, Keyframe[]> channels = new Dictionary<int, Keyframe[]>();

        public AnimationClip(string name, TimeSpan duration, IList<Keyframe> keyframes)
        {
            Name = name;
            Duration = duration;
            Keyframes = keyframes;
            var byBone = new Dictionary<int, List<Keyframe>>();
            foreach (Keyframe keyframe in keyframes)
            {
                if (!byBone.TryGetValue(keyframe.Bone, out List<Keyframe> list))
                {
                    byBone[keyframe.Bone] = list = new List<Keyframe>();
                }
                list.Add(keyframe);
            }
            foreach (var pair in byBone)
            {
                pair.Value.Sort((a, b) => a.Time.CompareTo(b.Time));
                channels[pair.Key] = pair.Value.ToArray();
            }
        }

        public string Name { get; }
        public TimeSpan Duration { get; }
        public IList<Keyframe> Keyframes { get; }

        /// <summary>
        /// The bone's transform at the given time, interpolated between its keyframes;
        /// false when the clip has no keyframe for the bone.
        /// </summary>
        public bool TrySample(int bone, TimeSpan time, out Matrix transform)
        {
            if (!channels.TryGetValue(bone, out Keyframe[] frames))
            {
                transform = Matrix.Identity;
                return false;
            }
            int next = 0;
            while (next < frames.Length && frames[next].Time <= time)
            {
                next++;
            }
            if (next == 0 || next == frames.Length)
            {
                transform = frames[next == 0 ? 0 : frames.Length - 1].Transform;
                return true;
            }
            Keyframe a = frames[next - 1];
            Keyframe b = frames[next];
            float amount = (float)((time - a.Time).Ticks / (double)(b.Time - a.Time).Ticks);
            transform = Blend(a.Transform, b.Transform, amount);
            return true;
        }

        /// <summary>Interpolates scale, rotation and translation of two bone transforms.</summary>
        internal static Matrix Blend(Matrix from, Matrix to, float amount)
        {
            from.Decompose(out Vector3 scaleA, out Quaternion rotationA, out Vector3 translationA);
            to.Decompose(out Vector3 scaleB, out Quaternion rotationB, out Vector3 translationB);
            return Matrix.CreateScale(Vector3.Lerp(scaleA, scaleB, amount))
                * Matrix.CreateFromQuaternion(Quaternion.Slerp(rotationA, rotationB, amount))
                * Matrix.CreateTranslation(Vector3.Lerp(translationA, translationB, amount));
        }
    }
}
