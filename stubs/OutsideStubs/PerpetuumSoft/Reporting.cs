// Stand-in for PerpetuumSoft.Reporting (SharpShooter Reports), a report renderer whose layouts
// (.rst/.rpt files) are not in the project. It lays nothing out: a report is rendered as plain
// text lines (its name, the parameters the GetReportParameter handlers set, then every data
// source of its ReportManager, one tab-separated line a row), which PreviewForm shows and the PDF
// and Excel export filters write to the file named.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Components
{
    public delegate void GetReportParameterEventHandler(object sender, GetReportParameterEventArgs e);

    public class GetReportParameterEventArgs : EventArgs
    {
        public GetReportParameterEventArgs(ParameterCollection parameters)
        {
            Parameters = parameters;
        }

        public ParameterCollection Parameters { get; private set; }
    }

    public class ObjectPointerCollection : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _items = new List<KeyValuePair<string, object>>();

        public ObjectPointerCollection(string[] names, object[] values)
        {
            for (int i = 0; i < names.Length; i++)
                Add(names[i], values[i]);
        }

        public void Add(string name, object value)
        {
            _items.Add(new KeyValuePair<string, object>(name, value));
        }

        public void Clear()
        {
            _items.Clear();
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ReportManager : System.ComponentModel.Component
    {
        public ReportManager()
        {
            DataSources = new ObjectPointerCollection(new string[0], new object[0]);
            Reports = new ReportSlotCollection(this);
        }

        public ReportManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public ObjectPointerCollection DataSources { get; set; }

        public Form OwnerForm { get; set; }

        public ReportSlotCollection Reports { get; private set; }
    }

    public class ReportSlotCollection : IEnumerable<ReportSlot>
    {
        private readonly ReportManager _manager;
        private readonly List<ReportSlot> _slots = new List<ReportSlot>();

        internal ReportSlotCollection(ReportManager manager)
        {
            _manager = manager;
        }

        public void AddRange(ReportSlot[] slots)
        {
            foreach (ReportSlot slot in slots)
            {
                slot.Manager = _manager;
                _slots.Add(slot);
            }
        }

        public IEnumerator<ReportSlot> GetEnumerator()
        {
            return _slots.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class ReportSlot : System.ComponentModel.Component
    {
        private Document _document;

        internal ReportManager Manager;

        public string ReportName { get; set; }

        public Type ReportScriptType { get; set; }

        public event GetReportParameterEventHandler GetReportParameter;

        protected abstract string Title { get; }

        /// <summary>Asks the handlers for the parameters and renders them with the manager's data.</summary>
        public void Prepare()
        {
            var e = new GetReportParameterEventArgs(new ParameterCollection());
            if (GetReportParameter != null)
                GetReportParameter(this, e);
            var document = new Document { Title = Title };
            foreach (Parameter parameter in e.Parameters)
                document.Lines.Add(parameter.Name + "\t" + parameter.Value);
            if (Manager != null)
                foreach (var source in Manager.DataSources)
                {
                    document.Lines.Add("");
                    document.Lines.Add("[" + source.Key + "]");
                    document.Lines.AddRange(Rows(source.Value));
                }
            _document = document;
        }

        /// <summary>The prepared document; prepares it first when that has not been done.</summary>
        public Document RenderDocument()
        {
            if (_document == null)
                Prepare();
            return _document;
        }

        private static IEnumerable<string> Rows(object data)
        {
            if (data is DataSet)
                return ((DataSet)data).Tables.Cast<DataTable>().SelectMany(Rows);
            if (data is DataTable)
                data = ((DataTable)data).DefaultView;
            if (data is DataView)
            {
                var view = (DataView)data;
                return new[] { string.Join("\t", view.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) }
                    .Concat(view.Cast<DataRowView>().Select(r => string.Join("\t", r.Row.ItemArray)));
            }
            if (data is IEnumerable && !(data is string))
            {
                var items = ((IEnumerable)data).Cast<object>().ToList();
                if (items.Count == 0)
                    return Enumerable.Empty<string>();
                if (items[0] is string || items[0].GetType().IsPrimitive)
                    return items.Select(Convert.ToString);
                var properties = TypeDescriptor.GetProperties(items[0]).Cast<PropertyDescriptor>().ToList();
                return new[] { string.Join("\t", properties.Select(p => p.Name)) }
                    .Concat(items.Select(i => string.Join("\t", properties.Select(p => p.GetValue(i)))));
            }
            return new[] { Convert.ToString(data) };
        }
    }

    public class FileReportSlot : ReportSlot
    {
        public FileReportSlot()
        {
        }

        public FileReportSlot(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// FilePath only gives the title when ReportName is empty, and the file is never opened in
        /// this stub, unlike the library, which loads the report template from it.
        /// </summary>
        public string FilePath { get; set; }

        protected override string Title
        {
            get { return string.IsNullOrEmpty(ReportName) ? Path.GetFileNameWithoutExtension(FilePath ?? "") : ReportName; }
        }
    }

    /// <summary>A viewer with its own report slot, which the caller loads before showing it.</summary>
    public class ReportViewerForm : View.PreviewForm
    {
        public ReportViewerForm() : this(new FileReportSlot())
        {
        }

        private ReportViewerForm(FileReportSlot report) : base(report)
        {
            Report = report;
        }

        public FileReportSlot Report { get; private set; }
    }
}

namespace PerpetuumSoft.Reporting.DOM
{
    public class Parameter
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>A template would declare the parameters; here any name asked for is there.</summary>
    public class ParameterCollection : IEnumerable<Parameter>
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();

        public Parameter this[string name]
        {
            get
            {
                Parameter parameter = _parameters.FirstOrDefault(p => p.Name == name);
                if (parameter == null)
                    Add(parameter = new Parameter { Name = name });
                return parameter;
            }
        }

        public void Add(Parameter parameter)
        {
            _parameters.RemoveAll(p => p.Name == parameter.Name);
            _parameters.Add(parameter);
        }

        public void Add(string name, object value)
        {
            Add(new Parameter { Name = name, Value = value });
        }

        public IEnumerator<Parameter> GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Border
    {
    }

    /// <summary>A rendered report: its title and its lines of tab-separated text.</summary>
    public class Document
    {
        public string Title;

        public readonly List<string> Lines = new List<string>();

        public override string ToString()
        {
            return Title + Environment.NewLine + string.Join(Environment.NewLine, Lines);
        }
    }
}

namespace PerpetuumSoft.Reporting.Rendering
{
    public abstract class ReportScriptBase
    {
    }
}

namespace PerpetuumSoft.Reporting.View
{
    using PerpetuumSoft.Reporting.Components;

    /// <summary>Shows the rendered report as text.</summary>
    public class PreviewForm : Form
    {
        private readonly ReportSlot _slot;
        private readonly TextBox _text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };

        public PreviewForm(ReportSlot slot)
        {
            _slot = slot;
            Size = new System.Drawing.Size(800, 600);
            Controls.Add(_text);
        }

        protected override void OnLoad(EventArgs e)
        {
            Document document = _slot.RenderDocument();
            Text = document.Title;
            _text.Text = document.ToString();
            base.OnLoad(e);
        }
    }
}
