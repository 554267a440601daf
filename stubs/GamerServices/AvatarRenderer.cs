// Stand-in for XNA's AvatarRenderer (Xbox-only GamerServices, missing from MonoGame): a fixed skeleton with identity bind pose; draws nothing.
using System;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Avatar renderer with a fixed skeleton of <see cref="BoneCount"/> bones: bone 0 is the root
    /// (parent -1) and every other bone hangs from it. Keeps its matrices; draws nothing.
    /// </summary>
    public class AvatarRenderer : IDisposable
    {
        /// <summary>Bones in the skeleton. The game's bone arrays hold 59 + 13 = 72 entries.</summary>
        public const int BoneCount = 71;

        private static readonly ReadOnlyCollection<Matrix> bindPose = CreateBindPose();
        private static readonly ReadOnlyCollection<int> parentBones = CreateParentBones();

        public AvatarRenderer(AvatarDescription description)
        {
        }

        /// <summary>Bind pose of each bone, relative to its parent: all identity.</summary>
        public ReadOnlyCollection<Matrix> BindPose
        {
            get { return bindPose; }
        }

        /// <summary>Parent index of each bone; -1 for the root. A parent always comes before its children.</summary>
        public ReadOnlyCollection<int> ParentBones
        {
            get { return parentBones; }
        }

        public Matrix World { get; set; } = Matrix.Identity;

        public Matrix View { get; set; } = Matrix.Identity;

        public Matrix Projection { get; set; } = Matrix.Identity;

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }

        private static ReadOnlyCollection<Matrix> CreateBindPose()
        {
            Matrix[] pose = new Matrix[BoneCount];
            for (int i = 0; i < BoneCount; i++)
            {
                pose[i] = Matrix.Identity;
            }
            return Array.AsReadOnly(pose);
        }

        private static ReadOnlyCollection<int> CreateParentBones()
        {
            int[] parents = new int[BoneCount];
            parents[0] = -1;
            return Array.AsReadOnly(parents);
        }
    }
}
