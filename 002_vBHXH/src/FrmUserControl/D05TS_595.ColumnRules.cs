/*
 * Row rules for the D05TS_595 grid: each helper reads cells of one UltraGridRow through column
 * keys from _mapName and turns them into a payment amount or an edit decision. The helpers share
 * no state and need no call order.
 */
#region Reference

using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Microsoft.SqlServer.Management.Smo;
using SD.Ivan.Signning;
using System;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;
using SystemIO = System.IO;
using vBHXH.Base;
using vBHXH.Utils;
using System.Security.Cryptography.X509Certificates;
using PerpetuumSoft.Reporting.Components;

#endregion

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : vBHXH.Base.FunctionControlHasGrid
    {
        #region Method

        #region mPaymentValue

        /// <summary>
        /// The Tongtien key comes from _mapName.Name, while the helpers below use NameProperty.
        /// </summary>
        private decimal GetPaymentValue(UltraGridRow c)
        {
            return ConvertProcess.ToDecimal(c.Cells[_mapName.Name(x => x.Tongtien)].Value);
        }

        #endregion

        #region mNotEditText

        private bool IsNotEditText(UltraGridRow c)
        {
            // Only rows whose STT cell casts to TangLaoDong can return true.
            if ((D05TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value ==
                D05TS595Enum.TangLaoDong)
            {
                // True when HoTen is not DBNull and DaCoSo is DBNull or casts to false; for
                // example, a name with a null DaCoSo gives true, while DaCoSo true gives false.
                if (c.Cells[_mapName.NameProperty(x => x.HoTen)].Value !=
                    DBNull.Value &&
                    (c.Cells[_mapName.NameProperty(x => x.DaCoSo)].Value ==
                    DBNull.Value ||
                    !ConvertProcess.CastBool(c.Cells[_mapName
                        .NameProperty(x => x.DaCoSo)].Value)))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        private bool IsColumnEditable(UltraGridRow c)
        {
            // Because && short-circuits, STT is read only when HoTen is non-empty; the row is
            // editable only if IsColumnEdit also accepts its STT kind.
            return ConvertProcess.IsNotNullOrEmpty(c.Cells[_mapName.NameProperty(x => x.HoTen)]
                                                    .Value) &&
                                                    CheckEnumD05TS595
                .IsColumnEdit(
                    (D05TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value);
        }

        #endregion
    }
}
