/*
 * Converts lists of local entities into lists of the service's data objects by reflection. Every
 * public method fixes the target type and hands the list to ToData, optionally with a callback.
 * ToData copies matching properties through ChangeType, sets CongTyId and then runs the callback,
 * so the callback's values override both the copy and the company id. ToDanhSachHoSo also copies
 * files to disk. ToLichSuGiaoDichDt and ToLichSuGiaoDichMap both key rows by the history row's ID,
 * so their outputs can be paired. The class keeps no state, so calls can come in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using nhibernateCor.Domain;
using vBHXH.Web.Share.Domain;

namespace vBHXH.Web.Client.Ultils
{
    /// <summary>
    /// Declaration records (kỳ kê khai and its 595/166/HSG tables) to the online service's data
    /// objects, for the cloud synchronisation. Each member is copied from the entity property of
    /// the same name (case ignored); ID and IdRef (12-HSB's ID_HSB12) travel as text in Id and
    /// KyKeKhaiId, and every item is tagged with the company id given by the caller.
    /// </summary>
    public static partial class ConvertAppObject
    {
        /// <summary>
        /// These three take the same 166 entity type and differ only in the target type, so one
        /// list can be converted into each of the three.
        /// </summary>
        public static List<HsODM01Hsb166DtData> ToM01_HSB_OD_166_dt(this List<hs_M01_HSB_166_dt> list, string congtyId) { return list.ToData<HsODM01Hsb166DtData>(congtyId); }
        public static List<HsTSM01Hsb166DtData> ToM01_HSB_TS_166_dt(this List<hs_M01_HSB_166_dt> list, string congtyId) { return list.ToData<HsTSM01Hsb166DtData>(congtyId); }
        public static List<HsDSM01Hsb166DtData> ToM01_HSB_DS_166_dt(this List<hs_M01_HSB_166_dt> list, string congtyId) { return list.ToData<HsDSM01Hsb166DtData>(congtyId); }
        public static List<HsM01Hsb166MsData> ToM01_HSB_166_ms(this List<hs_M01_HSB_166_ms> list, string congtyId) { return list.ToData<HsM01Hsb166MsData>(congtyId); }
        public static List<DNHDKCBData> ToDNHDKCB(this List<hs_DNHDKCB> list, string congtyId) { return list.ToData<DNHDKCBData>(congtyId); }
        public static List<HsD01ts595DtData> ToD01TS_595_dt(this List<hs_D01TS_595_dt> list, string congtyId) { return list.ToData<HsD01ts595DtData>(congtyId); }
        public static List<HsD01ts595MsData> ToD01TS_595_ms(this List<hs_D01TS_595_ms> list, string congtyId) { return list.ToData<HsD01ts595MsData>(congtyId); }
        public static List<HsD02ts595MsData> ToD02TS_595_ms(this List<hs_D02TS_595_ms> list, string congtyId) { return list.ToData<HsD02ts595MsData>(congtyId); }
        public static List<HsD03ts595DtData> ToD03TS_595_dt(this List<hs_D03TS_595_dt> list, string congtyId) { return list.ToData<HsD03ts595DtData>(congtyId); }
        public static List<HsD03ts595MsData> ToD03TS_595_ms(this List<hs_D03TS_595_ms> list, string congtyId) { return list.ToData<HsD03ts595MsData>(congtyId); }
        public static List<HsD05ts595DtData> ToD05TS_595_dt(this List<hs_D05TS_595_dt> list, string congtyId) { return list.ToData<HsD05ts595DtData>(congtyId); }
        public static List<HsD05ts595MsData> ToD05TS_595_ms(this List<hs_D05TS_595_ms> list, string congtyId) { return list.ToData<HsD05ts595MsData>(congtyId); }
        public static List<HsTk01ts595DtData> ToTK01TS_595_dt(this List<hs_TK01TS_595_dt> list, string congtyId) { return list.ToData<HsTk01ts595DtData>(congtyId); }
        public static List<HsTk03ts595DtData> ToTK03TS_595_dt(this List<hs_TK03TS_595_dt> list, string congtyId) { return list.ToData<HsTk03ts595DtData>(congtyId); }
        public static List<HsM05AHSBdtData> ToM05AHSBdt(this List<hs_M05A_HSB_NoiDung> list, string congtyId) { return list.ToData<HsM05AHSBdtData>(congtyId); }
        public static List<HsDSDonViData> ToM05A_HSB_DSDonVi(this List<hs_M05A_HSB_DSDonVi> list, string congtyId) { return list.ToData<HsDSDonViData>(congtyId); }
        public static List<HsDSTaiNanLDData> ToM05A_HSB_DSTaiNanLD(this List<hs_M05A_HSB_DSTaiNanLD> list, string congtyId) { return list.ToData<HsDSTaiNanLDData>(congtyId); }
        public static List<HsDSBenhNNData> ToM05A_HSB_DSBenhNN(this List<hs_M05A_HSB_DSBenhNN> list, string congtyId) { return list.ToData<HsDSBenhNNData>(congtyId); }
        public static List<Hsg01ADsnsDtData> ToHsg01ADsnsDt(this List<hsg_01A_DSNS_dt> list, string congtyId) { return list.ToData<Hsg01ADsnsDtData>(congtyId); }
        public static List<Hsg01ADsnsMsData> ToHsg01ADsnsMs(this List<hsg_01A_DSNS_ms> list, string congtyId) { return list.ToData<Hsg01ADsnsMsData>(congtyId); }
        public static List<Hsg01BBData> ToHsg01BB(this List<hsg_01_BB> list, string congtyId) { return list.ToData<Hsg01BBData>(congtyId); }
        public static List<Hsg02ADtData> ToHsg02ADt(this List<hsg_02A_dt> list, string congtyId) { return list.ToData<Hsg02ADtData>(congtyId); }
        public static List<Hsg02AMsData> ToHsg02AMs(this List<hsg_02A_ms> list, string congtyId) { return list.ToData<Hsg02AMsData>(congtyId); }
        public static List<Hsg02DSData> ToHsg02DS(this List<hsg_02_DS> list, string congtyId) { return list.ToData<Hsg02DSData>(congtyId); }
        public static List<Hsg09AHsbDt2Data> ToHsg09AHsbDt2(this List<hsg_09A_HSB_dt2> list, string congtyId) { return list.ToData<Hsg09AHsbDt2Data>(congtyId); }
        public static List<Hsg09AHsbDtData> ToHsg09AHsbDt(this List<hsg_09A_HSB_dt> list, string congtyId) { return list.ToData<Hsg09AHsbDtData>(congtyId); }
        public static List<Hsg09AHsbMsData> ToHsg09AHsbMs(this List<hsg_09A_HSB_ms> list, string congtyId) { return list.ToData<Hsg09AHsbMsData>(congtyId); }
        public static List<Hsg16HsbDtData> ToHsg16HsbDt(this List<hsg_16HSB_dt> list, string congtyId) { return list.ToData<Hsg16HsbDtData>(congtyId); }
        public static List<Hsg16HsbMsData> ToHsg16HsbMs(this List<hsg_16HSB_ms> list, string congtyId) { return list.ToData<Hsg16HsbMsData>(congtyId); }
        /// <summary>
        /// The callback runs after the copy, so ID_HSB12 replaces whatever IdRef put in KyKeKhaiId.
        /// The cast holds because the callback receives this list's own items.
        /// </summary>
        public static List<HsgHsb12DtData> ToHsgHsb12Dt(this List<HSB_12_dt> list, string congtyId) { return list.ToData<HsgHsb12DtData>(congtyId, (dt, d) => d.KyKeKhaiId = ((HSB_12_dt)dt).ID_HSB12); }
        public static List<HsgHsb12MsData> ToHsgHsb12Ms(this List<HSB_12_ms> list, string congtyId) { return list.ToData<HsgHsb12MsData>(congtyId); }
        public static List<HsgHsb13DtData> ToHsgHsb13Dt(this List<HSB_13_dt> list, string congtyId) { return list.ToData<HsgHsb13DtData>(congtyId); }
        public static List<HsgHsb14DtData> ToHsgHsb14Dt(this List<HSB_14_dt> list, string congtyId) { return list.ToData<HsgHsb14DtData>(congtyId); }
        public static List<HsgPgn606MsData> ToHsgPgn606Ms(this List<PGN_606_ms> list, string congtyId) { return list.ToData<HsgPgn606MsData>(congtyId); }
        public static List<ThanhVienData> ToThanhVien_595(this List<ThanhVien_595> list, string congtyId) { return list.ToData<ThanhVienData>(congtyId); }
        public static List<KyKeKhaiData> ToKyKeKhai(this List<kykekhai> list, string congtyId) { return list.ToData<KyKeKhaiData>(congtyId); }

        /// <summary>
        /// The D02 rows carry the declaration's year, since their months (TuThang, DenThang) do not.
        /// </summary>
        public static List<HsD02ts595DtData> ToD02TS_595_dt(this List<hs_D02TS_595_dt> list, string congtyId, int nam)
        {
            // Nam is assigned after the copy, so it overrides any property of the same name on the
            // entity.
            return list.ToData<HsD02ts595DtData>(congtyId, (dt, d) => d.Nam = nam);
        }

        /// <summary>
        /// Records of one declaration. Its attached files are copied into a folder named after the
        /// declaration under pathTempFolder, the folder that is zipped and uploaded.
        /// </summary>
        public static List<DanhSachHoSoData> ToDanhSachHoSo(this List<danhsachhoso> list, List<hs_attachfile> attachfiles, string congtyId, kykekhai ky, string pathTempFolder)
        {
            // Uses ky before touching the list, so ky must not be null. With ky.ID 42 the folder
            // is pathTempFolder\42.
            string folder = Path.Combine(pathTempFolder, ky.ID.ToString());
            // A null attachfiles counts as empty, and entries whose DuongDan is not an existing
            // file are skipped silently. The folder is created only when at least one file exists.
            foreach (hs_attachfile file in (attachfiles ?? new List<hs_attachfile>()).Where(a => File.Exists(a.DuongDan)))
            {
                // CreateDirectory does nothing when the folder already exists, so calling it once
                // per file is harmless.
                Directory.CreateDirectory(folder);
                // Overwriting lets a repeated sync replace earlier copies. Two attachments with
                // the same file name from different folders end up as one file: the last one
                // copied.
                File.Copy(file.DuongDan, Path.Combine(folder, Path.GetFileName(file.DuongDan)), true);
            }
            // KyKeKhaiId becomes the declaration's ID as text, replacing the value copied from
            // IdRef.
            return list.ToData<DanhSachHoSoData>(congtyId, (hs, d) => { d.KyKeKhaiId = ky.ID.ToString(); d.DotKeKhai = ky.Dot; });
        }

        /// <summary>
        /// Transaction history of one declaration; Detail holds the declaration's attachments as JSON.
        /// </summary>
        public static List<LichSuGiaoDichDtData> ToLichSuGiaoDichDt(this List<lichsugiaodich_dt> list, string congtyId, kykekhai ky, List<hs_attachfile> attachfiles)
        {
            // Serialized once and shared by every row. A null list gives an empty string, while an
            // empty list gives "[]".
            string detail = attachfiles == null ? "" : JsonConvert.SerializeObject(attachfiles);
            return list.ToData<LichSuGiaoDichDtData>(congtyId, (ls, d) =>
            {
                d.MaThuTuc = ky.MaThuTuc;
                d.TenThuTuc = ky.Ten;
                // KeyMap is the history row's ID as text. ToLichSuGiaoDichMap sets it the same
                // way, which is what pairs a map entry with its detail row.
                d.KeyMap = ((lichsugiaodich_dt)ls).ID.ToString();
                d.Detail = detail;
            });
        }

        /// <summary>
        /// The same history rows as map entries: KeyMap pairs each with its detail row.
        /// </summary>
        public static List<LichSuGiaoDichMapData> ToLichSuGiaoDichMap(this List<lichsugiaodich_dt> list, string congtyId, kykekhai ky)
        {
            return list.ToData<LichSuGiaoDichMapData>(congtyId, (ls, d) =>
            {
                d.MaThuTuc = ky.MaThuTuc;
                d.Dot = ky.Dot;
                d.KeyMap = ((lichsugiaodich_dt)ls).ID.ToString();
            });
        }

        /// <summary>
        /// Builds one TData per source item from the properties of the same name; IdRef fills
        /// KyKeKhaiId. setMore then sets what has no counterpart.
        /// </summary>
        private static List<TData> ToData<TData>(this IEnumerable source, string congtyId, Action<object, TData> setMore = null) where TData : new()
        {
            // An empty source gives an empty list, while a null source throws at the foreach.
            var results = new List<TData>();
            foreach (object src in source)
            {
                var item = new TData();
                // Indexed properties are left out because GetValue without index arguments would
                // throw on them. The list is read once per item, from that item's runtime type.
                PropertyInfo[] srcProps = src.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
                // Only writable target properties are filled; read-only ones keep whatever the
                // constructor gave them.
                foreach (PropertyInfo prop in typeof(TData).GetProperties().Where(p => p.CanWrite))
                {
                    // KyKeKhaiId is always fed from the source's IdRef, so a source property that
                    // is itself named KyKeKhaiId is never read.
                    string name = prop.Name == "KyKeKhaiId" ? "IdRef" : prop.Name;
                    // Matching ignores case, so entity ID fills data Id. When two source
                    // properties differ only in case, the first one listed wins.
                    PropertyInfo from = srcProps.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                    // With no matching source property, the target keeps its default value.
                    if (from != null) prop.SetValue(item, ChangeType(from.GetValue(src), prop.PropertyType));
                }
                // Set after the copy, so the caller's company id wins over any copied value. A
                // type with no CongTyId property is skipped without error.
                typeof(TData).GetProperty("CongTyId")?.SetValue(item, congtyId);
                // The callback runs last, so anything it sets overrides both the copy and
                // CongTyId.
                setMore?.Invoke(src, item);
                results.Add(item);
            }
            return results;
        }

        /// <summary>
        /// Text kept in the entities (dates as dd/MM/yyyy, numbers, "1"/"True" flags) becomes the
        /// data object's type; an empty or unreadable value gives the type's default.
        /// </summary>
        private static object ChangeType(object value, Type type)
        {
            // Nullable is stripped for the conversion, so DateTime? is converted as DateTime.
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            // Non-nullable value types fall back to their default (0, false, DateTime.MinValue);
            // nullable and reference types fall back to null.
            object empty = type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            string text = value as string;
            // Null, an empty string and a whitespace-only string all give the fallback.
            if (value == null || text != null && text.Trim() == "") return empty;
            // A value already of the target type is returned unchanged.
            if (target.IsInstanceOfType(value)) return value;
            // Invariant culture keeps the decimal point, so 1.5 becomes "1.5" and not "1,5".
            if (target == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (target == typeof(DateTime) && text != null)
            {
                DateTime date;
                // Only text is parsed here. A month/year value gets day 1, and a bare year gets 1
                // January. Text matching none of the formats gives the fallback. A non-text value
                // moves on to Convert.ChangeType.
                return DateTime.TryParseExact(text.Trim(), new[] { "dd/MM/yyyy", "d/M/yyyy", "MM/yyyy", "yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? (object)date : empty;
            }
            // "1", or "true" in any case, gives true; any other text, such as "0" or "yes", gives
            // false.
            if (target == typeof(bool) && text != null) return text.Trim() == "1" || text.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            try
            {
                // Text is trimmed first, so " 12 " becomes 12 for an int. Text the type cannot
                // parse, or a number out of range (for example "1.5" or "300" for a byte), throws
                // here.
                return Convert.ChangeType(text != null ? text.Trim() : value, target, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // Any conversion failure gives the fallback instead of stopping the whole list.
                return empty;
            }
        }
    }
}
