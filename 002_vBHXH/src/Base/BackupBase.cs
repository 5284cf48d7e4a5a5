using Ionic.Zip;
using nhibernateCor.Domain;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using vBHXH.Frm;
using vBHXH.Utils;
using System.Runtime.CompilerServices;
using vBHXH.Models;
using System.Windows.Forms;

namespace vBHXH.Base
{
    /// <summary>
    /// Holds no state besides the read-only type list, so concurrent calls share only that list.
    /// </summary>
    public static class BackupBase
    {

        /// <summary>
        /// Returns the full path of the zip file on success. For example, prefix "bk" and folder
        /// "D:\B\" give "D:\B\bk-&lt;FileTime&gt;.zip", because the trim leaves "D:\B" before the
        /// single "\" is added. Any failure returns string.Empty.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string Backup(object obj, string pathFolderBackup, string prefix)
        {
            try
            {
                // setup paths
                string file = prefix+"-"+ DateTime.Now.ToFileTime() + ".zip";
                // Trailing backslashes are trimmed so exactly one separator joins
                // folder and file name.
                string pathSaveFile = pathFolderBackup.TrimEnd(new char[] { '\\' }) + @"\" + file;
                if (!Directory.Exists(pathFolderBackup))
                {
                    Directory.CreateDirectory(pathFolderBackup);
                }
                string rootDir = string.Format(@"{0}{1}-{2}", Path.GetTempPath(), "SGDKCB", DateTime.Now.ToFileTime());
                if (!Directory.Exists(rootDir)) Directory.CreateDirectory(rootDir);
                // The lookup searches only the assemblies that this executing assembly references
                // directly.
                var refAsms = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
                // The service interfaces are in the data layer's assembly, sddata.
                var asmName = refAsms.FirstOrDefault(r => r.Name.Equals("sddata"));
                var asm = Assembly.Load(asmName);

                // Only the Name strings of objectsBackup are passed. The returned dictionary maps
                // a type to the service object that the private Backup exports.
                var iDatas = ProcessData.GetIServices(obj, objectsBackup.Select(x => x.Name).ToArray(), new Assembly[] { asm });
                // The third argument is the full zip file path, not a folder.
                Backup(iDatas, rootDir, pathSaveFile);
                return pathSaveFile;
            } catch (Exception ex)
            {
                // Only the exception message is written to the log.
                log2File.WriteLog(ex.Message, null);
                return string.Empty;
            }
            
        }

        /// <summary>
        /// Exports every service in parallel, waits for all of them, and then zips and logs. This
        /// order guarantees the zip and the log entry are produced only when no export threw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static void Backup(Dictionary<Type, object> iDatas, string pathTempFolder, string pathSaveFolder)
        {
            List<System.Threading.Thread> workerThreads = new List<System.Threading.Thread>();
            // Shared by all worker threads. If several exports fail, the exception stored last is
            // the one rethrown.
            Exception error = null;
            foreach (var item in iDatas)
            {
                // Since C# 5 the foreach variable is fresh on each iteration, so each lambda
                // captures its own dictionary entry.
                System.Threading.Thread t = new System.Threading.Thread(() =>
                {
                    try
                    {
                        SaveDataToXml(item.Key, item.Value, pathTempFolder);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                }) { IsBackground = true };
                t.Start();
                workerThreads.Add(t);
            }
            foreach (System.Threading.Thread sth in workerThreads)
            {
                // Each join waits until the export has finished, so every file is complete
                // before the folder is zipped.
                sth.Join();
            }
            // An export that failed fails the whole backup, so the catch in Backup reports it.
            if (error != null) throw error;
            // save to zip file
            ProcessData.ZipFolder(pathTempFolder, pathSaveFolder);
            //log
            BackupLog logfile = new BackupLog()
            {
                BackupAccount = DangNhap.TenTaiKhoan,
                BackupTime = DateTime.Now,
                PathSave=pathSaveFolder                
            };
            // The entry records the logged-in account, the time, and the zip path. It goes to
            // Sys_log\Config\BackupLog\BackupLog.xml under the application's startup folder.
            logfile.WriteLog(Application.StartupPath + "\\Sys_log\\Config\\BackupLog\\BackupLog.xml");
        }

        /// <summary>
        /// This list decides which tables are backed up. Adding a type here includes its service
        /// only if ProcessData.GetIServices can match the type's name in the sddata assembly.
        /// </summary>
        public static readonly Type[] objectsBackup = new Type[] {
            typeof(dangky_dichvu),
                typeof(danhsachhoso),
                typeof(gdnckphttbhyt),
                typeof(hs_attachfile),
                typeof(hs_PGN_601),
                typeof(HSB_12_dt),
                typeof(HSB_12_ms),
                typeof(HSB_13_dt),
                typeof(HSB_14_dt),
                typeof(hs_PhieuGiaoNhan_959_moi),
                typeof(PGN_606_ms),
                typeof(hs_TB3950321_959),
                typeof(hs_D01bTS_ms),
                typeof(hs_PhieuGiaoNhan_959),
                typeof(hs_D01TS_dt),
                typeof(lichsugiaodich_dky),
                typeof(C70A_636_dt),
                typeof(C70A_636_ms),
                typeof(hs_BV01_636),
                typeof(hs_GCN2_636),
                typeof(hs_GCS_636),
                typeof(hs_GDYK_636),
                typeof(hs_GKSTL_636),
                typeof(hs_GKTTL_636),
                typeof(hs_NNC_636),
                typeof(hs_TDGDT_636),
                typeof(hs_TTBA_636),
                typeof(hs_TTMTH_636),
                typeof(hs_XNDT_636),
                typeof(hs_chitiet),
                typeof(hs_D01TS_595_dt),
                typeof(hs_D01TS_595_ms),
                typeof(hs_D02TS_595_dt),
                typeof(hs_D02TS_595_ms),
                typeof(hs_D03TS_595_dt),
                typeof(hs_D03TS_595_ms),
                typeof(hs_D05TS_595_dt),
                typeof(hs_D05TS_595_ms),
                typeof(hs_TK01TS_595_dt),
                typeof(hs_TK03TS_595_dt),
                typeof(ThanhVien_595),
                typeof(kykekhai),
                typeof(lichsugiaodich_dt),
                typeof(ns_chucvu),
                typeof(ns_ds_nghithaisan),
                typeof(ns_hosonhansu),
                typeof(ns_hosonhansu_DanhGia),
                typeof(ns_hosonhansu_DaoTao),
                typeof(ns_hosonhansu_GiaDinh),
                typeof(ns_hosonhansu_HDLD),
                typeof(ns_hosonhansu_HoTroLD),
                typeof(ns_hosonhansu_KinhNghiem),
                typeof(ns_hosonhansu_KTKL),
                typeof(ns_hosonhansu_Luong),
                typeof(ns_hosonhansu_TaiNanLD),
                typeof(ns_hosonhansu_ThietBi),
                typeof(ns_hosonhansu_TrinhDo),
                typeof(ns_phongban),
                typeof(taikhoan),
                typeof(thongtincongty),
                typeof(thongtinhoadon),
                typeof(lichsugiaodichHN_dt),
                typeof(hs_M01_HSB_166_dt),
                typeof(hs_M01_HSB_166_ms)
        };

        /// <summary>
        /// Invokes the parameterless GetAll on the service through reflection and treats the result
        /// as an IList. An empty list writes no file, so the zip contains only tables that have
        /// rows.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static void SaveDataToXml(Type key, object service, string pathFolder)
        {
            var method = service.GetType().GetMethod("GetAll", Type.EmptyTypes);
            var outPut = method.Invoke(service, null);
            IList datas = outPut as IList;
            if (datas.Count == 0) return;
            //pathFile 
            string pathFile = string.Format(@"{0}\{1}.xml", pathFolder, key.Name.TrimStart(new char[] { 'I' }).Replace("Service", ""));
            ProcessData.WriteDataToXML(datas, pathFile);
        }
    }
}
