// Stand-in for XNA's StorageDevice (Xbox-only Storage, missing from MonoGame): one always-connected device whose containers are folders on disk.
using System;
using System.IO;
using Microsoft.Xna.Framework.GamerServices;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// The storage device. Its root folder is the environment variable STORAGE_ROOT when set,
    /// else LocalApplicationData/GameTemplate; each container is the subfolder named after it.
    /// Asynchronous calls complete at once and call their callback.
    /// </summary>
    public sealed class StorageDevice
    {
        /// <summary>Name of the environment variable that overrides the root folder.</summary>
        private const string RootVariable = "STORAGE_ROOT";

        private StorageDevice()
        {
        }

        /// <summary>True: the disk is always there.</summary>
        public bool IsConnected
        {
            get { return true; }
        }

        /// <summary>Folder holding every container, read from the environment on each call.</summary>
        private static string RootPath
        {
            get
            {
                string root = Environment.GetEnvironmentVariable(RootVariable);
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GameTemplate");
                }
                return root;
            }
        }

        /// <summary>Lets the player pick a device; there is only this one, so it is picked at once.</summary>
        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return CompletedAsyncResult.Complete(new StorageDevice(), callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((CompletedAsyncResult)result).Value;
        }

        /// <summary>Opens (creating if needed) the container folder named displayName.</summary>
        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string folder = Path.Combine(RootPath, displayName);
            Directory.CreateDirectory(folder);
            return CompletedAsyncResult.Complete(new StorageContainer(folder), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((CompletedAsyncResult)result).Value;
        }
    }
}
