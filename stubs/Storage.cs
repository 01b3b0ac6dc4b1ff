// Stand-in for the Xbox's Microsoft.Xna.Framework.Storage, which MonoGame lacks: only the members
// FluidGame calls. The selector picks a device backed by a folder on this machine, the folder that
// the environment variable PROJECTFLUID_STORAGE names, else ProjectFluid/Storage in the user's
// local application data. Where that folder can't be used it ends with a null device, as when
// the player cancels. A container is a subfolder by its name; files in it are real files.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        private readonly string folder;

        private StorageDevice(string folder)
        {
            this.folder = folder;
        }

        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            string folder = Environment.GetEnvironmentVariable("PROJECTFLUID_STORAGE");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ProjectFluid", "Storage");

            StorageDevice device;
            try
            {
                Directory.CreateDirectory(folder);
                device = new StorageDevice(folder);
            }
            catch (Exception)
            {
                device = null;
            }

            return Complete(device, callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string path = Path.Combine(this.folder, displayName);
            Directory.CreateDirectory(path);

            return Complete(new StorageContainer(path), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return ((Task<StorageContainer>)result).Result;
        }

        /// <summary>
        /// The selection and the opening finish at once; the callback runs before Begin returns.
        /// </summary>
        private static IAsyncResult Complete<T>(T value, AsyncCallback callback, object state)
        {
            Task<T> task = new Task<T>(s => value, state);
            task.RunSynchronously();
            if (callback != null)
                callback(task);
            return task;
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(this.folder, file));
        }

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return new FileStream(Path.Combine(this.folder, file), fileMode);
        }

        /// <summary>
        /// Each file is written when its stream closes, so there is nothing left to commit.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
