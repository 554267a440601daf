// Stand-in for the custom avatar animation sample's content reader (outside sample code, not served by any registry): reads CustomAvatarAnimationData from a plain binary .xnb.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace CustomAvatarAnimation
{
    /// <summary>
    /// Reads <see cref="CustomAvatarAnimationData"/>. In the .xnb header the reader is named
    /// "CustomAvatarAnimation.CustomAvatarAnimationDataReader, Stubs" (version 0). The object
    /// (after its 7-bit reader index 1) is, little-endian:
    /// <list type="bullet">
    /// <item>string Name: 7-bit encoded byte length, then UTF-8 bytes (BinaryWriter.Write(string));</item>
    /// <item>Int64 Length in ticks (100 ns);</item>
    /// <item>Int32 keyframe count, then per keyframe: Int32 bone, Int64 time ticks,
    /// 16 Single matrix M11 M12 M13 M14 M21 ... M44;</item>
    /// <item>Int32 expression keyframe count, then per one: Int64 time ticks,
    /// Int32 LeftEye, Int32 LeftEyebrow, Int32 Mouth, Int32 RightEye, Int32 RightEyebrow.</item>
    /// </list>
    /// </summary>
    public class CustomAvatarAnimationDataReader : ContentTypeReader<CustomAvatarAnimationData>
    {
        protected override CustomAvatarAnimationData Read(ContentReader input, CustomAvatarAnimationData existingInstance)
        {
            string name = input.ReadString();
            TimeSpan length = TimeSpan.FromTicks(input.ReadInt64());

            int keyframeCount = input.ReadInt32();
            List<Keyframe> keyframes = new List<Keyframe>(keyframeCount);
            for (int i = 0; i < keyframeCount; i++)
            {
                int bone = input.ReadInt32();
                TimeSpan time = TimeSpan.FromTicks(input.ReadInt64());
                Matrix transform = input.ReadMatrix();
                keyframes.Add(new Keyframe(bone, time, transform));
            }

            int expressionCount = input.ReadInt32();
            List<ExpressionKeyframe> expressionKeyframes = new List<ExpressionKeyframe>(expressionCount);
            for (int i = 0; i < expressionCount; i++)
            {
                TimeSpan time = TimeSpan.FromTicks(input.ReadInt64());
                expressionKeyframes.Add(new ExpressionKeyframe(time, input.ReadInt32(), input.ReadInt32(),
                    input.ReadInt32(), input.ReadInt32(), input.ReadInt32()));
            }

            return new CustomAvatarAnimationData(name, length, keyframes, expressionKeyframes);
        }
    }
}
