/*
 * Relabels the CT01 column of the ugDanhSach grid in one pass. Rows that
 * CheckEnumD02TS595.IsColumnEdit accepts get a fixed label, and other rows act as group headers
 * that are locked and bolded. Any exception is passed to FormatProcess.ShowException instead of
 * propagating.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// chức năng đánh số thứ tự
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Stt()
        {
            try
            {
                var boDemTong = ugDanhSach.Rows.Count;
                if (boDemTong > 0)
                {
                    var demDongDuocSua = 0;
                    // Holds the CT01 text of the most recent header row, and stays empty until a
                    // header is seen.
                    var loai = "";
                    foreach (UltraGridRow row in ugDanhSach.Rows)
                    {

                        var loaiHienTai = row.Cells[_mapName.NameProperty(x => x.CT01)].Value.ToString();
                        // For example, with rows editable, header, editable, the first row gets
                        // the "I.1" label because loai is still empty, and the third gets the
                        // "I.2" label.
                        if (CheckEnumD02TS595.IsColumnEdit(row))
                        {
                            demDongDuocSua++;
                            row.Cells[_mapName.NameProperty(x => x.CT01)].Value = string.IsNullOrEmpty(loai) ?
                                string.Format("I.1 Số thoái thu" + " " + "(Bằng tổng mã số 1.2.1; 1.2.2;"+" "+"1.2.3+"+" "+ "dòng 4.2 (D20-TS); 5.2 (D21-TS);"+" "+ "6.2 (D22a,b,-TS); 7.2 (D26a-TS);"+" "+"9.2 dòng 12.3 (D09-TS))"+" "+" (đồng)", demDongDuocSua.ToString())
                               : string.Format(" I.2 Số truy thu, truy lĩnh" + " " + "(Bằng tổng mã số 2.2.1; 2.2.1;" + " " + "2.2.3+ " + " " + "dòng 4.3(D20-TS); 5.3 ((D21-TS);" + " " + "6.3 (D22a,b-TS);" + " " + "7.3 (D26a-TS); 9.3 dòng 12.6 (D09-TS))" + " " + "(đồng)", loai, demDongDuocSua.ToString());
                        }
                        else
                        {
                            // A header restarts the count for the rows beneath it.
                            demDongDuocSua = 0;
                            loai = loaiHienTai;
                            foreach (UltraGridCell item in row.Cells)
                            {
                                // Header cells are made read-only and bold so they stand apart
                                // from the data rows.
                                item.Activation = Activation.NoEdit;
                                item.Appearance.FontData.Bold = DefaultableBoolean.True;
                            }
                        }



                    }
                    // Clears any row selection left after relabeling.
                    ugDanhSach.Selected.Rows.Clear();

                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
