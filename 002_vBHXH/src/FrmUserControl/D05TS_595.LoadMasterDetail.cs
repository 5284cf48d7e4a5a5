/*
 * Fills the master fields and the detail grid for the record keyed by IdRef. LoadDetail walks the
 * template rows stored under reference -1. For each template STT it adds the saved rows of IdRef
 * with that STT, or else one blank row copied from the template. After the table is bound, the
 * grid is set up, totals are recomputed and issaved is set to true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl 
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {

        #region override method

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadMaster()
        {
            var objID = _msService.Get(IdRef);
            // The period label is built from year, month and batch number whether or not a master
            // record exists.
            txtDotKeKhai.Text = "Tháng " + Nam.ToString() + "." + Thang.ToString() + " ĐỢT " + Dot.ToString();
            if (objID != null && objID.ID > 0)
            {
                #region Gan gia tri cho dieu kien loc
                // A null SoSoBHXH or MucChuanNgheo falls back to 0 or an empty string, the same
                // values used when no record is found.
                txtSoSoBHXH.Value = objID.SoSoBHXH.HasValue ? objID.SoSoBHXH.Value : 0;
                txtMucChuanNgheo.Value = objID.MucChuanNgheo == null ? "" : objID.MucChuanNgheo;
                #endregion
            }
            else
            {
                txtSoSoBHXH.Value = 0;
                txtMucChuanNgheo.Value = "";
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadDetail()
        {
            try
            {
                DanhSachTVDelete = new List<int>();
                AddValueListNhanSu();
                DataRow r;
                // Rows under reference -1 serve as the template list of sections, while rows under
                // IdRef hold this record's saved data.
                var listDsTs = _dtService.GetAllByIDRef(-1);
                var listty = _dtService.GetAllByIDRef(int.Parse(IdRef));
                // Reuses the table already bound to the grid, or builds a new one, and empties it
                // before refilling.
                DataTable table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
                table.Clear();
                if (listDsTs != null && listDsTs.Count > 0)
                {
                    foreach (hs_D05TS_595_dt item in listDsTs)
                    {
                        var _dsTypetem = (D05TS595Enum)item.STT.Value;
                        listData = listty.Where(x => x.STT == (int)_dsTypetem && x.IdRef == int.Parse(IdRef)).ToList<hs_D05TS_595_dt>();
                        if (listData != null && listData.Count > 0)
                        {
                            listData.ForEach(delegate(hs_D05TS_595_dt useName)
                            {
                                // Saved rows keep their stored IDs, so the next save updates
                                // them rather than adding them again.
                                DataRow r2 = DataTableProcess.CreateRow<hs_D05TS_595_dt>(table, useName);
                                table.Rows.Add(r2);
                            });
                        }
                        else
                        {

                            // A section with no saved rows gets one row copied from its template.
                            r = DataTableProcess.CreateRow<hs_D05TS_595_dt>(table, item);                                                      //tao ra mot hang rong moi moi
                            // ID 0 marks the row as not yet stored, and ID_TK01 takes a value from
                            // RanDomGuid, which is given listkey, before that value is added to
                            // listkey.
                            r[_mapName.NameProperty(u => u.ID)] = 0;
                            var temp = RanDomGuid(listkey);
                            listkey.Add(temp);
                            r[_mapName.NameProperty(u => u.ID_TK01)] = temp;
                            r[_mapName.NameProperty(u => u.DaCoPhuLuc)] = false;
                            table.Rows.Add(r);
                        }
                    }
                }
                GetDataNhanSu();
                ugDanhSach.DataSource = table;
                InitCombobox();
                ChangeColor(ugDanhSach.DisplayLayout.Bands[0]);
                UpdateGrid(); 
                TinhTongTangGiam(true, true);                
                listThanhVien = _thanhvienSrv.GetListByIdRef(int.Parse(IdRef));
                issaved = true;
            }
            catch (Exception ex)
            {
                // Any failure is shown through ShowException without rethrowing, so the grid may
                // be left partly filled and issaved keeps its previous value.
                FormatProcess.ShowException(ex, false);
            }
        }



        #endregion
    }
}
