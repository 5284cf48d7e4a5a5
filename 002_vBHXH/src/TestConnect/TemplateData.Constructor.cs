using PerpetuumSoft.Reporting.Data;
using drabetro.Common.Template;
namespace TestConnect
{
    public partial class TemplateData
    {
        /// <summary>Initializes a new instance of the <see cref="TemplateData"/> class.</summary>
        public TemplateData()
        {
        }
    }
}
