/*
 * Fills the detail grid of this form. LoadDetail loads the saved detail rows for the current
 * reference id and period, plus a template list fetched with id -1. For each template row it adds
 * either the saved rows whose GiaiTrinhTangGiam equals the template's enum description, or else
 * the template row itself. The table is then bound to ugDanhSach and totals are recalculated, and
 * mapping and change handling run only while CheckClickSave is false. LoadValueListToRowChucVu
 * gives one grid row a ChucVu drop-down list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        protected override void LoadDetail()
        {
            try
            {
                // Int32.Parse throws when IdRef is not numeric; the catch below then shows the
                // error and the grid is not rebound.
                _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(Int32.Parse(IdRef), txtDot.Text, D02TSLoai.TSBaoHiem);
                _tableNhanSu = GetTable();
                List<hs_D02TS_959_dt> lstHsD02Ts959Dt = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1,_loai);
                if (lstHsD02Ts959Dt != null && lstHsD02Ts959Dt.Count > 0)
                {
                    DataRow newRow;
                    foreach (hs_D02TS_959_dt item in lstHsD02Ts959Dt)
                    {
                        // The template's STT becomes the enum whose description is the key for
                        // matching saved rows.
                        D02TS959Enum dsTsEnum = (D02TS959Enum)item.STT;
                        if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0 &&
                            _lstHsD02Ts959DTSaoChep.Where(x => x.GiaiTrinhTangGiam == dsTsEnum.GetDescription()).ToList().Count > 0)
                        {
                            List<hs_D02TS_959_dt> lstHsD02Ts959DtSaoChep =
                                _lstHsD02Ts959DTSaoChep.Where(
                                    x => x.GiaiTrinhTangGiam == dsTsEnum.GetDescription()).ToList();
                            foreach (var temp in lstHsD02Ts959DtSaoChep)
                            {
                                newRow = _tableNhanSu.CreateRow<hs_D02TS_959_dt>(temp, new[] { "IsCopy" });
                                newRow["IsCopy"] = false;
                                // The period box is overwritten for each copied row, so the last
                                // matching row's DotTrongThang stays shown.
                                txtDot.Text = temp.DotTrongThang;
                                _tableNhanSu.Rows.Add(newRow);
                            }

                        }
                        else
                        {
                            newRow = _tableNhanSu.CreateRow<hs_D02TS_959_dt>(item, new[] { "IsCopy" });
                            newRow["IsCopy"] = false;
                            // Only rows built from the template get KyHieuThoaThuan reset to 0;
                            // copied rows keep their saved value.
                            newRow["KyHieuThoaThuan"] = 0;
                            _tableNhanSu.Rows.Add(newRow);
                        }
                    }
                }
                ugDanhSach.DataSource = _tableNhanSu;
                TinhCong(true);
                if (!CheckClickSave)
                {
                    MapBBTT(ugDanhSach, d02Change);
                    ChangeData(ugDanhSach, d02Change);
                    CheckClickSave = false;
                }
            }
            catch (Exception exx)
            {
                FormatProcess.ShowException(exx);
            }
        }

        private void LoadValueListToRowChucVu(UltraGridRow ultraRow)
        {
            string value = ultraRow.Cells[_mapName.NameProperty(x => x.ChucVu)].Value.ToString();
            var lst = _iNsChucvuService.GetAll();
            // The value list is rebuilt from every position record on each call.
            var uvl = lst.CreateValueList();
            // The list is attached only when the row already has a ChucVu value, so empty cells
            // keep their previous editor.
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                // Set value list
                ultraRow.Cells[_mapName.NameProperty(x => x.ChucVu)].ValueList = uvl;
            }
        }
    }
}
