using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Ionic.Zip;
using nhibernateHlp;

namespace vBHXH.Utils
{
    /// <summary>
    /// Backup, restore and synchronisation helpers: the services of the backed-up tables, their
    /// rows as XML files (one List&lt;T&gt; per table, named by the entity's XmlType), folder
    /// copies and zip packages.
    /// </summary>
    public static class ProcessData
    {
        /// <summary>
        /// The data service of each named entity ("ns_phongban" → Ins_phongbanService), keyed by
        /// the service interface. The interface is looked for in the given assemblies first, then
        /// in the loaded ones; the service comes from the IoC container.
        /// </summary>
        public static Dictionary<Type, object> GetIServices(object owner, string[] entityNames, params Assembly[] assemblies)
        {
            var result = new Dictionary<Type, object>();
            var resolve = typeof(IoC).GetMethod("Resolve", Type.EmptyTypes);
            foreach (var entityName in entityNames)
            {
                var interfaceName = "I" + entityName + "Service";
                var serviceType = FindType(assemblies, t => t.IsInterface && t.Name == interfaceName)
                                  ?? FindType(AppDomain.CurrentDomain.GetAssemblies(), t => t.IsInterface && t.Name == interfaceName);
                if (serviceType == null || result.ContainsKey(serviceType))
                    continue;
                result.Add(serviceType, resolve.MakeGenericMethod(serviceType).Invoke(null, null));
            }
            return result;
        }

        /// <summary>A new random key, used to name temporary folders.</summary>
        public static string GetKey2String()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>Writes the rows as an XML list of their entity type.</summary>
        public static void WriteDataToXML(IEnumerable data, string pathFile)
        {
            var itemType = ItemType(data);
            var listType = typeof(List<>).MakeGenericType(itemType);
            var list = (IList)Activator.CreateInstance(listType);
            foreach (var item in data)
                list.Add(item);

            var directory = Path.GetDirectoryName(pathFile);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            using (var stream = File.Create(pathFile))
                new XmlSerializer(listType).Serialize(stream, list);
        }

        /// <summary>
        /// Reads a file written by WriteDataToXML back into a List of the entity named typeName
        /// (or of listType's item type, when listType is a generic list).
        /// </summary>
        public static object ReadXMLToData(Type listType, string pathFile, string typeName)
        {
            var itemType = listType != null && listType.IsGenericType
                ? listType.GetGenericArguments()[0]
                : FindType(AppDomain.CurrentDomain.GetAssemblies(), t => t.Name == typeName && t.Namespace == "nhibernateCor.Domain")
                  ?? FindType(AppDomain.CurrentDomain.GetAssemblies(), t => t.Name == typeName && t.IsClass);
            if (itemType == null)
                throw new TypeLoadException("Không tìm thấy kiểu dữ liệu " + typeName);
            using (var stream = File.OpenRead(pathFile))
                return new XmlSerializer(typeof(List<>).MakeGenericType(itemType)).Deserialize(stream);
        }

        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            var source = new DirectoryInfo(sourceDirName);
            if (!source.Exists)
                throw new DirectoryNotFoundException("Không tìm thấy thư mục: " + sourceDirName);
            if (!Directory.Exists(destDirName))
                Directory.CreateDirectory(destDirName);
            foreach (var file in source.GetFiles())
                file.CopyTo(Path.Combine(destDirName, file.Name), true);
            if (!copySubDirs)
                return;
            foreach (var subDirectory in source.GetDirectories())
                DirectoryCopy(subDirectory.FullName, Path.Combine(destDirName, subDirectory.Name), true);
        }

        /// <summary>Packs the folder's content (not the folder itself) into the zip file.</summary>
        public static void ZipFolder(this string folder, string zipFile)
        {
            using (var zip = new ZipFile(System.Text.Encoding.UTF8))
            {
                zip.AddDirectory(folder, "");
                zip.Save(zipFile);
            }
        }

        /// <summary>Extracts a backup package into the folder, overwriting what is there.</summary>
        public static void unZipBackupFile(string zipFile, string folder)
        {
            using (var zip = ZipFile.Read(zipFile))
                zip.ExtractAll(folder, ExtractExistingFileAction.OverwriteSilently);
        }

        /// <summary>Extracts an update package into the folder; false (and a log line) when it fails.</summary>
        public static bool unZip(string zipFile, string folder)
        {
            try
            {
                unZipBackupFile(zipFile, folder);
                return true;
            }
            catch (Exception ex)
            {
                log2File.WriteLog(ex);
                return false;
            }
        }

        private static Type ItemType(IEnumerable data)
        {
            var listType = data.GetType();
            var generic = listType.GetInterfaces().Concat(new[] { listType })
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            var itemType = generic != null ? generic.GetGenericArguments()[0] : typeof(object);
            var first = data.Cast<object>().FirstOrDefault();
            if (itemType == typeof(object) && first != null)
                itemType = first.GetType();
            // NHibernate proxies derive from the entity; the XML carries the entity itself.
            while (itemType.Assembly.IsDynamic && itemType.BaseType != null)
                itemType = itemType.BaseType;
            return itemType;
        }

        private static Type FindType(IEnumerable<Assembly> assemblies, Func<Type, bool> match)
        {
            foreach (var assembly in assemblies.Where(a => a != null))
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                var found = types.FirstOrDefault(match);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
