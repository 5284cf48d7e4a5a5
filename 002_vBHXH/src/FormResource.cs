/*
 * Provides static, read-only string properties on FormResource, each of which fetches one
 * localized text at the moment it is read. Every getter takes a fixed integer and passes it to
 * StringTable.Get to get the resource name. It then hands that name, with the class's
 * resourceCulture, to ResourceManager.GetString and returns the result unchanged. No property
 * stores its result, so each read repeats the lookup under whatever resourceCulture holds at that
 * time, and the properties need no call order among themselves.
 */
namespace vBHXH {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class FormResource {

        /// <summary>
        /// The property name is not the key that gets looked up. The key is whatever
        /// StringTable.Get returns for 992808, so renaming this property leaves the fetched text
        /// unchanged, while editing the integer points it at a different entry.
        /// </summary>
        internal static string _12_HSB_NoiKham {
            // NoInlining stops the JIT from folding this getter into its callers, so each access
            // runs as its own method call. Every getter in the class carries the same attribute.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // One read goes like this: StringTable.Get(992808) yields a string, and
                // ResourceManager.GetString uses it as the resource name under resourceCulture.
                // The string it returns goes straight back to the caller, with no null check,
                // fallback or caching at this level.
                return ResourceManager.GetString(StringTable.Get(992808), resourceCulture);
            }
        }

        /// <summary>
        /// The lowercase suffix is kept as it stands. C# member names are case-sensitive, so a
        /// property that differs from this one only in letter case would be a separate member
        /// rather than a clash.
        /// </summary>
        internal static string _12_HSB_sdt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This follows the same pattern with 992842. The integer is the only input that
                // differs from getter to getter, so two properties given the same integer would
                // return the same text.
                return ResourceManager.GetString(StringTable.Get(992842), resourceCulture);
            }
        }

        /// <summary>
        /// The properties with CMND in their names (here, _13HSB_CMND, _14_HSB_CMND, _16bHSB_CMND,
        /// _308_CMND and _314SBH_CMND) each pass a different integer. They are independent lookups,
        /// so editing one entry cannot change what the others return.
        /// </summary>
        internal static string _12_HSB_SoCMND {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(992868), resourceCulture);
            }
        }

        internal static string _12_HSB_SoTheBHYT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Each read of _12_HSB_SoTheBHYT repeats the GetString call with 992900. A caller
                // that needs the same text before and after a change of resourceCulture must keep
                // its own copy.
                return ResourceManager.GetString(StringTable.Get(992900), resourceCulture);
            }
        }

        internal static string _12_HSB_SoTk {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(992938), resourceCulture);
            }
        }

        /// <summary>
        /// The _13HSB_ group starts here. Unlike _12_HSB_ and _14_HSB_, its prefix has no
        /// underscore after the number, so a name search using one spelling will not find the other
        /// group.
        /// </summary>
        internal static string _13HSB_BHYTBANDAU {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The integers rise as the properties go down the file: 992966 here follows 992938
                // in _12_HSB_SoTk. No getter depends on that ordering, since each integer is used
                // only in its own call.
                return ResourceManager.GetString(StringTable.Get(992966), resourceCulture);
            }
        }

        internal static string _13HSB_CHEDOHUUTRI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993004), resourceCulture);
            }
        }

        internal static string _13HSB_CHINHANH {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993044), resourceCulture);
            }
        }

        /// <summary>
        /// _13HSB_CHUTK and _14_HSB_ChuTk differ in more than letter case, and they pass different
        /// integers (993078 and 993490). Choosing between them decides which entry is read, not
        /// just how the name is spelled.
        /// </summary>
        internal static string _13HSB_CHUTK {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993078), resourceCulture);
            }
        }

        internal static string _13HSB_CMND {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993106), resourceCulture);
            }
        }

        internal static string _13HSB_DIACHINOINHAN {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993132), resourceCulture);
            }
        }

        internal static string _13HSB_HOTEN {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // _13HSB_HOTEN reads 993176, while _14_HSB_HoTen, _16bHSB_HoTen and _314SBH_HoTen
                // read 993618, 994016 and 995134. Matching name endings do not imply shared text.
                return ResourceManager.GetString(StringTable.Get(993176), resourceCulture);
            }
        }

        internal static string _13HSB_NGANHANG {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993204), resourceCulture);
            }
        }

        internal static string _13HSB_NGAYCAP {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993238), resourceCulture);
            }
        }

        internal static string _13HSB_NGAYSINH {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993270), resourceCulture);
            }
        }

        /// <summary>
        /// The name is used exactly as written. Callers must spell it _13HSB_SOBHXT for their code
        /// to compile against this property, and it reads 993304 like any other getter.
        /// </summary>
        internal static string _13HSB_SOBHXT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993304), resourceCulture);
            }
        }

        internal static string _13HSB_SODT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993334), resourceCulture);
            }
        }

        internal static string _13HSB_SOTHEBHYT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993360), resourceCulture);
            }
        }

        /// <summary>
        /// Both _13HSB_SOTK (993396) and _14_HSB_SoTk (993818) exist alongside _12_HSB_SoTk
        /// (992938). Each of the three resolves through its own StringTable.Get call.
        /// </summary>
        internal static string _13HSB_SOTK {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993396), resourceCulture);
            }
        }

        internal static string _13HSB_TINHCAP {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993422), resourceCulture);
            }
        }

        /// <summary>
        /// The _14_HSB_ group starts here, using the same underscore layout as the _12_HSB_ group.
        /// Its integers run from 993454 up to 993908 in _14_HSB_TgDungBH.
        /// </summary>
        internal static string _14_HSB_ChiNhanh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993454), resourceCulture);
            }
        }

        internal static string _14_HSB_ChuTk {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993490), resourceCulture);
            }
        }

        internal static string _14_HSB_CMND {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993520), resourceCulture);
            }
        }

        internal static string _14_HSB_DiaChi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Reading _14_HSB_DiaChi computes StringTable.Get(993548) first, then does the
                // resource lookup. Any failure in either step surfaces at this property read, not
                // when the class is loaded.
                return ResourceManager.GetString(StringTable.Get(993548), resourceCulture);
            }
        }

        internal static string _14_HSB_DienThoai {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993580), resourceCulture);
            }
        }

        internal static string _14_HSB_HoTen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993618), resourceCulture);
            }
        }

        internal static string _14_HSB_NganHang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993648), resourceCulture);
            }
        }

        internal static string _14_HSB_NgayCap {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993684), resourceCulture);
            }
        }

        internal static string _14_HSB_NgaySinh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993718), resourceCulture);
            }
        }

        internal static string _14_HSB_NoiCap {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993754), resourceCulture);
            }
        }

        internal static string _14_HSB_SoBHXH {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993786), resourceCulture);
            }
        }

        internal static string _14_HSB_SoTk {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993818), resourceCulture);
            }
        }

        /// <summary>
        /// There are five properties whose names end in Stt or STT: this one (993846), _16bHSB_STT
        /// (994402), _308_Stt (994888), _314SBH_Stt (995354) and _401aTHE_Stt (995590). Each is a
        /// separate lookup.
        /// </summary>
        internal static string _14_HSB_Stt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993846), resourceCulture);
            }
        }

        /// <summary>
        /// _14_HSB_TgDongBH (993872) and _14_HSB_TgDungBH (993908) differ by a single letter. A
        /// caller picking the wrong one still compiles and silently gets the other entry's text.
        /// </summary>
        internal static string _14_HSB_TgDongBH {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993872), resourceCulture);
            }
        }

        internal static string _14_HSB_TgDungBH {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993908), resourceCulture);
            }
        }

        /// <summary>
        /// The _16bHSB_ group starts here and runs to _16bHSB_TinhCap at 994428. After it comes a
        /// lowercase _16hsb_ group, which is a distinct set of members.
        /// </summary>
        internal static string _16bHSB_CMND {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993944), resourceCulture);
            }
        }

        /// <summary>
        /// _16bHSB_DiaChiTrenHS (993972) sits beside _16hsb_diachihoso (994534) and
        /// _16hsb_diachicutru (994494). These are three separate keys whose results are fetched
        /// independently.
        /// </summary>
        internal static string _16bHSB_DiaChiTrenHS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(993972), resourceCulture);
            }
        }

        internal static string _16bHSB_HoTen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994016), resourceCulture);
            }
        }

        internal static string _16bHSB_HoTenTrenHS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994046), resourceCulture);
            }
        }

        /// <summary>
        /// _16bHSB_HuongCheDo reads 994088, and _16hsb_huongchedo further down reads 994608. Their
        /// names differ in letter case and prefix, so both can be declared in the same class
        /// without conflict.
        /// </summary>
        internal static string _16bHSB_HuongCheDo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994088), resourceCulture);
            }
        }

        internal static string _16bHSB_NgayCap {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994128), resourceCulture);
            }
        }

        internal static string _16bHSB_NgaySinh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994162), resourceCulture);
            }
        }

        /// <summary>
        /// _16bHSB_NgaySinhTrenHS passes 994198 and _16hsb_ngaysinhtronghoso passes 994646.
        /// Replacing one with the other at a call site changes which entry's text is returned.
        /// </summary>
        internal static string _16bHSB_NgaySinhTrenHS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994198), resourceCulture);
            }
        }

        internal static string _16bHSB_NoiCuTruMoi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994246), resourceCulture);
            }
        }

        internal static string _16bHSB_NoiDangKyBHXHMoi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994288), resourceCulture);
            }
        }

        /// <summary>
        /// _16bHSB_SDT and _12_HSB_sdt resolve through 994340 and 992842. _401aTHE_Sdt uses 995562,
        /// so these three never share a lookup.
        /// </summary>
        internal static string _16bHSB_SDT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994340), resourceCulture);
            }
        }

        internal static string _16bHSB_SosoBHXH {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994366), resourceCulture);
            }
        }

        internal static string _16bHSB_STT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994402), resourceCulture);
            }
        }

        internal static string _16bHSB_TinhCap {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994428), resourceCulture);
            }
        }

        /// <summary>
        /// The _16hsb_ group starts here, with all-lowercase names that must be matched exactly. C#
        /// does not treat them as equal to the mixed-case _16bHSB_ members.
        /// </summary>
        internal static string _16hsb_bhxhmoi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994462), resourceCulture);
            }
        }

        internal static string _16hsb_diachicutru {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994494), resourceCulture);
            }
        }

        internal static string _16hsb_diachihoso {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994534), resourceCulture);
            }
        }

        internal static string _16hsb_hotenhoso {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994572), resourceCulture);
            }
        }

        internal static string _16hsb_huongchedo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994608), resourceCulture);
            }
        }

        internal static string _16hsb_ngaysinhtronghoso {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994646), resourceCulture);
            }
        }

        internal static string _16hsb_noicutru {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994698), resourceCulture);
            }
        }

        /// <summary>
        /// This property's prefix is _16sb_, not _16hsb_, so a search for the _16hsb_ prefix misses
        /// it. It reads 994732, which falls between _16hsb_noicutru (994698) and _308_ChucDanh
        /// (994760).
        /// </summary>
        internal static string _16sb_sohoso {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994732), resourceCulture);
            }
        }

        /// <summary>
        /// The _308_ group starts here. Its prefix is only a number and an underscore, and its six
        /// properties use integers from 994760 to 994888.
        /// </summary>
        internal static string _308_ChucDanh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994760), resourceCulture);
            }
        }

        internal static string _308_CMND {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994790), resourceCulture);
            }
        }

        internal static string _308_HoVaTen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994812), resourceCulture);
            }
        }

        /// <summary>
        /// _308_LyDo (994840) and _401aTHE_LyDo (995466) share a name ending but not a key. Each
        /// returns only the text tied to its own integer.
        /// </summary>
        internal static string _308_LyDo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994840), resourceCulture);
            }
        }

        internal static string _308_SoBHXH {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994862), resourceCulture);
            }
        }

        internal static string _308_Stt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994888), resourceCulture);
            }
        }

        /// <summary>
        /// The _314SBH_ group starts here and is the largest run with a single prefix. It has
        /// sixteen properties, with integers from 994908 through 995380.
        /// </summary>
        internal static string _314SBH_CMND {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994908), resourceCulture);
            }
        }

        internal static string _314SBH_CoQuan {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994936), resourceCulture);
            }
        }

        internal static string _314SBH_DienThoai {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(994968), resourceCulture);
            }
        }

        internal static string _314SBH_DonVi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995006), resourceCulture);
            }
        }

        internal static string _314SBH_Email {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // _314SBH_Email works like the others. GetString receives the name from
                // StringTable.Get(995036) and the current resourceCulture, and its return value is
                // passed through untouched.
                return ResourceManager.GetString(StringTable.Get(995036), resourceCulture);
            }
        }

        internal static string _314SBH_GioiTinh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995066), resourceCulture);
            }
        }

        internal static string _314SBH_HoKhau {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995102), resourceCulture);
            }
        }

        internal static string _314SBH_HoTen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995134), resourceCulture);
            }
        }

        internal static string _314SBH_KinhGui {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995164), resourceCulture);
            }
        }

        /// <summary>
        /// _314SBH_Nam (995198) and _314SBH_Thang (995380) are separate lookups. Callers that join
        /// their texts with other values get whatever each entry holds under the active culture at
        /// that read.
        /// </summary>
        internal static string _314SBH_Nam {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995198), resourceCulture);
            }
        }

        internal static string _314SBH_NgayCap {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995224), resourceCulture);
            }
        }

        internal static string _314SBH_NgaySinh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995258), resourceCulture);
            }
        }

        internal static string _314SBH_NoiCap {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995294), resourceCulture);
            }
        }

        /// <summary>
        /// _314SBH_SoSo reads 995326. The name-to-key link lives only in this return statement, so
        /// moving the integer to another property also moves the text.
        /// </summary>
        internal static string _314SBH_SoSo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995326), resourceCulture);
            }
        }

        internal static string _314SBH_Stt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995354), resourceCulture);
            }
        }

        internal static string _314SBH_Thang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995380), resourceCulture);
            }
        }

        /// <summary>
        /// The _401aTHE_ group starts here. It has seven properties, with integers from 995410 to
        /// 995590.
        /// </summary>
        internal static string _401aTHE_Bhxh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995410), resourceCulture);
            }
        }

        internal static string _401aTHE_Dc {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995440), resourceCulture);
            }
        }

        internal static string _401aTHE_LyDo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995466), resourceCulture);
            }
        }

        /// <summary>
        /// _401aTHE_MaDv passes 995496. As with every getter, nothing here checks the result, so
        /// callers receive exactly what ResourceManager.GetString returns.
        /// </summary>
        internal static string _401aTHE_MaDv {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995496), resourceCulture);
            }
        }

        internal static string _401aTHE_NoiDung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995526), resourceCulture);
            }
        }

        internal static string _401aTHE_Sdt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995562), resourceCulture);
            }
        }

        /// <summary>
        /// The last getter passes the highest integer, 995590. A property added next to it must
        /// repeat the same shape to behave like the rest: a static string property with a
        /// NoInlining getter and a GetString call with its own integer.
        /// </summary>
        internal static string _401aTHE_Stt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(995590), resourceCulture);
            }
        }
    }
}
