using PerpetuumSoft.Framework.Data;
using PerpetuumSoft.Framework.Services;
using PerpetuumSoft.Reporting.Data;
using drabetro.Common.Template;
using drabetro.Common.Utils.BaseDAO;
using drabetro.Common.Utils.Code;
using drabetro.Common.Utils.Components;
using drabetro.Common.Utils.DataAccess;
using drabetro.Common.Utils.Enumerations;
using drabetro.Common.Utils.Helper;
using drabetro.Data;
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
