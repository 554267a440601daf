// Stand-in for SgMotion's animation controller (outside library, not served by any registry): advances clip time and computes bone transforms; draws nothing.
using System;
using Microsoft.Xna.Framework;

namespace SgMotion
{
    /// <summary>Plays one clip at a time on a skinned model's skeleton.</summary>
    public class AnimationController
    {
        private readonly SkinnedModel model;
        private readonly Matrix[] localPose;
        private readonly Matrix[] absolutePose;
        private Matrix[] fadeFrom;
        private TimeSpan fadeDuration;
        private TimeSpan fadeElapsed;

        public AnimationController(SkinnedModel model)
        {
            this.model = model;
            localPose = (Matrix[])model.BindPose.Clone();
            absolutePose = new Matrix[model.BoneCount];
            SkinnedBoneTransforms = new Matrix[model.BoneCount];
            ComputeTransforms(Matrix.Identity);
        }

        /// <summary>The clip playing (or last played); null before the first start.</summary>
        public AnimationClip AnimationClip { get; private set; }

        /// <summary>Time into the current clip.</summary>
        public TimeSpan ElapsedTime { get; private set; }

        /// <summary>Playback speed factor; 1 is normal speed.</summary>
        public float Speed { get; set; } = 1f;

        /// <summary>When true the clip restarts at its end; otherwise it holds its last pose and stops.</summary>
        public bool LoopEnabled { get; set; } = true;

        /// <summary>True while a clip runs; false before the first start and after a non-looping clip ends.</summary>
        public bool IsPlaying { get; private set; }

        /// <summary>Per bone: inverse bind pose times animated absolute transform (the skinning matrices).</summary>
        public Matrix[] SkinnedBoneTransforms { get; }

        /// <summary>Starts a clip from its beginning at once.</summary>
        public void StartClip(AnimationClip clip)
        {
            CrossFade(clip, TimeSpan.Zero);
        }

        /// <summary>Starts a clip from its beginning, blending from the current pose over fadeTime.</summary>
        public void CrossFade(AnimationClip clip, TimeSpan fadeTime)
        {
            AnimationClip = clip;
            ElapsedTime = TimeSpan.Zero;
            IsPlaying = true;
            fadeDuration = fadeTime;
            fadeElapsed = TimeSpan.Zero;
            fadeFrom = fadeTime > TimeSpan.Zero ? (Matrix[])localPose.Clone() : null;
        }

        /// <summary>Advances the clip by elapsedTime times Speed and recomputes the bone transforms under parent.</summary>
        public void Update(TimeSpan elapsedTime, Matrix parent)
        {
            TimeSpan step = TimeSpan.FromTicks((long)(elapsedTime.Ticks * (double)Speed));
            if (AnimationClip != null && IsPlaying)
            {
                ElapsedTime += step;
                TimeSpan duration = AnimationClip.Duration;
                if (ElapsedTime >= duration)
                {
                    if (LoopEnabled && duration > TimeSpan.Zero)
                    {
                        ElapsedTime = TimeSpan.FromTicks(ElapsedTime.Ticks % duration.Ticks);
                    }
                    else
                    {
                        ElapsedTime = duration;
                        IsPlaying = false;
                    }
                }
            }
            if (fadeFrom != null)
            {
                fadeElapsed += step;
            }
            ComputeTransforms(parent);
        }

        private void ComputeTransforms(Matrix parent)
        {
            float fade = fadeFrom == null ? 1f : Math.Min(1f, (float)(fadeElapsed.Ticks / (double)fadeDuration.Ticks));
            for (int bone = 0; bone < localPose.Length; bone++)
            {
                Matrix pose;
                if (AnimationClip == null || !AnimationClip.TrySample(bone, ElapsedTime, out pose))
                {
                    pose = model.BindPose[bone];
                }
                localPose[bone] = fade < 1f ? AnimationClip.Blend(fadeFrom[bone], pose, fade) : pose;

                int parentBone = model.BoneParents[bone];
                absolutePose[bone] = localPose[bone] * (parentBone < 0 ? parent : absolutePose[parentBone]);
                SkinnedBoneTransforms[bone] = model.InverseBindPose[bone] * absolutePose[bone];
            }
            if (fade >= 1f)
            {
                fadeFrom = null;
            }
        }
    }
}
