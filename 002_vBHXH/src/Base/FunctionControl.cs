/*
 * Base user control for data-entry screens. Subclasses override the hooks LoadData, LamMoiTabD02,
 * Save, Delete and ValidateData, and callers use the public commands Ghi, Ghi2, Xoa and their
 * aliases, which run those hooks and then reload. IdRef holds the record key. LoadForm and
 * LamMoiD02 clear validation highlights, resolve IkykekhaiService from IoC, fetch the record into
 * _kykekhai and then call a hook, so IdRef must be set first. The two CreateUltraCombo helpers
 * give combos one visible, filterable column.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;
using nhibernateCor;
using nhibernateDa;

namespace vBHXH.Base
{
    public class FunctionControl : UserControl
    {
        #region Biến toàn cục
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _validData;
        /// <summary>
        /// Created in the constructor. LoadForm and LamMoiD02 clear its highlighted controls before
        /// each reload.
        /// </summary>
        protected readonly ValidateHighlight ValidateHighlight;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _dot;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _thang;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _nam;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _idRef;
        /// <summary>
        /// Filled by LoadForm or LamMoiD02 from IdRef and read by subclass hooks. It stays null
        /// until one of them runs with IdRef set.
        /// </summary>
        protected kykekhai _kykekhai;
        private IkykekhaiService iKykekhaiService;

        /// <summary>
        /// Set only by Ghi: false when validation rejects the data, and true just before Save runs.
        /// </summary>
        public bool ValidData { get => _validData; private set => _validData = value; }
        public int Dot { get => _dot; set => _dot = value; }
        public int Thang { get => _thang; set => _thang = value; }
        public int Nam { get => _nam; set => _nam = value; }
        /// <summary>
        /// Key of the record as text. LoadForm and LamMoiD02 do nothing while it is null, and
        /// int.Parse throws when it is not an integer.
        /// </summary>
        public string IdRef { get => _idRef; set => _idRef = value; }
        #endregion

        #region Khởi tạo

        public FunctionControl()
        {
            InitializeComponent();
            ValidateHighlight = new ValidateHighlight();
        }
        #endregion

        #region Trigger nhận dữ liệu, khởi tạo thủ tục

        /// <summary>
        /// Trigger nhận dữ liệu của Control
        /// </summary>
        protected virtual void LoadData()
        {

        }

        protected virtual void LamMoiTabD02()
        {
        }

        /// <summary>
        /// Trigger lưu dữ liệu của Control
        /// </summary>
        protected virtual bool Save()
        {
            return true;
        }

        /// <summary>
        /// Trigger Xóa dữ liệu của Control
        /// </summary>
        protected virtual bool Delete()
        {
            return true;
        }

        /// <summary>
        /// Validate khi insert new hoặc update
        /// </summary>
        public virtual bool ValidateData()
        {
            // Ghi treats true as failed validation and skips Save. So this base result of false
            // lets every save through, and overrides return true to block one.
            return false;
        }
        #endregion

        #region Load nạp dữ liệu
        
        /// <summary>
        /// Nạp kỳ kê khai và dữ liệu control
        /// </summary>
        public virtual void LoadForm()
        {
            if (IdRef == null) return;
            if (ValidateHighlight != null) ValidateHighlight.ClearHighlightLstControl();
            iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            // The record is assigned before LoadData runs, so overrides can read _kykekhai.
            this._kykekhai= iKykekhaiService.Getbykey(int.Parse(IdRef));
            LoadData();
        }
        public virtual void LamMoiD02()
        {
            if (IdRef == null) return;
            if (ValidateHighlight != null) ValidateHighlight.ClearHighlightLstControl();
            iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            this._kykekhai = iKykekhaiService.Getbykey(int.Parse(IdRef));
            // Same steps as LoadForm, but the hook called at the end is LamMoiTabD02.
            LamMoiTabD02();
        }
        #endregion

        #region Xử lý sự kiện
        public virtual bool Ghi()
        {
            bool check = true;

            // Invoke runs ValidateData synchronously on the thread that owns the control, so Ghi
            // can be called from a worker thread. check is read only after Invoke returns.
            this.Invoke(new Action(() =>
            {
                check = this.ValidateData();
            }));
            if (check)
            {
                ValidData = false;
                return false;
            }

            ValidData = true;
            // Save runs on the calling thread. The reload is sent to the UI thread even when Save
            // returns false.
            bool b = this.Save();
            this.Invoke(new Action(() => this.LoadForm()));
            return b;
        }
        public virtual bool Ghi2()
        {
            // Unlike Ghi, this skips ValidateData and reloads only when Save succeeds.
            bool b = this.Save();
            if (b)
            {
                this.Invoke(new Action(() => this.LoadForm()));
            }
            return b;
        }
        public virtual bool Keys_Ghi()
        {
            return Ghi();
        }
        public virtual bool SaveAndLoad()
        {
            return Ghi2();
        }
        public virtual bool SaveOnly()
        {
            return Save();
        }
        /// <summary>
        /// Xóa bản ghi hiện tại, sau đó nạp lại dữ liệu.
        /// </summary>
        public virtual bool Xoa()
        {
            bool b = Delete();
            // The form is reloaded whatever Delete returns.
            this.Invoke(new Action(() => LoadForm()));
            return b;
        }
        public virtual bool Keys_Xoa()
        {
            return Xoa();
        }
        public virtual bool Keys_Clear()
        {
            // Does the same as Keys_Xoa, deleting the current record.
            return Xoa();
        }
        #endregion
        #region Khởi tạo custom control

        /// <summary>
        /// Create UltraCombo
        /// </summary>
        protected UltraCombo CreateUltraCombo(object dataSource, string columnValue, string columnDisplay)
        {
            // The combo shares this control's BindingContext and is bound in the initializer, so
            // the band's columns come from dataSource by the time the loop below hides them.
            UltraCombo uc = new UltraCombo
                            {
                                BindingContext = BindingContext,
                                DataSource = dataSource,
                                DisplayMember = columnDisplay,
                                ValueMember = columnValue
                            };
            // All columns are hidden, and then only columnDisplay is shown again, so the dropdown
            // lists one column. columnDisplay must name a column of the bound band, or the indexer
            // below fails.
            foreach (UltraGridColumn column in uc.Rows.Band.Columns)
            {
                column.Hidden = true;
            }
            uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.AllRowsInBand);

            // Typing filters the list to rows whose display text contains the input anywhere.
            uc.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            uc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            uc.Rows.Band.Columns[columnDisplay].Hidden = false;
            uc.Rows.Band.Columns[columnDisplay].Width = 150;
            uc.Rows.Band.ColHeadersVisible = false;
            return uc;
        }

        /// <summary>
        /// Applies the same setup to an existing combo, such as one placed in a designer, instead
        /// of creating one.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, object dataSource, string columnValue, string columnDisplay)
        {
            uc.BindingContext = BindingContext;
            uc.DataSource = dataSource;
            uc.DisplayMember = columnDisplay;
            uc.ValueMember = columnValue;
            foreach (UltraGridColumn column in uc.Rows.Band.Columns)
            {
                column.Hidden = true;
            }
            uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.AllRowsInBand);

            uc.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            uc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            uc.Rows.Band.Columns[columnDisplay].Hidden = false;
            uc.Rows.Band.Columns[columnDisplay].Width = 150;
            uc.Rows.Band.ColHeadersVisible = false;
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FunctionControl
            // 
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FunctionControl";
            this.ResumeLayout(false);

        }
    }
}
