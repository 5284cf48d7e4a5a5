/*
 * Handles clicks on cells of the ugDSToKhai declaration grid and turns the clicked row into a file
 * that is then opened for the user. Two export columns share one flow. First the row's ListFile
 * flag is read, and either a stored file is opened directly or the row's TenToKhai, KyKeKhai, Id,
 * LoaiToKhai and ID_HSID cells are parsed into the shared _CommonDvi object and the _idHoSo field.
 * Rows with LoaiToKhai -1 or -2 are served by copying a ready XML file into a dated Export folder.
 * Other rows load a record through _kyKeKhaiSrv and pass it to a form-specific exporter, chosen by
 * comparing TenToKhai with MainResource names; the path that exporter returns goes to
 * FormatProcess.ShowFile. KhauExportHSG mostly produces XML or Excel, while KhauExportHSG2 first
 * checks the Office version and mostly asks for ".docx" output; every path ends in KillLoading and
 * reports exceptions through ShowException.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using vBHXH.Utils;
using sdenum;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using Infragistics.Excel;
using NHibernate;
using NHibernate.Criterion;
using nhibernateHlp;
using System.Xml.Linq;
using System.Xml.Serialization;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Grid ClickCell handler. The column key of the clicked cell selects the action, and every
        /// exit from this method, including early returns and thrown exceptions, passes through the
        /// finally block that calls KillLoading.
        /// </summary>
        private void ugDSToKhai_ClickCell(object sender, ClickCellEventArgs e)
        {
            // A single try covers every case, so a bad cell value (a non-boolean flag, a short
            // name, a malformed period or a wrongly typed Id) is caught below and shown through
            // ShowException instead of escaping the event handler.
            try
            {

                // Clicks on cells with no value do nothing. The return still passes through
                // finally, so KillLoading runs even though UpdateLoading was never called on this
                // path.
                if (e.Cell.Value.IsNullOrEmpty()) return;
                // Only the KhauExportHSG, KhauExportHSG2 and SeeSign1 column keys are handled;
                // clicks in any other column fall out of the switch with no action.
                switch (e.Cell.Column.Key)
                {
                    // This column either opens the file already stored for the row, or builds a
                    // new XML or Excel export from the row's data.
                    case "KhauExportHSG":
                        {
                            // Shows the loading indicator before any file work. The matching
                            // KillLoading sits in the finally block, so the indicator is removed
                            // on every exit from this case, including the early returns below.
                            UpdateLoading(MainResource.TheastLoading_HSG);
                            // ListFile is read from ugDSToKhai.ActiveRow, whereas all the fields
                            // used for the export below are read from e.Cell.Row.
                            String Flag = ugDSToKhai.ActiveRow.Cells["ListFile"].Value.ToString();
                            // An empty flag counts as false. Otherwise bool.Parse accepts "True"
                            // or "False" in any letter case, and any other text throws a
                            // FormatException that the outer catch reports.
                            Boolean filead = !string.IsNullOrEmpty(Flag) ? bool.Parse(Flag) : false;
                            // When the raw flag text equals the RO resource, the shared SoHS value
                            // is emptied. This happens before the direct-open check, so it applies
                            // on both paths.
                            if (Flag == MainResource.RO)
                            {
                                _CommonDvi.SoHS = "";
                            }
                            // A true flag means the row already points to a file. That file is
                            // opened and the method returns without parsing the row or generating
                            // anything.
                            if (filead)
                            {
                               // DuongDan is treated as a path relative to the application's
                               // start-up folder and joined to it with a backslash.
                               string temppath = Application.StartupPath + "\\" + ugDSToKhai.ActiveRow.Cells["DuongDan"].Value.ToString();
                                vBHXH.Utils.FormatProcess.ShowFile(temppath);
                                return;
                            }

                            // From here the clicked row's cells drive the export. An empty
                            // TenToKhai ends the handler with nothing shown.
                            UltraGridRow dr = e.Cell.Row;
                            // TenToKhai does two jobs. It is the template file name for LoaiToKhai
                            // -1/-2, and it is the value the exporter chain below compares
                            // against.
                            var mausoxml = dr.Cells["TenToKhai"].Value.ToString();
                            if (string.IsNullOrEmpty(mausoxml)) return;
                            // Id and LoaiToKhai are unboxed directly to int, so the cells must
                            // hold int values; any other boxed type throws InvalidCastException.
                            // Id is both the key passed to _kyKeKhaiSrv.Getbykey and a part of the
                            // copied XML file name.
                            var type = (int)dr.Cells["Id"].Value;
                            var LoaiToKhai = (int)dr.Cells["LoaiToKhai"].Value;
                            // ID_HSID is kept as text. It is stored in _idHoSo and becomes the
                            // last part of the copied XML file name.
                            String idhsid = dr.Cells["ID_HSID"].Value.ToString();
                            String idEx = idhsid;
                            // After the "Tên tờ khai: " prefix is removed, the first four
                            // characters give MaQuyTrinh, and everything from index 6 gives
                            // TenQuyTrinh, skipping indexes 4 and 5. For "ABCD - Name" this yields
                            // "ABCD" and "Name" (trimmed from " Name"). A remaining text shorter
                            // than six characters throws ArgumentOutOfRangeException.
                            _CommonDvi.MaQuyTrinh = e.Cell.Row.Cells["TenToKhai"].Value.ToString().Replace("Tên tờ khai: ", "").Substring(0, 4).Trim();
                            _CommonDvi.TenQuyTrinh = e.Cell.Row.Cells["TenToKhai"].Value.ToString().Replace("Tên tờ khai: ", "").Substring(6).Trim();
                            // KyKeKhai is read as month/year. The month part is parsed and
                            // zero-padded to two digits, and the year part is kept as text, so
                            // "3/2016" gives KyKeKhaiThang "03" and KyKeKhaiNam "2016". A value
                            // without '/' throws IndexOutOfRangeException, and a non-numeric month
                            // throws FormatException.
                            _CommonDvi.KyKeKhaiThang = string.Format("{0:00}", int.Parse(e.Cell.Row.Cells["KyKeKhai"].Value.ToString().Split('/')[0]));
                            _CommonDvi.KyKeKhaiNam = e.Cell.Row.Cells["KyKeKhai"].Value.ToString().Split('/')[1];
                            // LoaiFile is set to "X" for every export from this column, the same
                            // value KhauExportHSG2 uses.
                            _CommonDvi.LoaiFile = "X";
                            // All _CommonDvi fields and _idHoSo are assigned before any branch
                            // below runs. They therefore already hold this row's values by the
                            // time an export method is called.
                            _idHoSo = idEx;

                            #region ExportToExcelXML

                            // LoaiToKhai -1 and -2 select the path that copies a ready file; every
                            // other value goes to the per-form exporters in the else branch.
                            if (LoaiToKhai == -1 || LoaiToKhai == -2)
                            {
                                String fileRoot2;
                                // -1 takes the template from the folder named by thumucxmldk599
                                // and -2 from the folder named by thumucxmlxh599. The file name
                                // inside either folder is TenToKhai itself.
                                if (LoaiToKhai == -1)
                                {
                                    fileRoot2 = Application.StartupPath + "\\" + MainResource.thumucxmldk599 + "\\" + mausoxml;
                                }
                                else
                                {
                                    fileRoot2 = Application.StartupPath + "\\" + MainResource.thumucxmlxh599 + "\\" + mausoxml;
                                }
                                // The "/" in this custom format is replaced by the current
                                // culture's date separator. With a "/" separator the export folder
                                // therefore becomes nested year, month and day folders under
                                // Export.
                                string str = DateTime.Now.ToString("yyyy/MM/dd");
                                string path22 = Application.StartupPath + "\\Export\\" + str + "\\";
                                // Directory.CreateDirectory creates every missing level of the
                                // path, so the first export on a new day builds the whole dated
                                // folder chain.
                                if (!Directory.Exists(path22))
                                {
                                    Directory.CreateDirectory(path22);
                                }

                                // The segment after the first dot of TenToKhai picks the naming
                                // rule; for "A.GCN-2B-TS.xml" it is "GCN-2B-TS". A name with no
                                // dot throws IndexOutOfRangeException here.
                                string[] getNameFile11 = mausoxml.Split('.');
                                String namefieFCut1 = getNameFile11[1];
                                // This stays empty when the segment matches none of the three
                                // names tested below.
                                String shwPath1 = "";
                                // All three branches build the same pattern: folder, time,
                                // template name, Id and ID_HSID, then ".xml". They differ only in
                                // which resource string is removed from the template name. With
                                // time "14305", stripped name "abc", Id 12 and ID_HSID "77", the
                                // file is 14305_abc_12_77.xml inside the dated folder.
                                if (namefieFCut1.Equals("GCN-2B-TS"))
                                {
                                    // "HHmms" writes two-digit hours and minutes followed by
                                    // seconds without a leading zero, so the time part is five or
                                    // six characters long.
                                    shwPath1 = string.Format("{0}{1}_{2}_{3}_{4}.xml",
                                            path22,
                                            DateTime.Now.ToString("HHmms"),
                                            mausoxml.Replace(MainResource.filexmldelete, "").Replace(MainResource.filexmldeleteD02, ""),
                                            type,
                                            _idHoSo
                                            );
                                }
                                else if (namefieFCut1.Equals("GDYK-HD-TS"))
                                {
                                   // This rule strips filexmldelete and then filexmldeleteD03,
                                   // where the GCN-2B-TS rule strips filexmldeleteD02.
                                   shwPath1 = string.Format("{0}{1}_{2}_{3}_{4}.xml",
                                            path22,
                                            DateTime.Now.ToString("HHmms"),
                                            mausoxml.Replace(MainResource.filexmldelete, "").Replace(MainResource.filexmldeleteD03, ""),
                                            type,
                                            _idHoSo
                                            );
                                }
                                else if (namefieFCut1.Equals("XNDT-TS"))
                                {
                                     // This rule strips filexmldelete and then filexmldeleteD05;
                                     // it uses _idHoSo, like the two rules above.
                                     shwPath1 = string.Format("{0}{1}_{2}_{3}_{4}.xml",
                                            path22,
                                            DateTime.Now.ToString("HHmms"),
                                            mausoxml.Replace(MainResource.filexmldelete, "").Replace(MainResource.filexmldeleteD05, ""),
                                            type,
                                            _idHoSo
                                            );
                                }
                                // The copy happens only when the template exists. Overwrite is
                                // true, so a file already at the target path (same second, name,
                                // Id and ID_HSID) is replaced.
                                if (File.Exists(fileRoot2))
                                {
                                    File.Copy(fileRoot2, shwPath1, true);
                                }
                                // ShowFile is called with the target path whether or not the copy
                                // took place.
                                vBHXH.Utils.FormatProcess.ShowFile(shwPath1);
                            }
                            else
                            {
                                // For all other LoaiToKhai values, the row's Id is looked up
                                // through _kyKeKhaiSrv. The result is passed to whichever exporter
                                // matches TenToKhai below.
                                var kykekhai = _kyKeKhaiSrv.Getbykey(type);
                                // The chain is tested from top to bottom and the first match wins.
                                // Most tests are exact Equals, but this one and the txtd01ts test
                                // further down also accept names that start with a resource
                                // string. Each exporter gets an empty second argument, and the
                                // path it returns is opened with ShowFile. A name matching no test
                                // ends the case without opening anything.
                                if (mausoxml.Equals(MainResource.tokhai_d02ts595) || mausoxml.StartsWith(MainResource.tokhai_d02ts_tk01595))
                                {
                                    // Names equal to tokhai_d02ts595, or starting with
                                    // tokhai_d02ts_tk01595, share D02TS_595_ExportXML.
                                    var fileOutput = D02TS_595_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk01ts_d02595))
                                {
                                    // Because the prefix test above runs first, a name that equals
                                    // tokhai_tk01ts_d02595 reaches this branch only if it does not
                                    // also start with tokhai_d02ts_tk01595.
                                    var fileOutput = TK01TS_D02_595_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk01ts595))
                                {
                                    var fileOutput = TK01TS_595_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk03ts595))
                                {
                                    var fileOutput = TK03TS_595_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_bangke595))
                                {
                                    var fileOutput = D01TS_595_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_d03ts595))
                                {
                                    var fileOutput = D03TS_595_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk01ts_d03595))
                                {
                                    var fileOutput = TK01TS_D03_595_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_d05ts595))
                                {
                                    var fileOutput = D05TS_595_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk01ts_d05595))
                                {
                                    var fileOutput = TK01TS_D05_595_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_c70ahd636))
                                {
                                    // From here the tokhai_*636 names map one-to-one onto
                                    // C70A_636_ExportXML and the DT01 to DT11 exporters.
                                    var fileOutput = C70A_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_bv01636))
                                {
                                    var fileOutput = DT01_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gcn2636))
                                {
                                    var fileOutput = DT02_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gcs636))
                                {
                                    var fileOutput = DT03_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gdyk636))
                                {
                                    var fileOutput = DT04_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_xndt636))
                                {
                                    var fileOutput = DT05_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_ttba636))
                                {
                                    var fileOutput = DT06_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gkstl636))
                                {
                                    var fileOutput = DT07_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gkttl636))
                                {
                                    var fileOutput = DT08_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_nnc636))
                                {
                                    var fileOutput = DT09_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_ttmth636))
                                {
                                    var fileOutput = DT10_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tdgdt636))
                                {
                                    var fileOutput = DT11_636_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtM01HSB))
                                {
                                    // txtM01HSB goes to an XML exporter, while the hsg_* names
                                    // that follow use generic Excel exporters driven by a
                                    // template.
                                    var fileOutput = M01B_HSB_166_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_02_ds))
                                {
                                    // The one-type HSG_ExportExcel overload takes one entity type,
                                    // its service and an Excel template constant.
                                    var fileOutput = HSG_ExportExcel<hsg_02_DS, Ihsg_02_DSService>(kykekhai, "", _hsg_02_DSSrv, TemplateExcel.HSG_02_DS);
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_01a_dsns))
                                {
                                    // The two-type overload takes a pair of entity types with
                                    // their services (the _dt and _ms pair) plus the HSG_01A_DSNS
                                    // template.
                                    var fileOutput = HSG_ExportExcel<hsg_01A_DSNS_dt, hsg_01A_DSNS_ms, Ihsg_01A_DSNS_dtService, Ihsg_01A_DSNS_msService>(kykekhai, "", _hsg_01A_DSNS_dtSrv, _hsg_01A_DSNS_msSrv, TemplateExcel.HSG_01A_DSNS);


                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_02a))
                                {
                                    // The same two-type overload, here with the hsg_02A pair and
                                    // the HSG_02A template.
                                    var fileOutput = HSG_ExportExcel<hsg_02A_dt, hsg_02A_ms, Ihsg_02A_dtService, Ihsg_02A_msService>(kykekhai, "", _hsg_02A_dtSrv, _hsg_02A_msSrv, TemplateExcel.HSG_02A);
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn959_301))
                                {
                                    // txtpgn959_301 and txtpgn959_301_22022016 each have their own
                                    // exporter, as do txtpgn601 and txtpgn959 below.
                                    var fileOutput = TB3590301_959_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn959_301_22022016))
                                {
                                    var fileOutput = TB3590301_959_22022016_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn601))
                                {
                                    var fileOutput = PGN_601_ExportExcel(kykekhai, "");

                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn959))
                                {
                                    var fileOutput = TB3590321_959_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.StartsWith(MainResource.txtd01ts1) || mausoxml.StartsWith(MainResource.txtd01ts2) || mausoxml.StartsWith(MainResource.txtd01ts))
                                {
                                    // This is the only exporter in the chain that also receives
                                    // the template name and LoaiToKhai. Any name starting with
                                    // txtd01ts1, txtd01ts2 or txtd01ts reaches it, provided no
                                    // earlier exact test has matched.
                                    var fileOutput = D01TS_ExportExcel(kykekhai, mausoxml, LoaiToKhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70ahd959))
                                {
                                    // txtc70ahd959 and txtc70ahd9592 both call
                                    // C70A_HD_959_ExportExcel.
                                    var fileOutput = C70A_HD_959_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70ahd9592))
                                {
                                    var fileOutput = C70A_HD_959_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpa1959))
                                {
                                    // The six txtc70bhd* names (pa1, pa2, pb1, pb2, pc, pe) all
                                    // call C70B_HD_ExportExcel with identical arguments. The
                                    // method therefore receives no indication of which of the six
                                    // names matched.
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpa2959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpb1959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpb2959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpc959))
                                {
                                   var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpe959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc65hd959))
                                {
                                    // txtc65hd959, the txt12/13/14hsb959 names and txtpgn606 each
                                    // map to their own Excel exporter.
                                    var fileOutput = C65HD_959_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txt12hsb959))
                                {
                                    var fileOutput = HSB_12_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txt13hsb959))
                                {
                                    var fileOutput = HSB_13_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txt14hsb959))
                                {
                                    var fileOutput = HSB_14_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn606))
                                {
                                    var fileOutput = PGN_606_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtM05AHSB))
                                {
                                    // txtM05AHSB and txtDNHDKCB close the chain with XML
                                    // exporters; any other name falls through without output.
                                    var fileOutput = M05A_HSB_3968_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtDNHDKCB))
                                {
                                    var fileOutput = DNHDKCB_3968_ExportXML(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                              
                             
                            }
                            #endregion
                            // Leaves the switch; the finally block then removes the loading
                            // indicator.
                            break;
                        }
                    //Hồ sơ E có thể điều dưng xuất ra file word
                    case "KhauExportHSG2":
                        {
                            // The Office version check runs before UpdateLoading. If it fails, an
                            // error message is shown and the handler returns, and finally still
                            // calls KillLoading.
                            if (!FormatProcess.CheckOfficeVersion())
                            {
                                ZMessageNotify.Ok(AlertResource.Error_VersionOffice, MainResource.ERR);
                                return;
                            }

                            UpdateLoading(MainResource.TheastLoading_HSG);
                            // ListFile is handled as in KhauExportHSG: an empty value counts as
                            // false, non-boolean text throws, and a value equal to RO clears SoHS.
                            String Flagv = ugDSToKhai.ActiveRow.Cells["ListFile"].Value.ToString();
                            Boolean fileadv = !string.IsNullOrEmpty(Flagv) ? bool.Parse(Flagv) : false;
                            if (Flagv == MainResource.RO)
                            {
                                _CommonDvi.SoHS = "";
                            }
                            if (fileadv)
                            {

                                // Unlike KhauExportHSG, the stored path is read from the ducuong
                                // cell and passed to ShowFile as it is, without being joined to
                                // Application.StartupPath.
                                vBHXH.Utils.FormatProcess.ShowFile(ugDSToKhai.ActiveRow.Cells["ducuong"].Value.ToString());
                                return;
                            }

                            // Row parsing here matches KhauExportHSG. The same Substring and Split
                            // rules apply, with the same exceptions for short names or periods
                            // without a '/'.
                            UltraGridRow dr = e.Cell.Row;
                            var mausoxml = dr.Cells["TenToKhai"].Value.ToString();

                            if (string.IsNullOrEmpty(mausoxml)) return;

                            var type = (int)dr.Cells["Id"].Value;
                            var LoaiToKhai = (int)dr.Cells["LoaiToKhai"].Value;
                            String idhsid = dr.Cells["ID_HSID"].Value.ToString();
                            // ID_HSID goes straight into _idHoSo. The copied XML file name uses
                            // the local idhsid, which holds the same text.
                            _idHoSo = idhsid;
                            _CommonDvi.MaQuyTrinh = e.Cell.Row.Cells["TenToKhai"].Value.ToString().Replace("Tên tờ khai: ", "").Substring(0, 4).Trim();
                            _CommonDvi.TenQuyTrinh = e.Cell.Row.Cells["TenToKhai"].Value.ToString().Replace("Tên tờ khai: ", "").Substring(6).Trim();
                            _CommonDvi.KyKeKhaiThang = string.Format("{0:00}", int.Parse(e.Cell.Row.Cells["KyKeKhai"].Value.ToString().Split('/')[0]));
                            _CommonDvi.KyKeKhaiNam = e.Cell.Row.Cells["KyKeKhai"].Value.ToString().Split('/')[1];
                            _CommonDvi.LoaiFile = "X";

                            #region ExportToExcelXML

                            // The LoaiToKhai -1/-2 path copies an XML template exactly as in
                            // KhauExportHSG, so this column also yields an .xml file for those
                            // rows.
                            if (LoaiToKhai == -1 || LoaiToKhai == -2)
                            {
                                String fileRoot;
                                if (LoaiToKhai == -1)
                                {
                                    fileRoot = Application.StartupPath + "\\" + MainResource.thumucxmldk599 + "\\" + mausoxml;
                                }
                                else
                                {
                                    fileRoot = Application.StartupPath + "\\" + MainResource.thumucxmlxh599 + "\\" + mausoxml;
                                }
                                string str = DateTime.Now.ToString("yyyy/MM/dd");
                                string path22 = Application.StartupPath + "\\Export\\" + str + "\\";
                                if (!Directory.Exists(path22))
                                {
                                    Directory.CreateDirectory(path22);
                                }

                                // A TenToKhai without a dot throws IndexOutOfRangeException here.
                                // The segment after the first dot selects one of the three naming
                                // rules, and shwPath stays empty when none of them matches.
                                string[] getNameFile11 = mausoxml.Split('.');
                                String namefieFCut1 = getNameFile11[1];
                                String shwPath = "";

                                if (namefieFCut1.Equals("GCN-2B-TS"))
                                {
                                    // The file name pattern is the same as in KhauExportHSG:
                                    // folder, HHmms time, stripped template name, Id and ID_HSID,
                                    // then ".xml".
                                    shwPath = string.Format("{0}{1}_{2}_{3}_{4}.xml",
                                            path22,
                                            DateTime.Now.ToString("HHmms"),
                                            mausoxml.Replace(MainResource.filexmldelete, "").Replace(MainResource.filexmldeleteD02, ""),
                                            type,
                                            idhsid
                                            );
                                }
                                else if (namefieFCut1.Equals("GDYK-HD-TS"))
                                {
                                    shwPath = string.Format("{0}{1}_{2}_{3}_{4}.xml",
                                            path22,
                                            DateTime.Now.ToString("HHmms"),
                                            mausoxml.Replace(MainResource.filexmldelete, "").Replace(MainResource.filexmldeleteD03, ""),
                                            type,
                                            idhsid
                                            );
                                }
                                else if (namefieFCut1.Equals("XNDT-TS"))
                                {
                                    shwPath = string.Format("{0}{1}_{2}_{3}_{4}.xml",
                                            path22,
                                            DateTime.Now.ToString("HHmms"),
                                            mausoxml.Replace(MainResource.filexmldelete, "").Replace(MainResource.filexmldeleteD05, ""),
                                            type,
                                            idhsid
                                            );
                                }
                                // If the template is absent no copy happens, but ShowFile is still
                                // called with shwPath. An existing file at that path is
                                // overwritten.
                                if (File.Exists(fileRoot))
                                {
                                    File.Copy(fileRoot, shwPath, true);
                                }
                                
                                vBHXH.Utils.FormatProcess.ShowFile(shwPath);
                            }
                            else
                            {
                                // Most exporters here receive ".docx" as the second argument.
                                // Several forms switch to *_ExportDOCX methods (the TK01TS
                                // variants, the HSG Word forms, M05A and DNHDKCB), while D02TS,
                                // TK03TS, D03TS, D05TS and the 636 forms keep their *_ExportXML
                                // methods with ".docx".
                                var kykekhai = _kyKeKhaiSrv.Getbykey(type);
                                // As in KhauExportHSG, names equal to tokhai_d02ts595 or starting
                                // with tokhai_d02ts_tk01595 share one exporter, and the first
                                // matching test wins.
                                if (mausoxml.Equals(MainResource.tokhai_d02ts595) || mausoxml.StartsWith(MainResource.tokhai_d02ts_tk01595))
                                {
                                    var fileOutput = D02TS_595_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk01ts_d02595))
                                {
                                    // The TK01TS variants for D02, D03 and D05 call
                                    // TK01TS_*_ExportDOCX methods here instead of the *_ExportXML
                                    // methods used by KhauExportHSG.
                                    var fileOutput = TK01TS_D02_595_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk01ts595))
                                {
                                    var fileOutput = TK01TS_595_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk03ts595))
                                {
                                    var fileOutput = TK03TS_595_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_bangke595))
                                {
                                    // In this column tokhai_bangke595 calls D01TS_595_ExportHTML
                                    // rather than D01TS_595_ExportXML.
                                    var fileOutput = D01TS_595_ExportHTML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_d03ts595))
                                {
                                    var fileOutput = D03TS_595_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk01ts_d03595))
                                {
                                    var fileOutput = TK01TS_D03_595_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_d05ts595))
                                {
                                    var fileOutput = D05TS_595_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_tk01ts_d05595))
                                {
                                    var fileOutput = TK01TS_D05_595_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_c70ahd636))
                                {
                                    // The 636 forms call the same exporters as in KhauExportHSG,
                                    // here passing ".docx" instead of an empty string.
                                    var fileOutput = C70A_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_bv01636))
                                {
                                    var fileOutput = DT01_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gcn2636))
                                {
                                    var fileOutput = DT02_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gcs636))
                                {
                                    var fileOutput = DT03_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gdyk636))
                                {
                                    var fileOutput = DT04_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_xndt636))
                                {
                                    var fileOutput = DT05_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_ttba636))
                                {
                                    var fileOutput = DT06_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gkstl636))
                                {
                                    var fileOutput = DT07_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_gkttl636))
                                {
                                    var fileOutput = DT08_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_nnc636))
                                {
                                    var fileOutput = DT09_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.tokhai_ttmth636))
                                {
                                    var fileOutput = DT10_636_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }

                                else if (mausoxml.Equals(MainResource.txtM01HSB))
                                {
                                    var fileOutput = M01B_HSB_166_ExportXML(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_02_ds))
                                {
                                    // The HSG Excel forms keep an empty second argument, so they
                                    // make exactly the same calls as in KhauExportHSG.
                                    var fileOutput = HSG_ExportExcel<hsg_02_DS, Ihsg_02_DSService>(kykekhai, "", _hsg_02_DSSrv, TemplateExcel.HSG_02_DS);
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_01a_dsns))
                                {
                                    var fileOutput = HSG_ExportExcel<hsg_01A_DSNS_dt, hsg_01A_DSNS_ms, Ihsg_01A_DSNS_dtService, Ihsg_01A_DSNS_msService>(kykekhai, "", _hsg_01A_DSNS_dtSrv, _hsg_01A_DSNS_msSrv, TemplateExcel.HSG_01A_DSNS);
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_01_bb))
                                {
                                    // hsg_01_bb, hsg_16_hsb, hsg_09a_hsb, hsg_tk1_ts and hsg_pgn
                                    // are handled only in this column, each by a DOCX exporter.
                                    // hsg_tk1_ts reuses TK01TS_595_ExportDOCX, the method also
                                    // used for tokhai_tk01ts595.
                                    var fileOutput = HSG_623_01BBGNS_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_16_hsb))
                                {
                                    var fileOutput = HSG_207_16HSB_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_09a_hsb))
                                {
                                    var fileOutput = HSG_09A_HSB_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_tk1_ts))
                                {
                                    var fileOutput = TK01TS_595_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_02a))
                                {
                                    var fileOutput = HSG_ExportExcel<hsg_02A_dt, hsg_02A_ms, Ihsg_02A_dtService, Ihsg_02A_msService>(kykekhai, "", _hsg_02A_dtSrv, _hsg_02A_msSrv, TemplateExcel.HSG_02A);
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.hsg_pgn))
                                {
                                    var fileOutput = HSG_PGN_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txt12hsb959))
                                {
                                    // The HSB, PGN, C65 and TB exporters in this column are the
                                    // *_Xuat variants, again with an empty second argument. The
                                    // C70A and C70B names call the same methods as in
                                    // KhauExportHSG.
                                    var fileOutput = HSB_12_ExportExcel_Xuat(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txt13hsb959))
                                {
                                    var fileOutput = HSB_13_ExportExcel_Xuat(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txt14hsb959))
                                {
                                    var fileOutput = HSB_14_ExportExcel_Xuat(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn606))
                                {
                                    var fileOutput = PGN_606_ExportExcel_Xuat(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc65hd959))
                                {
                                    var fileOutput = C65HD_959_ExportExcel_Xuat(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70ahd959))
                                {
                                    var fileOutput = C70A_HD_959_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70ahd9592))
                                {
                                    var fileOutput = C70A_HD_959_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpa1959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpa2959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpb1959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpb2959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpc959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtc70bhdpe959))
                                {
                                    var fileOutput = C70B_HD_ExportExcel(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.StartsWith(MainResource.txtd01ts1) || mausoxml.StartsWith(MainResource.txtd01ts2) || mausoxml.StartsWith(MainResource.txtd01ts))
                                {
                                    // The txtd01ts prefix group calls D01TS_ExportExcel_Xuat with
                                    // the same template-name and LoaiToKhai arguments that
                                    // KhauExportHSG passes to D01TS_ExportExcel.
                                    var fileOutput = D01TS_ExportExcel_Xuat(kykekhai, mausoxml, LoaiToKhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn959))
                                {
                                    var fileOutput = TB3590321_959_ExportExcel_Xuat(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn959_301))
                                {
                                    var fileOutput = TB3590301_959_ExportExcel_Xuat(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn959_301_22022016))
                                {
                                    var fileOutput = TB3590301_959_22022016_ExportExcel_Xuat(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtpgn601))
                                {
                                    var fileOutput = PGN_601_ExportExcel_Xuat(kykekhai, "");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtM05AHSB))
                                {
                                    // M05A and DNHDKCB use their DOCX exporters with ".docx"; a
                                    // name matching no test here ends the case with nothing
                                    // opened.
                                    var fileOutput = M05A_HSB_3968_ExportDOCX(kykekhai, ".docx");
                                    FormatProcess.ShowFile(fileOutput);
                                }
                                else if (mausoxml.Equals(MainResource.txtDNHDKCB))
                                {
                                    var fileOutput = DNHDKCB_3968_ExportDOCX(kykekhai, ".docx");
                                     FormatProcess.ShowFile(fileOutput);
                                }
                            }
                            #endregion
                            // Leaves the switch; KillLoading then runs in the finally block.
                            break;
                        }

                    // A SeeSign1 click raises no loading indicator, but the finally block still
                    // calls KillLoading.
                    case "SeeSign1":
                        {
                            // Requests an enumerator over the grid's data rows with null band
                            // arguments, then leaves the switch.
                            var nglist = ugDSToKhai.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                            break;
                        }

                }
            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }
            finally { KillLoading(); }
        }
    }
}
