/*
 * Lets the user pick an Excel file for import and builds helper records for employees. The button
 * handler opens a single-file dialog. A missing file, or one whose extension differs from
 * ExcelExtension, gets an error message; otherwise the path is stored in FileName and Import runs.
 * UpdateLuong_HDLD ties a salary record and a new contract record to an employee, and ToListChucVu
 * turns position names into position objects.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Excel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using Convert = System.Convert;
using NHibernate.Criterion;
using Environment = System.Environment;
using vBHXH.FrmHeThong;

#endregion

namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {
        #region "Excel"


        #endregion

        #region "Import"

        /// <summary>
        /// The salary record is changed in place and not added to any list. The contract is created
        /// here and appended, so each call adds exactly one entry to listAdd_HDLD. Both records get
        /// the employee's Ma as their own code and its ID as MaNhanVien.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateLuong_HDLD(ns_hosonhansu ns, ns_hosonhansu_Luong luong,
            List<ns_hosonhansu_HDLD> listAdd_HDLD)
        {
            var hd = new ns_hosonhansu_HDLD();

            luong.Ma_Luong = ns.Ma;
            luong.MaNhanVien = ns.ID;

            hd.Ma_HDLD = ns.Ma;
            hd.MaNhanVien = ns.ID;
            listAdd_HDLD.Add(hd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnChoosen_Click(object sender, EventArgs e)
        {
            var choosenFile = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                RestoreDirectory = true,
                Title = vBHXH.MainResource.FrmBaoCao_ChoosenFileOfCategory,
                FileName = "",
                Filter = vBHXH.MainResource.FrmBaoCao_FileOfCategory,
                ValidateNames = true,
                SupportMultiDottedExtensions = false,
                Multiselect = false
            };
            // Chỉ khi đã chọn đúng 1 tập tin mới mở tập tin phục vụ import
            if (choosenFile.ShowDialog() == DialogResult.OK)
            {
                // Both checks must pass: the file must still exist, and its extension must equal
                // ExcelExtension, compared ignoring case, so ".XLS" passes as ".xls" does.
                if (!(File.Exists(choosenFile.FileName) &&
                      vBHXH.Static.ExcelExtension.Equals(Path.GetExtension(choosenFile.FileName), StringComparison.OrdinalIgnoreCase)))
                {
                    // Returning here leaves FileName unchanged and skips Import.
                    var messageBox = new FMessage(new Error(), MainResource.textCaption,AlertResource.Error_InvalidFileTemplate);
                    messageBox.Ok();
                    return;
                }
                // FileName is assigned before Import is called.
                FileName = choosenFile.FileName;
                Import();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IList<ns_chucvu> ToListChucVu(IList<string> list)
        {
            // Each string becomes one position, in the same order, with Ma left null and the
            // string as Ten. Duplicates are kept, an empty list gives an empty result, and a null
            // list throws when enumerated.
            IList<ns_chucvu> listChucVu = new List<ns_chucvu>();
            foreach (var item in list)
            {
                var chucVu = new ns_chucvu();
                chucVu.Ma = null;
                chucVu.Ten = item;
                listChucVu.Add(chucVu);
            }
            return listChucVu;
        }

        #endregion
    }
}
