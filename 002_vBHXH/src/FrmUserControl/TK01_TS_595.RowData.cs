using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595
    {
        /// <summary>
        /// State of one copy (SaoChep): the declaration the copied members now belong to.
        /// </summary>
        private class RowDataRow
        {
            public int IdRef;

            /// <summary>A member copied next to the rows already there: saved anew under IdRef.</summary>
            public void AttachAppendedMember(ThanhVien_595 x)
            {
                x.ID = 0;
                x.IdRef = IdRef;
            }

            /// <summary>A member of a copy that replaces the rows: saved anew under IdRef.</summary>
            public void AttachReplacingMember(ThanhVien_595 x)
            {
                x.ID = 0;
                x.IdRef = IdRef;
            }
        }

        /// <summary>
        /// One copied TK1-TS row.
        /// </summary>
        private class RowData
        {
            public hs_TK01TS_595_dt item;
        }
    }
}
