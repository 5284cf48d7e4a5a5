/*
 * Declares a generic delegate type that takes template text, an entity of type T and a CommonDVi
 * object, and returns a string.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;

using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport
    {
        #region Print

        public delegate string CallPrint<T>(string TemplateContent, T Entity, CommonDVi Common);

        #endregion Print
    }
}
