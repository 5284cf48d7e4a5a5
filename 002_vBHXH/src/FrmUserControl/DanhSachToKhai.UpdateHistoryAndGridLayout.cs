/*
 * Records send status and transaction history for the declarations listed in the grid ugDSToKhai,
 * and sets that grid's layout. UpdateStatusSendDocucumet picks one of three services from a prefix
 * on the record id. UpdateHistory turns the data rows under one group-by row into history records
 * and saves them in a single call. The grid's InitializeLayout handler sets captions, visibility,
 * widths and edit locks, and groups rows by maLoaiHs.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.Properties;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH;
using System.ServiceModel;
using System.Xml.Serialization;

#endregion
namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        #region HÀM CẬP NHẬT LỊCH SỬ

        /// <summary>
        /// The first three characters of idHoSo choose the service, and the rest is parsed as the
        /// integer id. For example, "HS1245" gives prefix "HS1" and id 245, so the danhsachhoso
        /// service is updated. Any other prefix changes nothing. An id shorter than three
        /// characters makes Substring throw, and a non-numeric remainder makes int.Parse throw.
        /// </summary>
        private void UpdateStatusSendDocucumet(string idHoSo)
        {
            // All three services are resolved from the IoC container on every call, even though at
            // most one is used.
            Ihs_phieugiaonhanService _hoSoService = IoC.Resolve<Ihs_phieugiaonhanService>();
            IdanhsachhosoService _danhsachhosoService = IoC.Resolve<IdanhsachhosoService>();
            Ihs_attachfileService _attachfile = IoC.Resolve<Ihs_attachfileService>();

            string _typeItem = idHoSo.Substring(0, 3);
            string _id = idHoSo.Substring(3);

            if (_typeItem == "HDV")
            {
                _hoSoService.Update_SendDocument(int.Parse(_id));
            }
            else if (_typeItem == "HS1")
            {
                _danhsachhosoService.Update_SendDocument(int.Parse(_id));
            }
            else if (_typeItem == "ATT")
            {
                _attachfile.Update_SendDocument(int.Parse(_id));
            }
        }

        /// <summary>
        /// Ghi dữ liệu xuống database
        /// </summary>
        private void UpdateHistory(InfoUpdateHistory info, UltraGridGroupByRow grouprow, string soHoSo)
        {
            Ilichsugiaodich_dtService _lichSuGiaoDich = IoC.Resolve<Ilichsugiaodich_dtService>();
            System.Collections.IEnumerable _rows = ugDSToKhai.Rows.GetRowEnumerator(GridRowType.GroupByRow, null, null);
            var lstLICHSUGiaoDich = new List<lichsugiaodich_dt>();
            foreach (UltraGridRow row in grouprow.Rows)
            {
                // Rows whose _isRow cell holds a single space are left out of the history.
                if (row.Cells["_isRow"].Value.ToString().Equals(" "))
                    continue;
                // GThang is split on '/', and the text before the slash becomes Thang and the text
                // after it becomes Nam, so "7/24" gives 7 and 24. A value without a slash throws.
                // An empty IsSigned or IsSent cell counts as false; any other text must be "true"
                // or "false" in any letter case, or bool.Parse throws. DuongDan uses the path
                // cell, or else the startup folder joined to link with "/".
                var obj = new lichsugiaodich_dt()
                {
                    IdRef = int.Parse(row.Cells["IdHS"].Value.ToString()),
                    CT1 = row.Cells["maTK"].Value.ToString(),
                    CT2 = row.Cells["hinhthuckhai"].Value.ToString(),
                    CT3 = row.Cells["maLoaiHs"].Value.ToString(),
                    CT4 = row.Cells["tenTK"].Value.ToString(),
                    CT5 = row.Cells["lanPhatSinh"].Value.ToString(),
                    CT6 = info.Type,
                    CT7 = info.Time.ToString("dd-MM-yyyy HH:mm:ss"),
                    CT8 = info.MailSend,
                    CT9 = info.MailTo,
                    Thang = int.Parse(row.Cells["GThang"].Value.ToString().Split('/')[0]),
                    Nam = int.Parse(row.Cells["GThang"].Value.ToString().Split('/')[1]),
                    HoanThanhHS = "0",
                    SoHoSo = soHoSo,
                    CongTyId = DangNhap.ThongTinCongTy.ID,
                    TrangThaiKy = bool.Parse(string.IsNullOrEmpty(row.Cells["IsSigned"].Value.ToString()) ? "false" : row.Cells["IsSigned"].Value.ToString()),
                    TrangThaiGui = bool.Parse(string.IsNullOrEmpty(row.Cells["IsSent"].Value.ToString()) ? "false" : row.Cells["IsSent"].Value.ToString()),
                    DuongDan = string.IsNullOrEmpty(row.Cells["path"].Value.ToString()) ? Application.StartupPath + "/" + row.Cells["link"].Value.ToString() : row.Cells["path"].Value.ToString(),
                    MaTraVe = Const.guilstring,
                };
                lstLICHSUGiaoDich.Add(obj);
            }
            // The list is saved in one call. If every row was skipped, an empty list is passed.
            _lichSuGiaoDich.Add(lstLICHSUGiaoDich);
        }
        #endregion


        #region FORMEVENT

        /// <summary>
        /// Keeps the recipients chosen in the email dialog in _emailTo when that dialog raises
        /// Accept.
        /// </summary>
        private void _frmEmailTo_Accept(object sender, EmailToEventArg e)
        {
            _emailTo = e.EmailTo;
        }

        #endregion

        /// <summary>
        /// Sets up band 0 each time the grid initializes its layout. Any exception, such as a
        /// missing column key, is shown through FormatProcess.ShowException and not rethrown, so
        /// only the settings made before the failing line take effect.
        /// </summary>
        private void ugDSToKhai_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {

                UltraGridBand _bandHoSo = e.Layout.Bands[0];
                _bandHoSo.Columns["tenTK"].Header.Caption = "Tên tờ khai";
                _bandHoSo.Columns["mahoSoGiay"].Header.Caption = "Mã hồ sơ giấy";
                _bandHoSo.Columns["hstt"].Header.Caption = "TT";
                // checkHS shows or hides four columns as a set: _folderLevel, hstt, mahoSoGiay and
                // _isRow.
                if (checkHS == false)
                {
                    _bandHoSo.Columns["_folderLevel"].Hidden = true;
                    _bandHoSo.Columns["hstt"].Hidden = true;
                    _bandHoSo.Columns["mahoSoGiay"].Hidden = true;
                    _bandHoSo.Columns["_isRow"].Hidden = true;

                }
                else
                {
                    _bandHoSo.Columns["_folderLevel"].Hidden = false;
                    _bandHoSo.Columns["hstt"].Hidden = false;
                    _bandHoSo.Columns["mahoSoGiay"].Hidden = false;
                    _bandHoSo.Columns["_isRow"].Hidden = false;

                }
                _bandHoSo.Columns["Chon"].Header.Caption = "Chon";
                _bandHoSo.Columns["Chon"].CellAppearance.TextHAlign = HAlign.Center;
                _bandHoSo.Columns["Chon"].CellAppearance.TextVAlign = VAlign.Middle;
                _bandHoSo.Columns["_folderLevel"].CellAppearance.TextHAlign = HAlign.Center;
                _bandHoSo.Columns["_folderLevel"].CellAppearance.TextVAlign = VAlign.Middle;
                _bandHoSo.Columns["mahoSoGiay"].CellAppearance.TextHAlign = HAlign.Center;
                _bandHoSo.Columns["mahoSoGiay"].CellAppearance.TextVAlign = VAlign.Middle;
                _bandHoSo.Columns["hstt"].CellAppearance.TextHAlign = HAlign.Center;
                _bandHoSo.Columns["hstt"].CellAppearance.TextVAlign = VAlign.Middle;
                _bandHoSo.Columns["lanPhatSinh"].Header.Caption = "Lần phát sinh";
                _bandHoSo.Columns["lanPhatSinh"].Hidden = true;
                _bandHoSo.Columns["GThang"].Header.Caption = "Giá trị tháng";
                _bandHoSo.Columns["GThang"].Hidden = true;
                _bandHoSo.Columns["dataTransfer"].Hidden = true;
                _bandHoSo.Columns["id"].Hidden = true;
                _bandHoSo.Columns["ghiChu"].Hidden = true;
                _bandHoSo.Columns["_hoanth"].Hidden = true;
                _bandHoSo.Columns["_isRow"].Header.Caption = "";
                // The _isRow header gets a checkbox that stays visible whatever the column's
                // hidden state.
                _bandHoSo.Columns["_isRow"].Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                UltraGridLayout _layout = e.Layout;
                UltraGridOverride _override = _layout.Override;
                // AutoFree sizing together with multiline cells lets each row grow to fit wrapped
                // text, such as long declaration names.
                _override.RowSizing = RowSizing.AutoFree;

                _override.CellMultiLine = DefaultableBoolean.True;

                // Outlook group-by view lets the grid show group-by rows above the data rows.
                ugDSToKhai.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                // Passing groupBy true groups rows by maLoaiHs, and descending false keeps the
                // groups in ascending order. The column is hidden further down, so only the group
                // headers show its values.
                ugDSToKhai.DisplayLayout.Bands[0].SortedColumns.Add("maLoaiHs", false, true);


                // Expands every group, including nested ones, so all declarations are visible
                // without clicking.
                ugDSToKhai.Rows.ExpandAll(true);
                // This visits the data rows, including those beneath the group-by rows, and the
                // NoEdit settings apply to their cells.
                System.Collections.IEnumerable _rows = ugDSToKhai.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                foreach (UltraGridRow row in _rows)
                {
                    // These display columns are read-only, while Chon and the checkbox columns
                    // stay editable.
                    row.Cells["tenTK"].Activation = Activation.NoEdit;
                    row.Cells["mahoSoGiay"].Activation = Activation.NoEdit;
                    row.Cells["hstt"].Activation = Activation.NoEdit;
                    row.Cells["lanPhatSinh"].Activation = Activation.NoEdit;
                    row.Cells["GThang"].Activation = Activation.NoEdit;
                }
                // Resetting these appearances makes the active cell and row draw like the other
                // rows.
                ugDSToKhai.DisplayLayout.Override.ActiveCellAppearance.Reset();
                ugDSToKhai.DisplayLayout.Override.ActiveRowAppearance.Reset();

                // _folderLevel and Chon are drawn as checkboxes instead of text.
                ugDSToKhai.DisplayLayout.Bands[0].Columns["_folderLevel"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                // These columns still hold values that UpdateHistory reads by key, such as IdHS,
                // IsSigned, path and link, so they are hidden and not removed.
                ugDSToKhai.DisplayLayout.Bands[0].Columns["IdHS"].Hidden = true;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["maTK"].Hidden = true;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["hinhthuckhai"].Hidden = true;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["maLoaiHs"].Hidden = true;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["IsSigned"].Hidden = true;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["IsSent"].Hidden = true;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["dien"].Hidden = true;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["type"].Hidden = true;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["path"].Hidden = true;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["link"].Hidden = true;

                // Widths are in pixels, and the 200 for tenTK gives the declaration name most of
                // the row.
                ugDSToKhai.DisplayLayout.Bands[0].Columns["tenTK"].Width = 200;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["mahoSoGiay"].Width = 20;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["hstt"].Width = 20;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["_folderLevel"].Width = 15;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["lanPhatSinh"].Width = 20;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["GThang"].Width = 20;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["_isRow"].Width = 20;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["Chon"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                ugDSToKhai.DisplayLayout.Bands[0].Columns["Chon"].Width = 20;

                // The 32-pixel default height leaves room for about two lines of wrapped text.
                ugDSToKhai.DisplayLayout.Override.DefaultRowHeight = 32;

            }
            catch (Exception exception)
            {
                // The false argument and the empty string are passed unchanged to
                // FormatProcess.ShowException, which displays the error instead of letting it
                // leave the event handler.
                FormatProcess.ShowException(exception, false, "");
            }
        }
    }
}
