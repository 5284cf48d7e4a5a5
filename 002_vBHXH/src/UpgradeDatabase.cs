/*
 * Copies the data of every entity listed in registerTable from one database setup to another.
 * Upgrade copies vbhxhv4.sdf to upgrade.sdf, reads each entity through its service's GetAll by
 * reflection, re-runs the NHibernate bootstrapper, then starts a background worker that passes
 * each list to the matching service's Save. registerTable is the shared buffer: it starts with an
 * empty typed list per entity, ReadDatas replaces entries with what was read, and SaveDatas reads
 * them back. Services are paired with entity types by name, and the old database file is deleted
 * only after a save that ended without error or cancellation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinProgressBar;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using vBHXH.Utils;
using nhibernateHlp;

namespace vBHXH
{
    /// <summary>
    /// Each entity type is kept in registerTable once, so a type added twice makes the constructor
    /// throw ArgumentException from Dictionary.Add.
    /// </summary>
    public class UpgradeDatabase
    {
        /// <summary>
        /// bwSaveData runs the write phase started by Upgrade and is also passed to each Save call;
        /// bwReadData has a DoWork handler that reads the same data off the calling thread.
        /// </summary>
        private BackgroundWorker bwSaveData, bwReadData;
        /// <summary>
        /// Maps each entity type to its data: first an empty List of that type, later whatever
        /// ReadData returned for it.
        /// </summary>
        Dictionary<Type, object> registerTable;
        public UpgradeDatabase()
        {
            bwSaveData = new BackgroundWorker();
            bwReadData = new BackgroundWorker();
            registerTable = new Dictionary<Type, object>();

            // Resolves the account service from the IoC container and calls GetAll before the
            // workers are set up; the returned list is not kept.
            var x = IoC.Resolve<ItaikhoanService>();
            x.GetAll();

            // Progress reporting is enabled because this worker is handed to each service's Save
            // call, which receives it as its third argument.
            bwSaveData.WorkerReportsProgress = true;
            bwSaveData.DoWork += bwSaveData_DoWork;
            bwSaveData.RunWorkerCompleted += bwRestore_RunWorkerCompleted;

            bwReadData.WorkerReportsProgress = true;
            bwReadData.DoWork += BWReadData_DoWork;

            bwReadData.RunWorkerCompleted += BWReadData_RunWorkerCompleted;


            #region định nghĩa bảng đệm
    // These entries fix which entities are read and saved: only services whose names map to one of
    // these types are paired with data.
    registerTable.Add(typeof(kykekhai), new List<kykekhai>());
    registerTable.Add(typeof(taikhoan), new List<taikhoan>());
    registerTable.Add(typeof(lichsugiaodich_dky), new List<lichsugiaodich_dky>());
    registerTable.Add(typeof(lichsugiaodich_dt), new List<lichsugiaodich_dt>());
    registerTable.Add(typeof(gdnckphttbhyt), new List<gdnckphttbhyt>());
    registerTable.Add(typeof(hs_attachfile), new List<hs_attachfile>());
    registerTable.Add(typeof(thongtincongty), new List<thongtincongty>());
    registerTable.Add(typeof(hs_PhieuGiaoNhan_959_moi), new List<hs_PhieuGiaoNhan_959_moi>());
    registerTable.Add(typeof(PGN_606_ms), new List<PGN_606_ms>());
    registerTable.Add(typeof(hs_PhieuGiaoNhan_959), new List<hs_PhieuGiaoNhan_959>());
    registerTable.Add(typeof(hs_TB3950321_959), new List<hs_TB3950321_959>());
    registerTable.Add(typeof(HSB_14_dt), new List<HSB_14_dt>());
    registerTable.Add(typeof(hs_D01bTS_ms), new List<hs_D01bTS_ms>());
    registerTable.Add(typeof(HSB_12_dt), new List<HSB_12_dt>());
    registerTable.Add(typeof(HSB_12_ms), new List<HSB_12_ms>());
    registerTable.Add(typeof(HSB_13_dt), new List<HSB_13_dt>());
    registerTable.Add(typeof(danhsachhoso), new List<danhsachhoso>());
    registerTable.Add(typeof(hs_D01TS_dt), new List<hs_D01TS_dt>());
    registerTable.Add(typeof(hs_D01TS_595_dt), new List<hs_D01TS_595_dt>());
    registerTable.Add(typeof(hs_D01TS_595_ms), new List<hs_D01TS_595_ms>());
    registerTable.Add(typeof(hs_D02TS_595_dt), new List<hs_D02TS_595_dt>());
    registerTable.Add(typeof(hs_D02TS_595_ms), new List<hs_D02TS_595_ms>());
    registerTable.Add(typeof(hs_D03TS_595_dt), new List<hs_D03TS_595_dt>());
    registerTable.Add(typeof(hs_D03TS_595_ms), new List<hs_D03TS_595_ms>());
    registerTable.Add(typeof(hs_D05TS_595_dt), new List<hs_D05TS_595_dt>());
    registerTable.Add(typeof(hs_D05TS_595_ms), new List<hs_D05TS_595_ms>());
    registerTable.Add(typeof(hs_TK01TS_595_dt), new List<hs_TK01TS_595_dt>());
    registerTable.Add(typeof(hs_TK03TS_595_dt), new List<hs_TK03TS_595_dt>());
    registerTable.Add(typeof(ThanhVien_595), new List<ThanhVien_595>());
    registerTable.Add(typeof(C70A_636_dt), new List<C70A_636_dt>());
    registerTable.Add(typeof(C70A_636_ms), new List<C70A_636_ms>());
    registerTable.Add(typeof(hs_GCN2_636), new List<hs_GCN2_636>());
    registerTable.Add(typeof(hs_GCS_636), new List<hs_GCS_636>());
    registerTable.Add(typeof(hs_GDYK_636), new List<hs_GDYK_636>());
    registerTable.Add(typeof(hs_GKSTL_636), new List<hs_GKSTL_636>());
    registerTable.Add(typeof(hs_GKTTL_636), new List<hs_GKTTL_636>());
    registerTable.Add(typeof(hs_NNC_636), new List<hs_NNC_636>());
    registerTable.Add(typeof(hs_TDGDT_636), new List<hs_TDGDT_636>());
    registerTable.Add(typeof(hs_TTBA_636), new List<hs_TTBA_636>());
    registerTable.Add(typeof(hs_TTMTH_636), new List<hs_TTMTH_636>());
    registerTable.Add(typeof(hs_XNDT_636), new List<hs_XNDT_636>());
    registerTable.Add(typeof(hs_BV01_636), new List<hs_BV01_636>());
    registerTable.Add(typeof(ns_phongban), new List<ns_phongban>());
    registerTable.Add(typeof(ns_chucvu), new List<ns_chucvu>());
    registerTable.Add(typeof(ns_chucdanh), new List<ns_chucdanh>());
    registerTable.Add(typeof(ns_hosonhansu), new List<ns_hosonhansu>());
    registerTable.Add(typeof(ns_hosonhansu_DanhGia), new List<ns_hosonhansu_DanhGia>());
    registerTable.Add(typeof(ns_hosonhansu_DaoTao), new List<ns_hosonhansu_DaoTao>());
    registerTable.Add(typeof(ns_hosonhansu_GiaDinh), new List<ns_hosonhansu_GiaDinh>());
    registerTable.Add(typeof(ns_hosonhansu_HDLD), new List<ns_hosonhansu_HDLD>());
    registerTable.Add(typeof(ns_hosonhansu_HoTroLD), new List<ns_hosonhansu_HoTroLD>());
    registerTable.Add(typeof(ns_hosonhansu_KinhNghiem), new List<ns_hosonhansu_KinhNghiem>());
    registerTable.Add(typeof(ns_hosonhansu_KTKL), new List<ns_hosonhansu_KTKL>());
    registerTable.Add(typeof(ns_hosonhansu_Luong), new List<ns_hosonhansu_Luong>());
    registerTable.Add(typeof(ns_hosonhansu_TaiNanLD), new List<ns_hosonhansu_TaiNanLD>());
    registerTable.Add(typeof(ns_hosonhansu_ThietBi), new List<ns_hosonhansu_ThietBi>());
    registerTable.Add(typeof(ns_hosonhansu_TrinhDo), new List<ns_hosonhansu_TrinhDo>());
    registerTable.Add(typeof(ns_loaitainanlaodong), new List<ns_loaitainanlaodong>());
    registerTable.Add(typeof(ns_ds_nghithaisan), new List<ns_ds_nghithaisan>());
            #endregion

        }

        /// <summary>
        /// Runs the read phase on a worker thread; a cancellation requested before it starts skips
        /// all work.
        /// </summary>
        private void BWReadData_DoWork(object sender, DoWorkEventArgs e)
        {
            var oWorker = sender as BackgroundWorker;
            if (oWorker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {

                try
                {
                    // Finds the referenced assembly named nhibernateCor and loads it so
                    // ProcessData can look up service types in it by entity name.
                    AssemblyName assembly = Assembly.GetExecutingAssembly().GetReferencedAssemblies().FirstOrDefault(r => r.Name.Equals("nhibernateCor"));
                    Assembly nhibernateCor = Assembly.Load(assembly);


                    var iDataServices = ProcessData.GetIServices(this, registerTable.Keys.Select(x => x.Name).ToArray(), nhibernateCor);

                    // Fills registerTable in place; ReadDatas looks the services up again by
                    // itself.
                    ReadDatas(registerTable);


                }
                catch (Exception ex)
                {
                    log2File.WriteLog(ex, "Lỗi tại hàm BWReadData_DoWork.");
                    // Because the exception is rethrown after logging, the completed event sees it
                    // in e.Error as well as the cancel flag.
                    e.Cancel = true;
                    throw;
                }

            }

        }

        private void BWReadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Completion handler for the save worker; it is the last step of an upgrade started by
        /// Upgrade.
        /// </summary>
        private void bwRestore_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Setting e.Cancel inside bwSaveData_DoWork makes e.Cancelled true here, so a
                // failed save ends in this branch and vbhxhv4.sdf is kept.
                if (e.Cancelled || e.Error != null)
                {
                    ZMessageNotify.OkError("Có lỗi trong quá trình nâng cấp CSDL phần mềm, cảm ơn bạn đã sử dụng phần mềm !", "Thông báo lỗi");
                    return;
                }
                // Deleting the old database file happens only after a successful save;
                // upgrade.sdf, copied earlier, is left in place.
                File.Delete(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "vbhxhv4.sdf"));
                log2File.WriteLog("Nâng cấp CSDL.");
            }
            catch (Exception ex)
            {
                log2File.WriteLog(ex);
                ZMessageNotify.OkError("Có lỗi trong quá trình nâng cấp CSDL phần mềm, cảm ơn bạn đã sử dụng phần mềm !", "Thông báo lỗi");
            }
        }

        /// <summary>
        /// Runs the write phase; any exception from the saves is logged and turned into a
        /// cancellation instead of being rethrown.
        /// </summary>
        private void bwSaveData_DoWork(object sender, DoWorkEventArgs e)
        {

            var oWorker = sender as BackgroundWorker;
            if (oWorker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {

                try
                {
                    AssemblyName assembly = Assembly.GetExecutingAssembly().GetReferencedAssemblies().FirstOrDefault(r => r.Name.Equals("nhibernateCor"));
                    Assembly nhibernateCor = Assembly.Load(assembly);


                    // The services are looked up again here, after Upgrade has re-run the
                    // bootstrapper, rather than reused from the read phase.
                    var iDataServices = ProcessData.GetIServices(this, registerTable.Keys.Select(x => x.Name).ToArray(), nhibernateCor);


                    SaveDatas(iDataServices, registerTable);
                }
                catch (Exception ex)
                {
                    log2File.WriteLog(ex);
                    e.Cancel = true;
                }

            }

        }

        /// <summary>
        /// Call once to migrate; it returns as soon as the save worker is started.
        /// </summary>
        public void Upgrade()
        {
            try
            {
                var currentName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "vbhxhv4.sdf");
                var upgradeName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "upgrade.sdf");
                // upgrade.sdf acts as a marker: once it exists, later calls return at once, and
                // nothing happens if vbhxhv4.sdf is absent.
                if (File.Exists(currentName) && !File.Exists(upgradeName))
                {
                    File.Copy(currentName, upgradeName, true);
                }
                else
                {
                    return;
                }
                // Reading runs synchronously on the calling thread and before the bootstrapper
                // call, so the buffered lists hold what the services returned under the setup in
                // place before that call.
                ReadDatas(registerTable);
                Bootstrapper.InitializeNhibernateV320();


                //saving............

                bwSaveData.RunWorkerAsync();
                // RunWorkerAsync returns at once; the old file is deleted by the save worker's
                // completion handler, and only when the save finished without error.
            }
            catch (Exception ex)
            {

                log2File.WriteLog(ex);
                ZMessageNotify.OkError("Có lỗi trong quá trình nâng cấp CSDL phần mềm, cảm ơn bạn đã sử dụng phần mềm !", "Thông báo lỗi");

            }
        }
        /// <summary>
        /// The registerTable parameter shadows the field, but the constructor's table is the one
        /// passed in, so entries are replaced in the shared buffer.
        /// </summary>
        private void ReadDatas(Dictionary<Type, object> registerTable)
        {
            try
            {
                AssemblyName assembly = Assembly.GetExecutingAssembly().GetReferencedAssemblies().FirstOrDefault(r => r.Name.Equals("nhibernateCor"));
                Assembly nhibernateCor = Assembly.Load(assembly);


                var iDataServices = ProcessData.GetIServices(this, registerTable.Keys.Select(x => x.Name).ToArray(), nhibernateCor);


                // For each service found, the entity type is recovered from the service's type
                // name and its buffered value is overwritten with that entity's GetAll result.
                foreach (var service in iDataServices)
                {
                    var objName = service.Key.Name;
                    // Example: ItaikhoanService loses its leading 'I' characters to give
                    // taikhoanService, then "Service" is removed to give taikhoan. A name with no
                    // matching entry yields a null key.
                    var keySvr = registerTable.FirstOrDefault(x => x.Key.Name == objName.TrimStart('I').Replace("Service", "")).Key;
                    registerTable[keySvr] = ReadData(service.Key, service.Value);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Invokes the service's parameterless GetAll through reflection and returns the list it
        /// got.
        /// </summary>
        private object ReadData(Type key, object service)
        {

            var method = service.GetType().GetMethod("GetAll", new Type[] { });
            var result = method.Invoke(service, null);

            var rs = result as IList;
            // An empty result is replaced by a plain object rather than a list, so SaveData's
            // IList cast later fails and nothing is saved for that entity.
            if (rs.Count == 0) return new object();
            return rs;
        }

        /// <summary>
        /// Saves entities in the order the service dictionary yields them; the first failure is
        /// rethrown and stops the loop, leaving later entities unsaved.
        /// </summary>
        private void SaveDatas(Dictionary<Type, object> iDataServices, Dictionary<Type, object> registerTable)
        {
            try
            {
                foreach (var item in iDataServices)
                {

                    // Uses the same name mapping as ReadDatas, so each service receives the list
                    // that was read through the service for the same entity.
                    var keySvr = registerTable.FirstOrDefault(x => x.Key.Name == item.Key.Name.TrimStart('I').Replace("Service", "")).Key;
                    SaveData(item.Key, item.Value, registerTable[keySvr]);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes one entity's list through the service's method named Save, found by name only.
        /// </summary>
        private void SaveData(Type key, object service, object data)
        {
            try
            {
                // Skips entities with no buffered value at all.
                if (data == null) return;

                var method = service.GetType().GetMethod("Save");
                var keySvr = registerTable.FirstOrDefault(x => x.Key.Name == key.Name.TrimStart('I').Replace("Service", "")).Key;
                var targetInterfaceType = typeof(IList).AssemblyQualifiedName;
                targetInterfaceType = targetInterfaceType.Replace("System.Boolean", string.Format("System.Boolean`1[{0}]", keySvr.AssemblyQualifiedName));
                var type = Type.GetType(targetInterfaceType);
                // Values that are not lists, such as the placeholder object ReadData returns for
                // an empty table, end the call without saving.
                var list = data as IList;
                if (list == null)
                    return;

                // Save is invoked with the list, true and the save worker, in that order, so the
                // service's Save must take three arguments of compatible types or Invoke throws.
                var @params = new object[] { list, true, bwSaveData };
                var result = method.Invoke(service, @params);
                // Logs how many rows were passed for the entity, e.g. 12 taikhoan.
                log2File.WriteLog(string.Format("Lưu danh sách {0} {1}", list.Count, key.Name.TrimStart('I').Replace("Service", "")));
            }
            catch (Exception ex)
            {
                // The entity name is logged before rethrowing so the failing table can be
                // identified; bwSaveData_DoWork then logs the exception itself.
                log2File.WriteLog(string.Format("Lỗi lưu danh sách {0}", key.Name.TrimStart('I').Replace("Service", "")));
                throw;
            }

        }
    }
}
