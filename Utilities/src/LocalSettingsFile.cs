/*
 * Stores a named blob of settings in one of two places. When the program runs as a ClickOnce
 * network deployment, the blob is a binary value in the per-user application registry, under a
 * SettingsFiles subkey. Otherwise it is a file next to the executable. Each public member checks
 * IsDeployed on every call and branches to the registry path or the file-system path. In the
 * registry case, writes through GetWriteStream are buffered in memory and reach the registry only
 * when the stream is disposed.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Deployment.Application;
using System.IO;

namespace Utilities
{
    public class LocalSettingsFile
    {
        /// <summary>
        /// Buffers the written bytes in memory and stores the whole buffer as one binary registry
        /// value on Dispose. Callers must dispose the stream, for example with using, or nothing is
        /// saved.
        /// </summary>
        private class RegistryMemoryStream : MemoryStream
        {
            public RegistryKey Key { get; private set; }
            public string ValueName { get; private set; }

            public RegistryMemoryStream(RegistryKey key, string valueName)
            {
                this.Key = key;
                this.ValueName = valueName;
            }

            protected override void Dispose(bool disposing)
            {
                Key.SetValue(ValueName, ToArray(), RegistryValueKind.Binary);
                base.Dispose(disposing);
            }
        }

        private static bool IsDeployed
        {
            get
            {
                // Mono's System.Deployment has no ApplicationDeployment: loading the type throws
                // TypeLoadException there, and such a run is never a ClickOnce deployment.
                try
                {
                    return IsNetworkDeployed();
                }
                catch (TypeLoadException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Kept out of line so that ApplicationDeployment is only resolved when this method is
        /// compiled, inside the caller's try block. If it were inlined, the TypeLoadException would
        /// be raised while IsDeployed itself is compiled, where the catch cannot handle it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsNetworkDeployed()
        {
            return ApplicationDeployment.IsNetworkDeployed;
        }

        private static RegistryKey RegKey
        {
            get
            {
                RegistryKey mainKey = Application.UserAppDataRegistry;
                // CreateSubKey opens the subkey, creating it on first use, and a new key object is
                // obtained on every access.
                return mainKey.CreateSubKey("SettingsFiles");
            }
        }

        public string Filename { get; private set; }

        public bool Exists
        {
            get
            {
                if (IsDeployed)
                {
                    return (RegKey.GetValue(Filename) != null);
                }
                else
                {
                    return File.Exists(LocalFilename);
                }
            }
        }

        private string LocalFilename
        {
            get
            {
                // Path.Combine returns Filename alone when it is rooted, so an absolute name
                // bypasses the executable's directory.
                return Path.Combine(FileFinder.ExecutablePath.DirectoryName, Filename);
            }
        }

        public LocalSettingsFile(string filename)
        {
            if (filename == null)
            {
                throw new ArgumentNullException("filename");
            }

            this.Filename = filename;
        }

        public Stream GetReadStream()
        {
            if (IsDeployed)
            {
                byte[] data = ReadBytes();
                // GetValue returns null for a missing value, which is turned into the same
                // exception type that File.OpenRead raises for a missing file.
                if (data == null)
                {
                    throw new FileNotFoundException(Filename);
                }

                return new MemoryStream(data);
            }
            else
            {
                return File.OpenRead(LocalFilename);
            }
        }

        public Stream GetWriteStream()
        {
            if (IsDeployed)
            {
                return new RegistryMemoryStream(RegKey, Filename);
            }
            else
            {
                return File.Create(LocalFilename);
            }
        }

        public byte[] ReadBytes()
        {
            if (IsDeployed)
            {
                // Returns null when the value does not exist, whereas the file branch throws
                // instead.
                return (byte[])RegKey.GetValue(Filename);
            }
            else
            {
                return File.ReadAllBytes(LocalFilename);
            }
        }

        public void WriteBytes(byte[] bytes)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException("bytes");
            }

            if (IsDeployed)
            {
                RegKey.SetValue(Filename, bytes, RegistryValueKind.Binary);
            }
            else
            {
                File.WriteAllBytes(LocalFilename, bytes);
            }
        }
    }
}
