/*
 * Builds the empty DataTable schema that GetTable returns, overriding the FunctionControlHasGrid
 * base method. Most column names come from _mapName.NameProperty applied to a property selector,
 * and the rest are decrypted from fixed strings at runtime. Each caption is a decrypted prefix
 * plus a running number plus a decrypted suffix that is the same for every column. The order of
 * the Add calls fixes both the column ordinals and the numbers in the captions. No rows are added.
 */
using nhibernateCor.Domain;
using System;
using System.Data;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GKSTL_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Data.DataTable GetTable()
        {
            // Pre-increments to 1 on the first caption and reaches 22 on the last. Each captioned
            // column takes the next number in call order, so inserting or moving a captioned Add
            // shifts the numbers on every later caption.
            int sortCounter = 0;
            var dt = new DataTable();
            // The first column is an int whose name is decrypted rather than mapped. It has no
            // caption, so it does not use sortCounter.
            var col = dt.Columns.Add(new MD5Encryptor().Decrypt(@"FxsHNw4B9HTBmRG3NM52oQ=="), typeof(int));
            // New rows get 0 in this column instead of DBNull.
            col.DefaultValue = 0;
            col = dt.Columns.Add(new MD5Encryptor().Decrypt(@"VZ3yXP8+7hHK+arY2IjCXQ=="), typeof(string));
            // sortCounter becomes 1 here, so this caption is built as the decrypted prefix
            // followed by 1 and then the shared suffix.
            col.Caption = new MD5Encryptor().Decrypt(@"ytDRgk9ewmfKCy8bYrbDiQ==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            // From here on, each column name comes from _mapName.NameProperty for the selected
            // property, so the name follows whatever that mapper returns for the property.
            col = dt.Columns.Add(_mapName.NameProperty(g => g.Ma), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"bhAhg061ad7si64yLgYJtg==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.HoTen), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"FxsHNw4B9HTBmRG3NM52oQ==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.So), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"aDDzo6mu4TvTxTkecYn9ig==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.CCNS), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"jvKBzRfcxqKp1NawXJ3srg==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            // This column is typed DateTime and has no default, so a new row holds DBNull here
            // until a value is set.
            col = dt.Columns.Add(_mapName.NameProperty(g => g.NgaySinh), typeof(DateTime));
            col.Caption = new MD5Encryptor().Decrypt(@"Pb1sl93l/+TRwf/2Tije3w==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.GioiTinh), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"k3Jngc7NVLcxxeTFmQ2lpg==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.DanToc), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"rcYT0uB2jDH/HyvGp8QYQg==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.QuocTich), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"6Eyf4jZp7MqoF4tEwN5D1Q==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.NoiSinh), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"M8OHsPYVTE3t5t3fVnjoPw==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.QueQuan), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"i/S6GeepS1Fb12suB27g7A==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.SoSoBHXH), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"sSZP4E65g04NmX17cBFDxg==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.HoTenMe), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"KxOCdMifmHbZCvvotOkb5Q==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            // This column is typed int and has no default, so it stays DBNull until set rather
            // than defaulting to 0 like the first column.
            col = dt.Columns.Add(_mapName.NameProperty(g => g.NamSinhMe), typeof(int));
            col.Caption = new MD5Encryptor().Decrypt(@"EhA49jfGXNw8DR2feI1GLw==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.DanTocMe), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"ZN6h7G9CVsd/LLSUTVm0Tg==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.QuocTichMe), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"uwEHDYOz6LohvSoRrU0pkA==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.NoiCuTruMe), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"JjQTdPnP3D2Or+Y8sS5nizFVCJQpmmvJ") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.HoTenCha), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"tEEH7MWR4ce6ar3iq3xLhA==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            // Like the column at 45, this is an int column with no default.
            col = dt.Columns.Add(_mapName.NameProperty(g => g.NamSinhCha), typeof(int));
            col.Caption = new MD5Encryptor().Decrypt(@"0AuSqngNyAMJ58KYuHFqnw==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.DanTocCha), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"VPfKsfj9Bv83pgrNWzNmvA==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.QuocTichCha), typeof(string));
            col.Caption = new MD5Encryptor().Decrypt(@"yIchBYR4Z8zH8pStfRmV7g==") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            col = dt.Columns.Add(_mapName.NameProperty(g => g.NoiCuTruCha), typeof(string));
            // The last captioned column, where sortCounter reaches 22. The three columns after it
            // get no caption.
            col.Caption = new MD5Encryptor().Decrypt(@"ssHIR2sjPnwLmLaufzYlr7n3a+9brgNx") + (++sortCounter) + new MD5Encryptor().Decrypt(@"wINqMKwWK0e5IwYP+5dysQ==");
            // A string column with a mapped name that gets neither a caption nor a default.
            col = dt.Columns.Add(_mapName.NameProperty(g => g.IdC70A), typeof(string));
            col = dt.Columns.Add(new MD5Encryptor().Decrypt(@"Ocb9l5cWo+1Lzankwzao7Q=="), typeof(bool));
            col.DefaultValue = false;
            // IdSort is the final column, typed int, with no caption or default. The schema ends
            // with 26 columns: the first int column, the 22 captioned columns and these three.
            col = dt.Columns.Add(_mapName.NameProperty(g => g.IdSort), typeof(int));
            return dt;
        }
    }
}
