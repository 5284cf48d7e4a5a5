/*
 * Filters the members held in listThanhVien down to those that belong to the grid row behind a
 * cell event, matching on the row's ID_TK01 cell.
 */
namespace vBHXH.FrmUserControl {
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using nhibernateCor.Domain;
    using Infragistics.Win.UltraWinGrid;
    using sdenum;
    using NHibernate.Linq;
    using System.Linq.Expressions;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using vBHXH.Base;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.XPath;
    using DocumentFormat.OpenXml.Wordprocessing;
    using vBHXH.Utils;

    public partial class TK01_TS_595 : FunctionControlHasGrid {
        #region Variables

        #endregion

        #region Contructor

        #endregion

        #region Method

        #endregion

        #region Function

        #endregion

        #region Private
        /// <summary>
        /// The column key is taken from _mapName.NameProperty applied to the ID_TK01 property
        /// expression, so the grid column name follows that mapping. The cell value is turned into
        /// a string and compared with Id_TK01 using ordinary string equality, which is ordinal and
        /// case-sensitive.
        /// </summary>
        private IEnumerable<ThanhVien_595> LoadSelectedKyDot(CellEventArgs e) {
            var b = from i in listThanhVien
                    where i.Id_TK01 == e.Cell.Row.Cells[_mapName.NameProperty(x => x.ID_TK01)].Value.ToString()
                    select i;
            // The query is lazy. The cell is read again on every enumeration, so results follow
            // the current row value and listThanhVien contents.
            return b;
        }
        #endregion

    }
}
