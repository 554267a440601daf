// Stand-in for XNA's StorageContainer (Xbox-only Storage, missing from MonoGame): a folder on disk whose files are real files.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>A container: one folder under the device's root; file names are relative to it.</summary>
    public sealed class StorageContainer : IDisposable
    {
        private readonly string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(folder, file));
        }

        /// <summary>Opens the file in the given mode, for reading and writing (writing only for Append).</summary>
        public Stream OpenFile(string file, FileMode fileMode)
        {
            return File.Open(Path.Combine(folder, file), fileMode);
        }

        public void DeleteFile(string file)
        {
            File.Delete(Path.Combine(folder, file));
        }

        /// <summary>Closes the container; its files stay on disk.</summary>
        public void Dispose()
        {
        }
    }
}
