/*
 * Twelve members whose values equal the month numbers 1 to 12, each with Description text for the
 * combo.
 */
using System.ComponentModel;

namespace sdenum
{
    /// <summary>Month that closes the company's financial year (ThongTinChung's "Năm tài chính" combo).</summary>
    public enum NamTaiChinh
    {
        [Description("Tháng 1")]
        January = 1,
        [Description("Tháng 2")]
        February = 2,
        [Description("Tháng 3")]
        March = 3,
        [Description("Tháng 4")]
        April = 4,
        [Description("Tháng 5")]
        May = 5,
        [Description("Tháng 6")]
        June = 6,
        [Description("Tháng 7")]
        July = 7,
        [Description("Tháng 8")]
        August = 8,
        [Description("Tháng 9")]
        September = 9,
        [Description("Tháng 10")]
        October = 10,
        [Description("Tháng 11")]
        November = 11,
        /// <summary>
        /// Value 12; GetDescriptionForBind binds it with ValueInt 12 and this Description as
        /// ValueString.
        /// </summary>
        [Description("Tháng 12")]
        Desember = 12
    }
}
