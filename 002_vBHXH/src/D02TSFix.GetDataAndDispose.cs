using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TSFix : FunctionControlHasGrid
    {
        /// <summary>
        /// Lấy dữ liệu từ danh sách tờ khai 01
        /// </summary>
        /// <param name="ultraGridTK01"></param>
        /// <param name="dicMap_TK01_D02">ds trường tk01 đc map vào danh sách</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetData(UltraGrid ultraGridTK01, Dictionary<string, string> dicMap_TK01_D02)
        {
            PropertyDefault<hs_TK01TS_dt> mapTK01 = new PropertyDefault<hs_TK01TS_dt>();
            // With no TK01 grid nothing is copied and the value lists are not reloaded either.
            if (ultraGridTK01 != null)
            {

                List<Guid> lstHSDV = new List<Guid>();
                Dictionary<Guid, int> dicKeyRow = new Dictionary<Guid, int>(); //danh sách tk01

                List<int> lstGTCT50Index = new List<int>(); //lstCheck gtct50

                //kiểm tra những tk01 đã import           
                foreach (UltraGridRow ulgr in ultraGridTK01.Rows)
                {
                    // Only TK01 rows whose IDD02 is set and not blank are indexed; all others can
                    // never feed a D02 row.
                    if (ulgr.Cells[mapTK01.NameProperty(p => p.IDD02)].Value != null && !(ulgr.Cells[mapTK01.NameProperty(p => p.IDD02)].Value is DBNull) && ConvertProcess.StrNotNullOrEmpty(ulgr.Cells[mapTK01.NameProperty(p => p.IDD02)].Value.ToString()))
                    {
                        // Two TK01 rows with the same IDD02 make this Add throw, so each IDD02
                        // value may appear only once in the TK01 grid.
                        dicKeyRow.Add(ConvertProcess.CastGuid(ulgr.Cells[mapTK01.NameProperty(p => p.IDD02)].Value), ulgr.Index);
                    }
                }
                //with danh sách d02
                foreach (UltraGridRow ulgrD02 in this.ugDanhSach.Rows)
                {
                    // The CT50 cell must hold a Guid here, since it is cast directly once it is
                    // known to be non-null.
                    if (ulgrD02.Cells[_mapName.NameProperty(p => p.CT50)].Value != null && !(ulgrD02.Cells[_mapName.NameProperty(p => p.CT50)].Value is DBNull)
                        && dicKeyRow.Any(kVPair => kVPair.Key == (Guid) ulgrD02.Cells[_mapName.NameProperty(p => p.CT50)].Value)) //nếu có lưu d02
                    {
                        //found key in dicKeyRow -> ghi nhận dòng trong tk01   
                        foreach (UltraGridRow ulgrTK01 in ultraGridTK01.Rows) //quét từng dòng trong tk01
                        {
                            //nếu dòng tk01 chưa import vào bh -> vẫn còn dc sửa khác đi
                            if (!CheckEnumD02TS.IsColumnEdit(ulgrD02))
                            {
                                // This check depends only on the D02 row, so a non-editable D02
                                // row keeps its values whatever TK01 holds.
                                continue;
                            }

                            if (
                                //ko để trống ct50
                                //nếu ko import từ tk01(lưu d02 rồi, chưa mã hóa ct50 từ tk01)
                                 ulgrTK01.Cells[mapTK01.NameProperty(p => p.IDD02)].Value != null && !(ulgrTK01.Cells[mapTK01.NameProperty(p => p.IDD02)].Value is DBNull)
                                    && ConvertProcess.StrNotNullOrEmpty(ulgrTK01.Cells[mapTK01.NameProperty(p => p.IDD02)].Value.ToString())
                                    && object.Equals(ulgrD02.Cells[_mapName.NameProperty(p => p.CT50)].Value, ulgrTK01.Cells[mapTK01.NameProperty(p => p.IDD02)].Value) //kiểm tra tới iddm tham chiếu để check tk01 và d02
                                )
                            {
                                // Each key is a D02 column and its value the TK01 column copied
                                // into it; both names must exist in their grids.
                                foreach (KeyValuePair<string, string> key in dicMap_TK01_D02)
                                {
                                    ulgrD02.Cells[key.Key].Value = ulgrTK01.Cells[key.Value].Value;//đưa value dựa vào key map
                                }

                                // The first matching TK01 row wins.
                                break;
                            }
                        }
                    }
                }

                //Load lại dữ liệu cho ValueList
                foreach (UltraGridRow row in this.ugDanhSach.Rows)
                {
                    // Every row is reloaded, not only the rows just overwritten, so their
                    // dropdowns match the copied values.
                    LoadValueListToRow(row);
                }
            }
        }

        /// <summary>
        /// Sự kiện click vào link nhắc nhở
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
