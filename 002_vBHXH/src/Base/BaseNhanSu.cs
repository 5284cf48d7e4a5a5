/*
 * A base user control for data-entry screens, where subclasses supply loading, saving, deleting
 * and validation by overriding the protected hooks. Ghi runs ValidateData on the control's UI
 * thread through Invoke and stops if it returns true. Otherwise it calls Save and then reloads the
 * screen through LoadForm. Xoa follows the same delete-then-reload pattern. The CreateUltraCombo
 * helpers set up a dropdown that shows only one column, with typed-text suggestions.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;

namespace vBHXH.Base
{
    public class BaseNhanSu : UserControl
    {
        public BaseNhanSu()
        {
            InitializeComponent();
            ValidateHighlight = new ValidateHighlight();
        }

        /// <summary>
        /// Only Ghi sets this. It is false when validation stops the save and true once Save is
        /// about to run, and it stays false until Ghi is first called.
        /// </summary>
        public bool ValidData { get; private set; }
        /// <summary>
        /// Created in the constructor, so LoadForm can clear highlights on every instance built
        /// through it.
        /// </summary>
        protected readonly ValidateHighlight ValidateHighlight;
        public string IdRef { get; set; }
        #region "Method"
        protected virtual void LoadData()
        {
        }

        protected virtual bool Save()
        {
            return true;
        }

        protected virtual bool Delete()
        {
            return true;
        }

        /// <summary>
        /// A true result makes Ghi skip Save, so the default false lets the save go ahead.
        /// </summary>
        public virtual bool ValidateData()
        {
            return false;
        }

        public virtual void LoadForm()
        {
            // Highlights are cleared before LoadData so that marks from an earlier validation do
            // not stay on freshly loaded values.
            if (ValidateHighlight != null)
                ValidateHighlight.ClearHighlightLstControl();
            LoadData();
        }

        public virtual bool Ghi()
        {
            var check = true;
            // Control.Invoke runs the validation on the thread that owns the control and waits for
            // it. This is what lets Ghi be called from another thread.
            Invoke(new Action(() => check = ValidateData()));
            if (check)
            {
                this.ValidData = false;
                return false;
            }
            this.ValidData = true;
            // Save runs on the calling thread, not through Invoke. The form is reloaded afterwards
            // whether Save returned true or false.
            var kq = Save();
            Invoke(new Action(LoadForm));
            return kq;
        }

        public virtual bool Keys_Ghi()
        {
            return Ghi();
        }

        public virtual bool Xoa()
        {
            // The screen is reloaded after Delete whatever its result, and that result is passed
            // back to the caller.
            var kq = Delete();
            Invoke(new Action(() => LoadForm()));
            return kq;
        }

        public virtual bool Keys_Xoa()
        {
            return Xoa();
        }

        public virtual bool Keys_Clear()
        {
            return Xoa();
        }
        #endregion

        #region "Utils"
        protected Infragistics.Win.UltraWinGrid.UltraCombo CreateUltraCombo(object dataSource, string columnValue, string columnDisplay)
        {
            // BindingContext is set before DataSource, so the combo binds through this control's
            // binding context.
            var uc = new Infragistics.Win.UltraWinGrid.UltraCombo()
            {
                BindingContext = this.BindingContext,
                DataSource = dataSource,
                DisplayMember = columnDisplay,
                ValueMember = columnValue,
            };
            //Ẩn các cột không dùng
            foreach (UltraGridColumn item in uc.Rows.Band.Columns)
                item.Hidden = true;
            //Auto size theo khi bung
            uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            // Columns are sized to fit the content of all rows in the band.
            uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.AllRowsInBand);
            //Cho phépp nhập
            uc.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            uc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            // The loop above hid every column, so only the display column shows in the dropdown,
            // at a fixed width of 150.
            uc.Rows.Band.Columns[columnDisplay].Hidden = false;
            uc.Rows.Band.Columns[columnDisplay].Width = 150;
            //Ẩn tiêu đề
            uc.Rows.Band.ColHeadersVisible = false;
            return uc;
        }

        /// <summary>
        /// Applies the same binding and layout setup to an existing combo, such as one placed on
        /// the form, instead of creating a new one.
        /// </summary>
        protected void CreateUltraCombo(Infragistics.Win.UltraWinGrid.UltraCombo uc, object dataSource, string columnValue, string columnDisplay)
        {
            uc.BindingContext = this.BindingContext;
            uc.DataSource = dataSource;
            uc.DisplayMember = columnDisplay;
            uc.ValueMember = columnValue;
            //Ẩn các cột không dùng
            foreach (UltraGridColumn item in uc.Rows.Band.Columns)
                item.Hidden = true;
            //Auto size theo khi bung
            uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.AllRowsInBand);
            //Cho phépp nhập
            uc.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            uc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            uc.Rows.Band.Columns[columnDisplay].Hidden = false;
            uc.Rows.Band.Columns[columnDisplay].Width = 150;
            //Ẩn tiêu đề
            uc.Rows.Band.ColHeadersVisible = false;
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed on an explicit Dispose call, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseNhanSu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseNhanSu";
            this.Size = new System.Drawing.Size(561, 451);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
