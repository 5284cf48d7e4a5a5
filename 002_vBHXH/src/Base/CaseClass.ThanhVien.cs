using System;
using nhibernateCor.Domain;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        // LaTreEm of a family member: "1" for a child under six by year of birth (NamSinh ends with
        // the year), else "0".
        public static string GetThanhVien(this ns_hosonhansu_GiaDinh item)
        {
            int nam;
            var namSinh = (item.NamSinh ?? "").Trim();
            if (namSinh.Length < 4 || !int.TryParse(namSinh.Substring(namSinh.Length - 4), out nam)) return "0";
            return DateTime.Now.Year - nam < 6 ? "1" : "0";
        }
    }
}
