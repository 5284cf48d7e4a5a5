/*
 * Turns the rows of three grids into C70A_636_dt detail entities and hands them to the detail
 * service in one call. Each grid's rows get a different Loai value (1, 2 or 3), and the third grid
 * also has its end date recomputed before mapping. The shared check flag picks the status written
 * to the period record: SaveTemporary clears it before calling SaveDetail, and SaveDetail always
 * sets it back to true afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        #region SaveData
        /// <summary>
        /// Hàm lưu thông tin từ data đổ vào danh sách
        /// </summary>
        /// <returns></returns>
        protected override bool SaveDetail()
        {
            try
            {
                var listSave = new List<C70A_636_dt>();

                DataRow[] dataRows;
                PropertyDefault<C70A_636_dt> mapName;

                List<C70A_636_dt> listDetele = new List<C70A_636_dt>();
                // The grids must be bound to DataTables. Each loop below rebuilds the shared
                // dataRows and mapName variables.
                _tableOmDau = (DataTable)ugDanhSachOmDau.DataSource;
                _tableThaiSan = (DataTable)ugDanhSachThaiSan.DataSource;
                _tableDuongSuc = (DataTable)ugDanhSachDuongSuc.DataSource;
                //Om dau BHXH

                if (_tableOmDau.Rows.Count > 0)
                {
                    // A row is saved only when HOTEN, TUNGAYDONVIDENGHI and SONGAYDONVIDENGHI all
                    // have values. Rows missing any of them are dropped silently.
                    dataRows = _tableOmDau.AsEnumerable().Where(w=>ConvertProcess.IsNotNullOrEmpty(w["HOTEN"]) && ConvertProcess.IsNotNullOrEmpty(w["TUNGAYDONVIDENGHI"]) && ConvertProcess.IsNotNullOrEmpty(w["SONGAYDONVIDENGHI"])).ToArray();

                    foreach (DataRow dataRow in dataRows)
                    {
                        mapName = new PropertyDefault<C70A_636_dt>();
                        // If IdRef is not an integer, int.Parse throws and the catch block makes
                        // the method return false.
                        mapName.Add(s => s.IdRef, int.Parse(IdRef));
                        C70A_636_dt objc70a01_CTDTDT = DataTableProcess.CreateEntity<C70A_636_dt>(dataRow, mapName,
                            new string[]{null,"isDirty"});
                        objc70a01_CTDTDT.Loai = 1;
                        // A row with a positive ID is kept only when isDirty is true; a positive
                        // ID that is not dirty is skipped. A DBNull isDirty makes the cast throw,
                        // so the whole save fails.
                        if (objc70a01_CTDTDT.ID >0 && (bool)dataRow["isDirty"])
                        {
                            listSave.Add(objc70a01_CTDTDT);
                        }else if (objc70a01_CTDTDT.ID <=0)
                        {
                            // Rows with an ID of zero or less go into listDetele. Both lists are
                            // merged later and passed to AddUpdateDelete.
                            listDetele.Add(objc70a01_CTDTDT);
                        }
                    }
                }

               

                //Thai san
                if (_tableThaiSan.Rows.Count > 0)
                {
                    dataRows = _tableThaiSan.AsEnumerable().Where(w => ConvertProcess.IsNotNullOrEmpty(w["HOTEN"]) && ConvertProcess.IsNotNullOrEmpty(w["TUNGAYDONVIDENGHI"]) && ConvertProcess.IsNotNullOrEmpty(w["SONGAYDONVIDENGHI"])).ToArray();

                    foreach (DataRow dataRow in dataRows)
                    {
                        mapName = new PropertyDefault<C70A_636_dt>();
                        mapName.Add(s => s.IdRef, int.Parse(IdRef));
                        C70A_636_dt objc70a01_CTDTDT = DataTableProcess.CreateEntity<C70A_636_dt>(dataRow, mapName,
                            new string[] { null, "isDirty" });
                        objc70a01_CTDTDT.Loai = 2;
                        if (objc70a01_CTDTDT.ID > 0 && (bool)dataRow["isDirty"])
                        {
                            listSave.Add(objc70a01_CTDTDT);
                        }
                        else if (objc70a01_CTDTDT.ID <=0) 
                        {
                            listDetele.Add(objc70a01_CTDTDT);
                        }
                    }

                }


                //Duong suc
                if (_tableDuongSuc.Rows.Count > 0)
                {
                    dataRows = _tableDuongSuc.AsEnumerable().Where(w => ConvertProcess.IsNotNullOrEmpty(w["HOTEN"]) && ConvertProcess.IsNotNullOrEmpty(w["TUNGAYDONVIDENGHI"]) && ConvertProcess.IsNotNullOrEmpty(w["SONGAYDONVIDENGHI"])).ToArray();

                    foreach (DataRow dataRow in dataRows)
                    {
                        mapName = new PropertyDefault<C70A_636_dt>();
                        mapName.Add(s => s.IdRef, int.Parse(IdRef));
                        if (ConvertProcess.IsNotNullOrEmpty(dataRow[_mapName.NameProperty(x=>x.HoTen)])
                            && ConvertProcess.IsNotNullOrEmpty(dataRow[_mapName.NameProperty(x => x.TuNgayDonViDeNghi)])
                            && ConvertProcess.IsNotNullOrEmpty(dataRow[_mapName.NameProperty(x => x.SoNgayDonViDeNghi)]))
                        {
                            string ngay = dataRow[_mapName.NameProperty(x=>x.SoNgayDonViDeNghi)].ToString();
                            // Zero days, or text that ConvertProcess.ToInt reads as 0, clears the
                            // end date rather than computing one.
                            if (ConvertProcess.ToInt(ngay) ==0)
                            {
                                dataRow[_mapName.NameProperty(x => x.DenNgayDonViDeNghi)] = DBNull.Value;
                            }
                            else
                            {
                                // DateTime.Parse uses the current culture, so the stored
                                // start-date text must match it.
                                DateTime ngaytwo = DateTime.Parse(dataRow[_mapName.NameProperty(x => x.TuNgayDonViDeNghi)].ToString());
                                // The day count includes the start date, so the code adds count
                                // minus one. For example, 5 days from day 1 ends on day 5.
                                TimeSpan time = new TimeSpan(Convert.ToInt32(ngay)-1,0, 0,0);

                                DateTime days = ngaytwo + time;

                                // The end date is written back as dd/MM/yyyy text, and
                                // CreateEntity then reads it from the row.
                                dataRow[_mapName.NameProperty(x=>x.DenNgayDonViDeNghi)] = days.ToString("dd/MM/yyyy");
                            }

                            // Marking the row dirty makes an existing row with a positive ID pass
                            // the save test, so the recomputed end date is persisted.
                            dataRow["isDirty"] = true;
                        }


                        // Clears the end date whenever the start date or day count is empty, so no
                        // outdated end date is mapped.
                        if (ConvertProcess.IsNullOrEmpty(dataRow[_mapName.NameProperty(x => x.TuNgayDonViDeNghi)])
                        || ConvertProcess.IsNullOrEmpty(dataRow[_mapName.NameProperty(x => x.SoNgayDonViDeNghi)]))
                        {
                            dataRow[_mapName.NameProperty(x => x.DenNgayDonViDeNghi)] = DBNull.Value;
                        }

                        C70A_636_dt objc70a01_CTDTDT = DataTableProcess.CreateEntity<C70A_636_dt>(dataRow, mapName,
                            new string[] { null, "isDirty" });
                        objc70a01_CTDTDT.Loai = 3;
                        if (objc70a01_CTDTDT.ID > 0 && (bool)dataRow["isDirty"])
                        {
                            listSave.Add(objc70a01_CTDTDT);
                        }
                        else if (objc70a01_CTDTDT.ID <=0)
                        {
                            listDetele.Add(objc70a01_CTDTDT);
                        }
                    }
                }

                // check true writes status 1; false, as set by SaveTemporary, writes 2. The flag
                // is then reset, so a later plain save writes 1 again.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;

                if(listSave !=null ) listDetele.AddRange(listSave);
             
                // All collected entities, together with IdDelete, go to the service in one call.
                if(listDetele !=null ) _c70adtservice.AddUpdateDelete(listDetele, IdDelete);

                // Reloads the grids so they show what the service stored.
                LoadDetail();
                return true;
               
                
            }
            catch (Exception)
            {
                // On failure the flag is reset and the exception is swallowed; callers only see
                // false.
                check = true;
                return false;
            }
        }

        /// <summary>
        /// Hàm lưu tạm thông tin
        /// </summary>
        public void SaveTemporary()
        {
            ZThreadLoadingFrm.ShowForm("Đang lưu thông tin",0);
           check = false;
           // The result of SaveDetail is ignored, so SaveMaster runs even when the detail save
           // fails.
           SaveDetail();
           SaveMaster();

            // The loading form is closed only on this path, so an exception thrown by SaveMaster
            // would leave it open.
            ZThreadLoadingFrm.CloseForm();

        }


        #endregion
    }
}
