// Stand-in for AppLimit.CloudComputing.SharpBox (a Dropbox client). No network: the "cloud" is the
// local folder named by the CloudStorageFolder setting (relative to the program's folder), and
// signing in to Dropbox is granted at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using AppLimit.CloudComputing.SharpBox.StorageProvider.DropBox;

namespace AppLimit.CloudComputing.SharpBox
{
    /// <summary>
    /// Serves a folder on disk in place of a Dropbox account. The access token, whether from the
    /// token exchange or from DeserializeSecurityToken, is just a folder path. Open keeps it as the
    /// root and creates the folder, and Close forgets it; after that, every method that resolves a
    /// path or calls Root throws InvalidOperationException. Paths such as /a/b are split on either
    /// slash and joined under the root or the parent folder. Entries carry full local paths, which
    /// GetFileSystemObjectPath turns back into a slash path from the root.
    /// </summary>
    public enum nSupportedCloudConfigurations
    {
        DropBox
    }

    public interface ICloudStorageConfiguration
    {
    }

    public interface ICloudStorageAccessToken
    {
    }

    public interface ICloudFileSystemEntry
    {
        string Name { get; }
    }

    public interface ICloudDirectoryEntry : ICloudFileSystemEntry, IEnumerable<ICloudFileSystemEntry>
    {
    }

    /// <summary>Grants the folder in Folder.</summary>
    internal class LocalAccessToken : ICloudStorageAccessToken
    {
        public string Folder;
    }

    internal class LocalFileEntry : ICloudFileSystemEntry
    {
        public readonly string FullPath;

        public LocalFileEntry(string fullPath)
        {
            FullPath = fullPath;
        }

        public string Name
        {
            get { return Path.GetFileName(FullPath); }
        }
    }

    internal class LocalDirectoryEntry : LocalFileEntry, ICloudDirectoryEntry
    {
        public LocalDirectoryEntry(string fullPath) : base(fullPath)
        {
        }

        public IEnumerator<ICloudFileSystemEntry> GetEnumerator()
        {
            foreach (string dir in Directory.GetDirectories(FullPath))
                yield return new LocalDirectoryEntry(dir);
            foreach (string file in Directory.GetFiles(FullPath))
                yield return new LocalFileEntry(file);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class CloudStorage
    {
        private string _root;

        public static ICloudStorageConfiguration GetCloudConfigurationEasy(nSupportedCloudConfigurations configuration)
        {
            return new DropBoxConfiguration();
        }

        internal static string ConfiguredFolder()
        {
            string folder = ConfigurationManager.AppSettings["CloudStorageFolder"];
            if (string.IsNullOrEmpty(folder))
                throw new InvalidOperationException("The CloudStorageFolder setting names no folder.");
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
        }

        public ICloudStorageAccessToken Open(ICloudStorageConfiguration configuration, ICloudStorageAccessToken token)
        {
            _root = ((LocalAccessToken)token).Folder;
            Directory.CreateDirectory(_root);
            return token;
        }

        public void Close()
        {
            _root = null;
        }

        public ICloudDirectoryEntry GetRoot()
        {
            return GetFolder("/");
        }

        /// <summary>The folder at a path such as /a/b under the root; throws when there is none.</summary>
        public ICloudDirectoryEntry GetFolder(string path)
        {
            string full = Resolve(_root, path);
            if (!Directory.Exists(full))
                throw new DirectoryNotFoundException(path);
            return new LocalDirectoryEntry(full);
        }

        public ICloudFileSystemEntry GetFile(string path, ICloudDirectoryEntry parent)
        {
            string full = Resolve(((LocalDirectoryEntry)parent).FullPath, path);
            if (!File.Exists(full))
                throw new FileNotFoundException(path);
            return new LocalFileEntry(full);
        }

        public string GetFileSystemObjectPath(ICloudFileSystemEntry entry)
        {
            string full = Path.GetFullPath(((LocalFileEntry)entry).FullPath);
            return "/" + full.Substring(Path.GetFullPath(Root()).Length).Replace(Path.DirectorySeparatorChar, '/').Trim('/');
        }

        /// <summary>Copies the file into targetPath, a folder, or to that file path.</summary>
        public void DownloadFile(ICloudDirectoryEntry parent, string name, string targetPath)
        {
            string source = ((LocalFileEntry)GetFile(name, parent)).FullPath;
            string target = Directory.Exists(targetPath) ? Path.Combine(targetPath, name) : targetPath;
            File.Copy(source, target, true);
        }

        public ICloudFileSystemEntry UploadFile(string filePath, ICloudDirectoryEntry parent)
        {
            string target = Path.Combine(((LocalDirectoryEntry)parent).FullPath, Path.GetFileName(filePath));
            File.Copy(filePath, target, true);
            return new LocalFileEntry(target);
        }

        public ICloudDirectoryEntry CreateFolder(string name, ICloudDirectoryEntry parent)
        {
            string full = Resolve(((LocalDirectoryEntry)parent).FullPath, name);
            Directory.CreateDirectory(full);
            return new LocalDirectoryEntry(full);
        }

        public bool DeleteFileSystemEntry(string path)
        {
            string full = Resolve(_root, path);
            if (File.Exists(full))
                File.Delete(full);
            else if (Directory.Exists(full))
                Directory.Delete(full, true);
            else
                return false;
            return true;
        }

        public ICloudStorageAccessToken DeserializeSecurityToken(Stream stream)
        {
            using (var reader = new StreamReader(stream))
                return new LocalAccessToken { Folder = reader.ReadToEnd().Trim() };
        }

        public void SerializeSecurityTokenEx(ICloudStorageAccessToken token, Type configurationType, Dictionary<string, string> additionalMetaData, string fileName)
        {
            File.WriteAllText(fileName, ((LocalAccessToken)token).Folder);
        }

        private string Root()
        {
            if (_root == null)
                throw new InvalidOperationException("The storage is not open.");
            return _root;
        }

        private string Resolve(string folder, string path)
        {
            Root();
            string[] names = path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            return names.Aggregate(folder, Path.Combine);
        }
    }
}

namespace AppLimit.CloudComputing.SharpBox.StorageProvider.DropBox
{
    public class DropBoxConfiguration : ICloudStorageConfiguration
    {
        public Uri AuthorizationCallBack { get; set; }
    }

    public class DropBoxRequestToken : ICloudStorageAccessToken
    {
    }

    public static class DropBoxStorageProviderTools
    {
        public static DropBoxRequestToken GetDropBoxRequestToken(DropBoxConfiguration configuration, string apiKey, string apiSecret)
        {
            return new DropBoxRequestToken();
        }

        /// <summary>There is no account to sign in to: the page to open is the call-back itself.</summary>
        public static string GetDropBoxAuthorizationUrl(DropBoxConfiguration configuration, DropBoxRequestToken requestToken)
        {
            return configuration.AuthorizationCallBack.ToString();
        }

        public static ICloudStorageAccessToken ExchangeDropBoxRequestTokenIntoAccessToken(DropBoxConfiguration configuration, string apiKey, string apiSecret, DropBoxRequestToken requestToken)
        {
            return new LocalAccessToken { Folder = CloudStorage.ConfiguredFolder() };
        }
    }
}
