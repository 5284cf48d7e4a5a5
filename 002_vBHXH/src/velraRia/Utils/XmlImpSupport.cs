using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;

using velraRia.Base;
using velraRia.Base.CategoryType;
using velraRia.Base.Messenger;
using velraRia.Base.Object;
using velraRia.Utils;

namespace velraRia.Utils
{
    public static partial class XmlImpSupport
    {
        #region Print

        /// <summary>
        /// Fills TemplateContent from Entity and Common and returns the resulting text; T is the
        /// record type being printed.
        /// </summary>
        public delegate string CallPrint<T>(string TemplateContent, T Entity, CommonDVi Common);

        #endregion Print
    }
}
