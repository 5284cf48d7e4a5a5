/*
 * Lets the user pick a source period (year, month and batch of kykekhai records with the same Loai
 * and company as the record passed in) and one record from that period, then returns the chosen
 * record's ID and a replace-or-append choice to the caller. The constructor loads the distinct
 * (Thang, Nam, Dot) triples once into lstKykekhais and fills the three combos from them. Each
 * combo's selection change reruns LoadLanPhatSinh, which queries the service again and binds the
 * matching records, minus IdRef, to ucbLanPhatSinh with the first row selected. The accept button
 * stores that ID in IdrefSaoChep and the option in khongXoa, then closes with OK. The generic
 * ShowDialog overloads wrap this: after OK they call the caller's getList with the chosen ID and
 * turn the returned objects into a DataTable through GetDb, matching columns to properties by
 * name.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Results come back through properties rather than the return value: IdrefSaoChep and khongXoa
    /// after accept, and AddNew and Table after a ShowDialog overload.
    /// </summary>
    public class FrmCopyData : BaseDialogForm
    {
        /// <summary>
        /// Resolved from the IoC container in the constructor; both the constructor and
        /// LoadLanPhatSinh read records through its GetAll and filter the result with LINQ.
        /// </summary>
        private readonly IkykekhaiService _kykekhaiSrv;
        /// <summary>
        /// Holds the text of the passed record's Loai; the queries here compare against
        /// Kykekhai.Loai itself, not this string.
        /// </summary>
        private string loai;
        /// <summary>
        /// ID of the record picked on accept; it is 0 after construction and after the close
        /// button.
        /// </summary>
        private int idrefSaoChep;
        private int idRef;
        private bool addNew;
        /// <summary>
        /// Backing field for khongXoa: true when the second option (value "True", "Nối thêm dữ liệu
        /// mới") was checked on accept.
        /// </summary>
        private bool SuaDotDangSua;
        /// <summary>
        /// Starts as an empty table, is set to null by the close button, and is replaced by the
        /// GetDb result (possibly null) in the ShowDialog overloads.
        /// </summary>
        private DataTable table;
        private int donviId;
        /// <summary>
        /// The record the dialog was opened for; its Loai and CongTyId scope every query here.
        /// </summary>
        private kykekhai _kykekhai;

        public string Loai { get => loai; set => loai = value; }
        public int IdRef { get => idRef; set => idRef = value; }
        public bool AddNew { get => addNew; set => addNew = value; }
        public DataTable Table { get => table; set => table = value; }
        public int donviID { get => donviId; set => donviId = value; }
        private kykekhai Kykekhai { get => _kykekhai; set => _kykekhai = value; }
        public int IdrefSaoChep { get => idrefSaoChep; set => idrefSaoChep = value; }
        public bool khongXoa { get => SuaDotDangSua; set => SuaDotDangSua = value; }
        /// <summary>
        /// Reads the form's own DialogResult, so it stays true after an accept even when a
        /// ShowDialog overload returns Cancel because getList gave no rows.
        /// </summary>
        public bool isSaoChep => DialogResult == DialogResult.OK;

        /// <summary>
        /// Distinct (Thang, Nam, Dot) triples of matching records, built once in the constructor;
        /// the year handler filters months from it without another query.
        /// </summary>
        private List<kykekhai> lstKykekhais = new List<kykekhai>();
        /// <summary>
        /// Requires a non-null kykekhai, since its Loai is read at once; idRef becomes IdRef, the
        /// record LoadLanPhatSinh leaves out of the choices.
        /// </summary>
        public FrmCopyData(string loai, int idRef, kykekhai kykekhai)
        {
            InitializeComponent();
            //Method Event
            this.cbbNam.SelectionChanged += new System.EventHandler(this.cbbNam_SelectionChanged);
            this.cbbThang.SelectionChanged += new System.EventHandler(this.cbbThang_SelectionChanged);
            this.cbbDot.SelectionChanged += new System.EventHandler(this.cbbDot_SelectionChanged);
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

            _kykekhaiSrv = IoC.Resolve<IkykekhaiService>();
            idrefSaoChep = 0;
            table = new DataTable();
            Loai = kykekhai.Loai.ToString();
            this.IdRef = idRef;
            Kykekhai = kykekhai;
            // Grouping on the three fields and projecting kykekhai objects that carry only Dot,
            // Thang and Nam gives one entry per period; for example, records for month 1/2023
            // batch 1 (twice) and month 2/2023 batch 1 become two entries.
            lstKykekhais = _kykekhaiSrv.GetAll()
            .Where(a => a.Loai == kykekhai.Loai && a.CongTyId == this.Kykekhai.CongTyId)
            .GroupBy(a => new { a.Thang, a.Nam, a.Dot })
            .Select(g => new kykekhai { Dot = g.Key.Dot, Thang = g.Key.Thang, Nam = g.Key.Nam })
            .ToList();
            // Years appear in the order GroupBy first meets them, with no sort.
            cbbNam.DataSource = lstKykekhais
                .GroupBy(a => a.Nam)
                .Select(g => g.Key)
                .ToList();
            // The same grouping is recomputed so IndexOf finds the current year at its position in
            // the combo's list; when the current year is absent, the combo's default selection is
            // left alone.
            if (lstKykekhais.Any(c => c.Nam == DateTime.Now.Year))
                cbbNam.SelectedIndex = lstKykekhais.GroupBy(c => c.Nam).Select(g => g.Key).ToList().IndexOf(DateTime.Now.Year);
            // Months are taken across all years, made distinct and sorted ascending, so [3, 1, 3,
            // 12] becomes [1, 3, 12]; the year handler later narrows this list.
            var r = lstKykekhais
                .GroupBy(a => a.Thang)
                .Select(g => g.Key)
                .ToList();
            r.Sort();
            cbbThang.DataSource = r;
            // Batches are taken across every year and month, and no handler sorts or narrows this
            // list.
            cbbDot.DataSource = lstKykekhais
                .GroupBy(a => a.Dot)
                .Select(g => g.Key)
                .ToList();
        }
        /// <summary>
        /// Lấy danh sách tháng qua năm chọn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbNam_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbbNam.SelectedItem == null) return;
                var valueListItem = cbbNam.SelectedItem;
                // DataValue is cast straight to int, so the year list must hold ints; a year with
                // periods in months 5, 2 and 5 gives [2, 5].
                var lstThang = lstKykekhais.Where(a => a.Nam == (int)valueListItem.DataValue).OrderBy(a => a.Thang).GroupBy(a => a.Thang).Select(g => g.Key).ToList();
                // When the chosen year has no months, the previous month list stays.
                if (lstThang.Count > 0)
                    cbbThang.DataSource = lstThang;

                // Rebinds the record list for the new year, month and batch combination.
                LoadLanPhatSinh();

            }
            catch (Exception ex)
            {
                // Errors are shown through FormatProcess instead of propagating out of the
                // control's event.
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Chọn tháng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbThang_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                LoadLanPhatSinh();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Lấy đợt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbDot_SelectionChanged(object sender, EventArgs e)
        {
            try
            {

                LoadLanPhatSinh();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Load lần phát sinh
        /// </summary>
        private void LoadLanPhatSinh()
        {
            try
            {
                // All three combos need a selection; otherwise the record combo keeps whatever it
                // last held.
                if (cbbNam.SelectedItem == null) return;
                if (cbbThang.SelectedItem == null) return;
                if (cbbDot.SelectedItem == null) return;
                // Each selection's text is later converted with ConvertProcess.ConvertToInt for
                // the comparisons.
                string nam = cbbNam.SelectedItem.ToString(),
                       thang = cbbThang.SelectedItem.ToString(),
                       dot = cbbDot.SelectedItem.ToString();
                // Every record of the chosen period for the same Loai and company, including the
                // one being edited.
                var vLanPhatSinh = _kykekhaiSrv.GetAll().Where(c => c.Thang == ConvertProcess.ConvertToInt(thang) && c.Nam == ConvertProcess.ConvertToInt(nam) && c.Dot == ConvertProcess.ConvertToInt(dot) && c.Loai == this.Kykekhai.Loai && c.CongTyId == Kykekhai.CongTyId);
                // Picking a period whose only batch is the record being edited (IdRef) is refused.
                // The selection is cleared so nothing from another period can be accepted.
                if (vLanPhatSinh.Any(c => c.ID == IdRef) && vLanPhatSinh.All(c => c.ID == IdRef))
                {
                    MessageBox.Show("Ghi tăng, giảm không được vượt quá số lượng thực tế phát sinh. Vui lòng cập nhật lại số liệu");
                    ucbLanPhatSinh.SelectedRow = null;
                    return;
                }
                // Same filter without the edited record: with IdRef 12 and records {12, 15, 18}
                // this gives [15, 18].
                var lstLanPhatSinh = _kykekhaiSrv.GetAll().Where(c => c.Thang == ConvertProcess.ConvertToInt(thang) && c.Nam == ConvertProcess.ConvertToInt(nam) && c.Dot == ConvertProcess.ConvertToInt(dot) && c.Loai == this.Kykekhai.Loai && c.CongTyId == Kykekhai.CongTyId && c.ID != IdRef)
                                                       .ToList();
                // An empty result shows a message and clears the selection.
                if (lstLanPhatSinh == null || lstLanPhatSinh.Count == 0)
                {
                    MessageBox.Show("Hiện tại chưa có dữ liệu lần phát sinh");
                    ucbLanPhatSinh.SelectedRow = null;
                    return;
                }
                // Each row is a kykekhai: Lan is shown, and ID becomes the combo's Value, which
                // the accept button and the ShowDialog overloads parse.
                ucbLanPhatSinh.DataSource = lstLanPhatSinh;
                ucbLanPhatSinh.DisplayMember = "Lan";
                ucbLanPhatSinh.ValueMember = "ID";
                // Hides every column except the one at index 3, so the bound type needs at least
                // four columns for the lines below.
                for (int i = 0; i < ucbLanPhatSinh.Rows.Band.Columns.Count; i++)
                {
                    if (i != 3)
                    {
                        ucbLanPhatSinh.Rows.Band.Columns[i].Hidden = true;
                    }
                }

                ucbLanPhatSinh.Rows.Band.Columns[3].Width = 100;
                ucbLanPhatSinh.Rows.Band.ColHeadersVisible = false;
                ucbLanPhatSinh.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                ucbLanPhatSinh.DropDownWidth = 0;
                // The first record is preselected, so accepting without touching the hidden combo
                // takes that record.
                ucbLanPhatSinh.SelectedRow = ucbLanPhatSinh.Rows[0];
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Nút đóng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDong_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing Table and idrefSaoChep leaves nothing for a caller to copy; setting
                // DialogResult ends the modal dialog with Cancel.
                Table = null;
                DialogResult = DialogResult.Cancel;
                idrefSaoChep = 0;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Checks that all four selections exist, then records the choice and closes with OK; if a
        /// check fails, the dialog stays open with focus on the record combo.
        /// </summary>
        private void btnChapNhan_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbbDot.SelectedItem == null || cbbThang.SelectedItem == null || cbbNam.SelectedItem == null || ucbLanPhatSinh.SelectedRow == null)
                {
                    MessageBox.Show("Lần phát sinh tăng giảm không được để trống. Vui lòng kiểm tra lại");
                    ucbLanPhatSinh.Focus();
                }
                else
                {
                    if (string.IsNullOrEmpty(ucbLanPhatSinh.Value.ToString()))
                    {
                        MessageBox.Show("Lần phát sinh tăng giảm không được để trống. Vui lòng kiếm tra lại");
                        ucbLanPhatSinh.Focus();
                    }
                    else
                    {
                        // Value holds the selected row's ID, per the ValueMember set in
                        // LoadLanPhatSinh.
                        idrefSaoChep = int.Parse(ucbLanPhatSinh.Value.ToString());
                        // The picked option's value: "True" is "Nối thêm dữ liệu mới" (keep the rows).
                        khongXoa = bool.Parse(ultraOptionSet1.CheckedItem.DataValue.ToString());
                        // Setting DialogResult closes the modal dialog, which lets a waiting
                        // ShowDialog overload continue.
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Copies the column collection into an array and forwards it to the array overload with
        /// the same getList.
        /// </summary>
        public DialogResult ShowDialog<T>(DataColumnCollection columnCollection, Func<int, IList<T>> getList)
        {
            var a = new DataColumn[columnCollection.Count];
            columnCollection.CopyTo(a, 0);
            return this.ShowDialog(a, getList);
        }
        public DialogResult ShowDialog<T>(DataColumnCollection columnCollection, Func<int, IList<T>> getList, params string[] skipColumn)
        {
            var a = new DataColumn[columnCollection.Count];
            columnCollection.CopyTo(a, 0);
            return this.ShowDialog(a, getList, skipColumn);
        }
        /// <summary>
        /// Core flow for int keys: shows the form modally and, on OK, sets AddNew true when the
        /// first option (replace, value "False") is checked. getList then receives the selected ID
        /// parsed as int, and its items go through GetDb; the method returns OK only when that
        /// table has at least one row.
        /// </summary>
        public DialogResult ShowDialog<T>(DataColumn[] columnCollection, Func<int, IList<T>> getList)
        {
            if (this.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return System.Windows.Forms.DialogResult.Cancel;
            AddNew = ultraOptionSet1.CheckedIndex == 0;
            IList<T> list = getList.Invoke(int.Parse(ucbLanPhatSinh.Value.ToString()));
            Table = this.GetDb(columnCollection, list);
            if (Table != null && Table.Rows.Count > 0)
                return System.Windows.Forms.DialogResult.OK;
            else
                return System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Same as the overload above, except that columns named in skipColumn stay unfilled in
        /// every row.
        /// </summary>
        public DialogResult ShowDialog<T>(DataColumn[] columnCollection, Func<int, IList<T>> getList, params string[] skipColumn)
        {
            if (this.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return System.Windows.Forms.DialogResult.Cancel;
            AddNew = ultraOptionSet1.CheckedIndex == 0;
            IList<T> list = getList.Invoke(int.Parse(ucbLanPhatSinh.Value.ToString()));
            Table = this.GetDb(columnCollection, list, skipColumn);
            if (Table != null && Table.Rows.Count > 0)
                return System.Windows.Forms.DialogResult.OK;
            else
                return System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// String-key variants follow the same flow, but getList receives the ID's text unparsed.
        /// </summary>
        public DialogResult ShowDialog<T>(DataColumnCollection columnCollection, Func<string, IList<T>> getList)
        {
            var a = new DataColumn[columnCollection.Count];
            columnCollection.CopyTo(a, 0);
            return this.ShowDialog(a, getList);
        }
        public DialogResult ShowDialog<T>(DataColumnCollection columnCollection, Func<string, IList<T>> getList, params string[] skipColumn)
        {
            var a = new DataColumn[columnCollection.Count];
            columnCollection.CopyTo(a, 0);
            return this.ShowDialog(a, getList, skipColumn);
        }
        public DialogResult ShowDialog<T>(DataColumn[] columnCollection, Func<string, IList<T>> getList)
        {
            if (this.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return System.Windows.Forms.DialogResult.Cancel;
            AddNew = ultraOptionSet1.CheckedIndex == 0;
            IList<T> list = getList.Invoke(ucbLanPhatSinh.Value.ToString());
            Table = this.GetDb(columnCollection, list);
            if (Table != null && Table.Rows.Count > 0)
                return System.Windows.Forms.DialogResult.OK;
            else
                return System.Windows.Forms.DialogResult.Cancel;
        }
        public DialogResult ShowDialog<T>(DataColumn[] columnCollection, Func<string, IList<T>> getList, params string[] skipColumn)
        {
            if (this.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return System.Windows.Forms.DialogResult.Cancel;
            AddNew = ultraOptionSet1.CheckedIndex == 0;
            IList<T> list = getList.Invoke(ucbLanPhatSinh.Value.ToString());
            Table = this.GetDb(columnCollection, list, skipColumn);
            if (Table != null && Table.Rows.Count > 0)
                return System.Windows.Forms.DialogResult.OK;
            else
                return System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Hỗ trợ chuyển dữ liệu từ list sang table
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="columnCollection"></param>
        /// <param name="list"></param>
        /// <param name="skipColumn">Các cột được bỏ qua</param>
        /// <returns></returns>
        private DataTable GetDb<T>(DataColumn[] columnCollection, IList<T> list, params string[] skipColumn)
        {
            // Null comes back for no columns or no items, which the ShowDialog overloads turn into
            // Cancel.
            if (columnCollection == null || columnCollection.Length == 0 || list == null || list.Count <= 0) return null;

            var result = new DataTable();
            // The result gets one column per input column, in the same order, through
            // DataTableProcess.CopyTo.
            foreach (var item in columnCollection) result.Columns.Add(DataTableProcess.CopyTo(item));

            foreach (var item in list)
            {
                var row = result.NewRow();
                foreach (DataColumn column in result.Columns)
                {
                    // The ID column is never filled from the item, so every row keeps that
                    // column's default value.
                    if (column.ColumnName == "ID")
                        continue;
                    if (skipColumn != null && skipColumn.Contains(column.ColumnName))
                    {
                        continue;
                    }
                    // Properties are looked up by the column's exact name on the item's runtime
                    // type; a column with no matching property is skipped and keeps its default.
                    var valueProperty = item.GetType().GetProperty(column.ColumnName);
                    if (valueProperty == null)
                    {
                        continue;
                    }
                    var getValue = valueProperty.GetValue(item, null);
                    // DateTime columns take the value's text through
                    // ConvertProcess.ConvertCultureVN; null or empty text leaves the cell unset.
                    if (column.DataType == typeof(DateTime))
                    {
                        if (getValue != null && !string.IsNullOrEmpty(getValue.ToString()))
                            row[column.ColumnName] = ConvertProcess.ConvertCultureVN(getValue.ToString());
                    }
                    else if (column.DataType == typeof(bool) && getValue != null && getValue.GetType() != typeof(bool))
                    {
                        // A non-bool value in a bool column becomes true only when its text is
                        // TRUE in any case: "True" or "true" gives true, while "1" or "yes" gives
                        // false. A real bool, or null, falls to the branch below.
                        if (getValue.ToString().ToUpper().Equals("TRUE"))
                            row[column.ColumnName] = true;
                        else
                            row[column.ColumnName] = false;
                    }
                    else
                    {
                        // Null or empty-text values become the type's default for value types (0
                        // for int, false for bool) and DBNull otherwise, so an empty string in a
                        // string column stores DBNull.
                        if (getValue != null && !string.IsNullOrEmpty(getValue.ToString()))
                            row[column.ColumnName] = getValue;
                        else
                            row[column.ColumnName] = ((column.DataType).IsValueType) ? Activator.CreateInstance(column.DataType) : DBNull.Value;
                    }
                }
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>
        /// Escape presses the close button and Enter presses the accept button; the key still goes
        /// to the base handler, whose result is returned, even after a caught error.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        btnDong.PerformClick();
                        break;
                    case Keys.Enter:
                        btnChapNhan.PerformClick();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #region Windown Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer's component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The option set's first item ("Thay thế dữ liệu mới", value "False")
        /// starts checked, which matches AddNew true and khongXoa false; the second item has value
        /// "True". ucbLanPhatSinh and its label are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopyData));
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.ucbLanPhatSinh = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnChapNhan = new Infragistics.Win.Misc.UltraButton();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbbDot = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cbbNam = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbbThang = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ucbLanPhatSinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbThang)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDong
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new System.Drawing.Point(213, 181);
            this.btnDong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(140, 31);
            this.btnDong.TabIndex = 6;
            this.btnDong.Text = "Đóng(ESC)";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // ucbLanPhatSinh
            // 
            this.ucbLanPhatSinh.AutoSize = false;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucbLanPhatSinh.DisplayLayout.Appearance = appearance2;
            this.ucbLanPhatSinh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucbLanPhatSinh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ucbLanPhatSinh.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucbLanPhatSinh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ucbLanPhatSinh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucbLanPhatSinh.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ucbLanPhatSinh.DisplayLayout.MaxColScrollRegions = 1;
            this.ucbLanPhatSinh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucbLanPhatSinh.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucbLanPhatSinh.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ucbLanPhatSinh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucbLanPhatSinh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ucbLanPhatSinh.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucbLanPhatSinh.DisplayLayout.Override.CellAppearance = appearance9;
            this.ucbLanPhatSinh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucbLanPhatSinh.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ucbLanPhatSinh.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ucbLanPhatSinh.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ucbLanPhatSinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucbLanPhatSinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ucbLanPhatSinh.DisplayLayout.Override.RowAppearance = appearance12;
            this.ucbLanPhatSinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucbLanPhatSinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ucbLanPhatSinh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucbLanPhatSinh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucbLanPhatSinh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucbLanPhatSinh.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucbLanPhatSinh.Location = new System.Drawing.Point(24, 101);
            this.ucbLanPhatSinh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucbLanPhatSinh.Name = "ucbLanPhatSinh";
            this.ucbLanPhatSinh.Size = new System.Drawing.Size(341, 22);
            this.ucbLanPhatSinh.TabIndex = 5;
            this.ucbLanPhatSinh.Visible = false;
            // 
            // btnChapNhan
            // 
            appearance14.Image = global::vBHXH.Properties.Resources.Check;
            this.btnChapNhan.Appearance = appearance14;
            this.btnChapNhan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChapNhan.Location = new System.Drawing.Point(65, 181);
            this.btnChapNhan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnChapNhan.Name = "btnChapNhan";
            this.btnChapNhan.Size = new System.Drawing.Size(140, 31);
            this.btnChapNhan.TabIndex = 5;
            this.btnChapNhan.Text = "Chấp nhận";
            this.btnChapNhan.Click += new System.EventHandler(this.btnChapNhan_Click);
            // 
            // label3
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance15;
            this.label3.Location = new System.Drawing.Point(24, 86);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "Chọn lần phát sinh:";
            this.label3.Visible = false;
            // 
            // label2
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance16;
            this.label2.Location = new System.Drawing.Point(236, 43);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "Năm:";
            // 
            // label1
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.TextVAlignAsString = "Middle";
            this.label1.Appearance = appearance17;
            this.label1.Location = new System.Drawing.Point(126, 43);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tháng:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.cbbDot);
            this.ultraGroupBox1.Controls.Add(this.ultraOptionSet1);
            this.ultraGroupBox1.Controls.Add(this.cbbNam);
            this.ultraGroupBox1.Controls.Add(this.ucbLanPhatSinh);
            this.ultraGroupBox1.Controls.Add(this.cbbThang);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Location = new System.Drawing.Point(16, 39);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(390, 135);
            this.ultraGroupBox1.TabIndex = 7;
            this.ultraGroupBox1.Text = "Chọn lần phát sinh";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraLabel1
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance18;
            this.ultraLabel1.Location = new System.Drawing.Point(24, 43);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(33, 22);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "Đợt:";
            // 
            // cbbDot
            // 
            this.cbbDot.AutoSize = false;
            this.cbbDot.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbbDot.Location = new System.Drawing.Point(65, 43);
            this.cbbDot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbDot.Name = "cbbDot";
            this.cbbDot.Size = new System.Drawing.Size(55, 22);
            this.cbbDot.TabIndex = 7;
            // 
            // ultraOptionSet1
            // 
            this.ultraOptionSet1.BackColor = System.Drawing.Color.Transparent;
            this.ultraOptionSet1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraOptionSet1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSet1.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "False";
            valueListItem1.DisplayText = "Thay thế dữ liệu mới";
            valueListItem2.DataValue = "True";
            valueListItem2.DisplayText = "Nối thêm dữ liệu mới";
            this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSet1.Location = new System.Drawing.Point(25, 73);
            this.ultraOptionSet1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraOptionSet1.Name = "ultraOptionSet1";
            this.ultraOptionSet1.Size = new System.Drawing.Size(341, 50);
            this.ultraOptionSet1.TabIndex = 6;
            this.ultraOptionSet1.Text = "Thay thế dữ liệu mới";
            // 
            // cbbNam
            // 
            this.cbbNam.AutoSize = false;
            this.cbbNam.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbbNam.Location = new System.Drawing.Point(285, 43);
            this.cbbNam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbNam.Name = "cbbNam";
            this.cbbNam.Size = new System.Drawing.Size(80, 22);
            this.cbbNam.TabIndex = 0;
            // 
            // cbbThang
            // 
            this.cbbThang.AutoSize = false;
            this.cbbThang.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbbThang.Location = new System.Drawing.Point(175, 43);
            this.cbbThang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbThang.Name = "cbbThang";
            this.cbbThang.Size = new System.Drawing.Size(55, 22);
            this.cbbThang.TabIndex = 0;
            // 
            // FrmCopyData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 226);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.btnChapNhan);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyData";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tạo mới lần phát sinh";
            ((System.ComponentModel.ISupportInitialize)(this.ucbLanPhatSinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbDot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbThang)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraButton btnDong;
        /// <summary>
        /// Hidden record combo; the ID of its selected row is what the dialog returns.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo ucbLanPhatSinh;
        private Infragistics.Win.Misc.UltraButton btnChapNhan;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbNam;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbThang;
        /// <summary>
        /// Replace-or-append choice, read by index in the ShowDialog overloads and by value on
        /// accept.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbDot;
        #endregion
    }
}
