/*
 * Holds one row of data as a mutable object of strings and integers, with no logic beyond property
 * access and text-to-boolean conversion. Most values live in the numbered string fields _CT01 to
 * _CT53. For many of them, a second, named property reads and writes the same field, so a value
 * set through either name is seen through both. Four boolean properties (TraTheBool, TINHLAIBool,
 * DACOSOBool and ChiCoNamSinh) view string fields as true or false. Every member is virtual and no
 * constructor is declared, so a new instance starts with null strings, zero integers and null
 * nullable integers.
 */
using System;

namespace nhibernateCor.Domain
{
    public class hs_D02TS_dt
    {
        #region Private members
        
        /// <summary>
        /// Stays 0 on a fresh instance until something assigns ID, so 0 is what an unassigned row
        /// reports.
        /// </summary>
        private int _ID;
        private int _IdRef;
        /// <summary>
        /// Numbered backing fields; each is exposed through its CTnn property and, for many
        /// numbers, also through a named alias property that shares the field rather than copying
        /// it.
        /// </summary>
        private string _CT01;
        private string _CT02;
        private string _CT03;
        private string _CT04;
        private string _CT05;
        private string _CT06;
        private string _CT07;
        private string _CT08;
        private string _CT09;
        private string _CT10;
        private string _CT11;
        private string _CT12;
        private string _CT13;
        private string _CT14;
        private string _CT15;
        private string _CT16;
        private string _CT17;
        private string _CT18;
        private string _CT19;
        private string _CT20;
        private string _CT21;
        /// <summary>
        /// Display and status values kept as free text; the class never interprets them except for
        /// _TraThe, which TraTheBool parses.
        /// </summary>
        private string _Level;
        private string _CalcID;
        private string _Bold;
        private string _BackColor;
        private string _Error;
        private string _Loai;
        private string _PA;
        private string _TraThe;

        /// <summary>
        /// These two fields are independent of _CT07 and _CT12: setting CT07, PhuCapTNVK, CT12 or
        /// HeSoLuong never changes CT07B or CT12B.
        /// </summary>
        private string _CT07B;
        private string _CT12B;
        private string _MType;
        private string _Move;

        private string _BHYT_TN;
        private string _BHYT_DN;

        private string _MANN;
        private string _TENNN;
        private string _HAVEBHXH;
        private string _TGBHXH;
        /// <summary>
        /// Integer fields default to 0, so a zero here cannot be told apart from a value that was
        /// never set.
        /// </summary>
        private int _IdMas;
        private int _HoSoId;
        private int _LoaiHienThi;
        private int _LoaiTinhToan;
        private int _STT;

        private string _MaNhanVien;
        
        /// <summary>
        /// Plain string values with no alias; MVLuongToiThieu, MVSinhSong and TyleDong read and
        /// write only these fields.
        /// </summary>
        private string _MVSinhSong;
        private string _MVLuongToiThieu;
        private string _TyleDong;

        /// <summary>
        /// Second block of numbered fields, laid out like the first: CTnn properties plus named
        /// aliases for most of CT22 to CT47.
        /// </summary>
        private string _CT22;
        private string _CT23;
        private string _CT24;
        private string _CT25;
        private string _CT26;
        private string _CT27;
        private string _CT28;
        private string _CT29;
        private string _CT30;
        private string _CT31;
        private string _CT32;
        private string _CT33;
        private string _CT34;
        private string _CT35;
        private string _CT36;
        private string _CT37;
        private string _CT38;
        private string _CT39;

        private string _CT40;
        private string _CT41;
        private string _CT42;
        private string _CT43;
        private string _CT44;
        private string _CT45;
        private string _CT46;
        private string _CT47;
        private string _CT48;
        private string _CT49;
        private string _CT50;
        private string _CT51;
        private string _CT52;
        private string _CT53;
        #endregion
        #region Public Properties

        public virtual string MVLuongToiThieu
        {
            get { return _MVLuongToiThieu; }
            set { _MVLuongToiThieu = value; }
        }
        
        public virtual string MVSinhSong
        {
            get { return _MVSinhSong; }
            set { _MVSinhSong = value; }
        }
        public virtual string TyleDong
        {
            get { return _TyleDong; }
            set { _TyleDong = value; }
        }

        /// <summary>
        ///Primary Key Column
        /// </summary>
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }  

        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        // STTThe
        public virtual string CT01
        {
            // CT01 is the canonical accessor for _CT01; STT_CT01 below reads the same field.
            get { return _CT01; }
            set { _CT01 = value; }
        }
        public virtual string STT_CT01
        {
            get { return _CT01; }
            // Writes the field, then writes it again through the virtual CT01 setter; the stored
            // value is the same either way, but an override of CT01 in a subclass would miss
            // writes made through STT_CT01 without the second call. Example: STT_CT01 = "5" leaves
            // CT01 and STT_CT01 both returning "5".
            set { _CT01 = value; CT01 = value; }
        }

        // fullname
        public virtual string CT02
        {
            // CT02 has no named alias; it is read and written only through this property.
            get { return _CT02; }
            set { _CT02 = value; }
        }
        public virtual string CT03
        {
            get { return _CT03; }
            set { _CT03 = value; }
        }
        public virtual string SoDinhDanh
        {
            // SoDinhDanh and CT03 are two names for _CT03; setting CT03 = "A" makes SoDinhDanh
            // return "A" as well.
            get { return _CT03; }
            set { _CT03 = value; CT03 = value; }
        }
        public virtual string CT04
        {
            get { return _CT04; }
            set { _CT04 = value; }
        }
        public virtual string ChucVu
        {
            // ChucVu and MucDong below follow the same pattern for _CT04 and _CT05: same field,
            // second write routed through the numbered setter.
            get { return _CT04; }
            set { _CT04 = value; CT04 = value; }
        }
        public virtual string CT05
        {
            get { return _CT05; }
            set { _CT05 = value; }
        }
        public virtual string MucDong
        {
            get { return _CT05; }
            set { _CT05 = value; CT05 = value; }
        }

        public virtual string CT06
        {
            get { return _CT06; }
            set { _CT06 = value; }
        }

        public virtual string PhuCapCV
        {
            // PhuCapCV, PhuCapTNVK, PhuCapTNN and PhuCapKhac alias CT06, CT07, CT08 and CT09 in
            // that order.
            get { return _CT06; }
            set { _CT06 = value; CT06 = value; }
        }
        public virtual string CT07
        {
            get { return _CT07; }
            set { _CT07 = value; }
        }

        public virtual string PhuCapTNVK
        {
            get { return _CT07; }
            set { _CT07 = value; CT07 = value; }
        }
        public virtual string CT08
        {
            get { return _CT08; }
            set { _CT08 = value; }
        }

        public virtual string PhuCapTNN
        {
            get { return _CT08; }
            set { _CT08 = value; CT08 = value; }
        }
        public virtual string CT09
        {
            get { return _CT09; }
            set { _CT09 = value; }
        }
        public virtual string PhuCapKhac
        {
            get { return _CT09; }

            set { _CT09 = value; CT09 = value; }
        }

        public virtual string CT10
        {
            get { return _CT10; }
            set { _CT10 = value; }
        }
        public virtual string TuThangNam
        {
            // TuThangNam and DenThangNam (CT10 and CT13) are held as plain strings; no date
            // parsing or range check happens in this class.
            get { return _CT10; }

            set { _CT10 = value; CT10 = value; }
        }

        public virtual string CT11
        {
            get { return _CT11; }
            set { _CT11 = value; }
        }
        public virtual string GhiChu
        {
            get { return _CT11; }

            set { _CT11 = value; CT11 = value; }
        }
        public virtual string CT12
        {
            get { return _CT12; }
            set { _CT12 = value; }
        }

        public virtual string HeSoLuong
        {
            // HeSoLuong aliases CT12 as text; this class does no numeric conversion, so any
            // string, including an empty one, is stored as given.
            get { return _CT12; }

            set { _CT12 = value; CT12 = value; }
        }
        public virtual string CT13
        {
            get { return _CT13; }
            set { _CT13 = value; }
        }
        public virtual string DenThangNam
        {
            get { return _CT13; }
            set { _CT13 = value; CT13 = value; }
        }

        public virtual string CT14
        {
            get { return _CT14; }
            set { _CT14 = value; }
        }
        public virtual string NGAYSINH
        {
            // NGAYSINH through DANTOC alias CT14 to CT21 one-to-one, in declaration order.
            get { return _CT14; }
            set { _CT14 = value; CT14 = value; }
        }
        public virtual string CT15
        {
            get { return _CT15; }
            set { _CT15 = value; }
        }
        public virtual string GIOITINH
        {
            get { return _CT15; }
            set { _CT15 = value; CT15 = value; }
        }
        public virtual string CT16
        {
            get { return _CT16; }
            set { _CT16 = value; }
        }
        public virtual string SOCMND
        {
            get { return _CT16; }
            set { _CT16 = value; CT16 = value; }
        }
        public virtual string CT17
        {
            get { return _CT17; }
            set { _CT17 = value; }
        }
        public virtual string NGAYCMND
        {
            get { return _CT17; }
            set { _CT17 = value; CT17 = value; }
        }

        public virtual string CT18
        {
            get { return _CT18; }
            set { _CT18 = value; }
        }
        public virtual string NOICAP
        {
            get { return _CT18; }
            set { _CT18 = value; CT18 = value; }
        }
        public virtual string CT19
        {
            get { return _CT19; }
            set { _CT19 = value; }
        }
        public virtual string MA_TINHCMT
        {
            get { return _CT19; }
            set { _CT19 = value; CT19 = value; }
        }
        public virtual string CT20
        {
            get { return _CT20; }
            set { _CT20 = value; }
        }
        public virtual string NOIKHAIPHUONGXA
        {
            get { return _CT20; }
            set { _CT20 = value; CT20 = value; }
        }
        public virtual string CT21
        {
            get { return _CT21; }
            set { _CT21 = value; }
        }
        public virtual string DANTOC
        {
            get { return _CT21; }
            set { _CT21 = value; CT21 = value; }
        }
        public virtual string Level
        {
            // Level, CalcID, Bold and BackColor are stored and returned unchanged; none of them is
            // validated here.
            get { return _Level; }
            set { _Level = value; }
        }

        public virtual string CalcID
        {
            get { return _CalcID; }
            set { _CalcID = value; }
        }
        public virtual string Bold
        {
            get { return _Bold; }
            set { _Bold = value; }
        }
        public virtual string BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }
        public virtual string Error
        {
            // Error and Loai are plain strings like the display fields above; nothing in this
            // class sets or clears them on its own.
            get { return _Error; }
            set { _Error = value; }
        }// Loi dl
        public virtual string Loai
        {
            get { return _Loai; }
            set { _Loai = value; }
        } // hien thi PA I hay III
        public virtual string PA
        {
            // PA is stored and returned unchanged.
            get { return _PA; }
            set { _PA = value; }
        }
        public virtual string TraThe
        {
            // TraThe and TraTheBool share _TraThe, so setting TraTheBool = true makes TraThe
            // return "True".
            get { return _TraThe; }
            set { _TraThe = value; }
        }
        public virtual bool TraTheBool
        {
            get
            {
                // Null or empty text reads as false without calling Convert, so a new instance
                // reports false.
                if (!string.IsNullOrEmpty(_TraThe))
                {
                    // Convert.ToBoolean(string) accepts only "True" or "False", case-insensitive
                    // with surrounding spaces ignored, so "true" gives true while "1" or "yes"
                    // throws FormatException from this getter.
                    return Convert.ToBoolean(_TraThe);
                }
                return false;
            }
            set
            {
            // bool.ToString() yields "True" or "False", which the getter parses back, so a set
            // followed by a get round-trips; unlike the alias setters, this one does not also
            // write through the TraThe setter.
            _TraThe = value.ToString();
                
            }
        }

        public virtual string CT07B
        {
            // CT07B and CT12B have no alias and no conversion.
            get { return _CT07B; }
            set { _CT07B = value; }
        }

        public virtual string CT12B
        {
            get { return _CT12B; }
            set { _CT12B = value; }
        }

        public virtual string MType
        {
            // MType and Move are stored and returned unchanged.
            get { return _MType; }
            set { _MType = value; }
        }
        public virtual string Move
        {
            get { return _Move; }
            set { _Move = value; }
        }


        public virtual string BHYT_TN
        {
            // BHYT_TN and BHYT_DN are separate fields with no alias and no numeric conversion.
            get { return _BHYT_TN; }
            set { _BHYT_TN = value; }
        }
        public virtual string BHYT_DN
        {
            get { return _BHYT_DN; }
            set { _BHYT_DN = value; }
        }

        public virtual string MANN
        {
            // MANN, TENNN, HAVEBHXH and TGBHXH are plain strings; HAVEBHXH is not parsed as a
            // boolean anywhere in this class.
            get { return _MANN; }
            set { _MANN = value; }
        }
        public virtual string TENNN
        {
            get { return _TENNN; }
            set { _TENNN = value; }
        }
        public virtual string HAVEBHXH
        {
            get { return _HAVEBHXH; }
            set { _HAVEBHXH = value; }
        }
        public virtual string TGBHXH
        {
            get { return _TGBHXH; }
            set { _TGBHXH = value; }
        }
        public virtual int IdMas
        {
            // IdMas and HoSoId are plain integers; this class neither checks that they point at
            // existing records nor keeps them consistent with ID.
            get { return _IdMas; }
            set { _IdMas = value; }
        }
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }
       

        public virtual int LoaiHienThi
        {
            // LoaiHienThi, LoaiTinhToan and STT are integers defaulting to 0, kept apart from the
            // string STT_CT01.
            get { return _LoaiHienThi; }
            set { _LoaiHienThi = value; }
        }

        public virtual int LoaiTinhToan
        {
            get { return _LoaiTinhToan; }
            set { _LoaiTinhToan = value; }
        }
        public virtual int STT
        {
            get { return _STT; }
            set { _STT = value; }
        }

        public virtual string CT22
        {
            // CT22 and DIACHI share _CT22; writes through DIACHI are routed through the CT22
            // setter too.
            get { return _CT22; }
            set { _CT22 = value; }
        }

        public virtual string DIACHI
        {
            get { return _CT22; }
            set { _CT22 = value; CT22 = value; }
        }
        public virtual string CT23
        {
            get { return _CT23; }
            set { _CT23 = value; }
        }

        public virtual string HOKHAU
        {
            // HOKHAU aliases CT23 in the same way.
            get { return _CT23; }

            set { _CT23 = value; CT23 = value; }
        }

        public virtual string CT24
        {
            get { return _CT24; }
            set { _CT24 = value; }
        }
        public virtual string MA_TINH
        {
            // MA_TINH and MA_BV alias CT24 and CT25.
            get { return _CT24; }
            set { _CT24 = value; CT24 = value; }
        }
        public virtual string CT25
        {
            get { return _CT25; }
            set { _CT25 = value; }
        }
        public virtual string MA_BV
        {
            get { return _CT25; }
            set { _CT25 = value; CT25 = value; }
        }
        public virtual string CT26
        {
            get { return _CT26; }
            set { _CT26 = value; }
        }
        public virtual string ML_DK
        {
            // ML_DK, HSL_DK and PC1_DK to PC5_DK alias CT26 to CT32 consecutively.
            get { return _CT26; }
            set { _CT26 = value; CT26 = value; }
        }
        public virtual string CT27
        {
            get { return _CT27; }
            set { _CT27 = value; }
        }

        public virtual string HSL_DK
        {
            get { return _CT27; }
            set { _CT27 = value; CT27 = value; }
        }
        public virtual string CT28
        {
            get { return _CT28; }
            set { _CT28 = value; }
        }

        public virtual string PC1_DK
        {
            get { return _CT28; }
            set { _CT28 = value; CT28 = value; }
        }
        public virtual string CT29
        {
            get { return _CT29; }
            set { _CT29 = value; }
        }
        public virtual string PC2_DK
        {
            get { return _CT29; }
            set { _CT29 = value; CT29 = value; }
        }
        public virtual string CT30
        {
            get { return _CT30; }
            set { _CT30 = value; }
        }
        public virtual string PC3_DK
        {
            get { return _CT30; }
            set { _CT30 = value; CT30 = value; }
        }

        public virtual string CT31
        {
            get { return _CT31; }
            set { _CT31 = value; }
        }
        public virtual string PC4_DK
        {
            get { return _CT31; }
            set { _CT31 = value; CT31 = value; }
        }

        public virtual string CT32
        {
            get { return _CT32; }
            set { _CT32 = value; }
        }
        public virtual string PC5_DK
        {
            get { return _CT32; }
            set { _CT32 = value; CT32 = value; }
        }

        public virtual string CT33
        {
            get { return _CT33; }
            set { _CT33 = value; }
        }
        public virtual string PC5
        {
            // PC5 aliases CT33, a different field from PC5_DK (CT32), so setting one does not
            // change the other.
            get { return _CT33; }
            set { _CT33 = value; CT33 = value; }
        }
        

        public virtual string CT34
        {
            // CT34 has no alias and is reached only through this name.
            get { return _CT34; }
            set { _CT34 = value; }
        }

        
        public virtual string CT35
        {
            get { return _CT35; }
            set { _CT35 = value; }
        }
        public virtual string TYLE
        {
            // TYLE aliases CT35 as text; no percentage or numeric parsing happens here.
            get { return _CT35; }
            set { _CT35 = value; CT35 = value; }
        }
        public virtual string CT36
        {
            get { return _CT36; }
            set { _CT36 = value; }
        }
        public virtual string TINHLAI
        {
            // TINHLAI and TINHLAIBool are two views of _CT36: TINHLAI = "True" makes TINHLAIBool
            // return true.
            get { return _CT36; }
            set { _CT36 = value; CT36 = value; }
        }
        public virtual bool TINHLAIBool
        {
            get
            {
                // Same parsing rule as TraTheBool: null or empty gives false, other text must be
                // "True" or "False" in any case or the getter throws FormatException.
                if (!string.IsNullOrEmpty(_CT36))
                {
                    return Convert.ToBoolean(_CT36);
                }
                return false;
            }
            set
            {
                _CT36 = value.ToString();
                // Unlike TraTheBool, this setter also writes through the virtual CT36 setter, so
                // an override of CT36 sees boolean writes as well.
                CT36 = value.ToString();
            }
        }
        public virtual string CT37
        {
            // CT37 has no alias.
            get { return _CT37; }
            set { _CT37 = value; }
        }
        public virtual string CT38
        {
            get { return _CT38; }
            set { _CT38 = value; }
        }

        public virtual string DACOSO
        {
            // DACOSO and DACOSOBool share _CT38.
            get { return _CT38; }
            set { _CT38 = value; CT38 = value; }
        }
        public virtual bool DACOSOBool
        {
            get
            {
                // Same parsing rule as the other boolean views: empty reads false, any text other
                // than "True" or "False" in some letter case throws FormatException.
                if (!string.IsNullOrEmpty(_CT38))
                {
                    return Convert.ToBoolean(_CT38);
                }
                return false;
            }
            set
            {
                _CT38 = value.ToString();
                // Stores "True" or "False" and repeats the write through CT38, so DACOSO and CT38
                // both return that text afterwards.
                CT38 = value.ToString();
            }
        }
        public virtual string CT39
        {
            get { return _CT39; }
            set { _CT39 = value; }
        }
        public virtual string NOIKHAITINH
        {
            // NOIKHAITINH (CT39), NOIKHAIQUANHUYEN (CT40) and NOIKHAIPHUONGXA (CT20) form a group
            // whose members are not numbered consecutively.
            get { return _CT39; }
            set { _CT39 = value; CT39 = value; }
        }

        
        public virtual string CT40
        {
            get { return _CT40; }
            set { _CT40 = value; }
        }
        public virtual string NOIKHAIQUANHUYEN
        {
            get { return _CT40; }
            set { _CT40 = value; CT40 = value; }
        }
        public virtual string CT41
        {
            // CT41 has no alias.
            get { return _CT41; }
            set { _CT41 = value; }
        }

        public virtual string CT42
        {
            get { return _CT42; }
            set { _CT42 = value; }
        }
        public virtual string DIACHITINH
        {
            // DIACHITINH, DIACHIQUANHUYEN and DIACHIPHUONGXA alias CT42, CT43 and CT44 in order.
            get { return _CT42; }
            set { _CT42 = value; CT42 = value; }
        }
        public virtual string CT43
        {
            get { return _CT43; }
            set { _CT43 = value; }
        }
        public virtual string DIACHIQUANHUYEN
        {
            get { return _CT43; }
            set { _CT43 = value; CT43 = value; }
        }
        public virtual string CT44
        {
            get { return _CT44; }
            set { _CT44 = value; }
        }
        public virtual string DIACHIPHUONGXA
        {
            get { return _CT44; }
            set { _CT44 = value; CT44 = value; }
        }
        public virtual string CT45
        {
            get { return _CT45; }
            set { _CT45 = value; }
        }
        public virtual string HOKHAUTINH
        {
            // HOKHAUTINH, HOKHAUQUANHUYEN and HOKHAUPHUONGXA alias CT45, CT46 and CT47 in order.
            get { return _CT45; }
            set { _CT45 = value; CT45 = value; }
        }
        public virtual string CT46
        {
            get { return _CT46; }
            set { _CT46 = value; }
        }

        public virtual string HOKHAUQUANHUYEN
        {
            get { return _CT46; }
            set { _CT46 = value; CT46 = value; }
        }
        public virtual string CT47
        {
            get { return _CT47; }
            set { _CT47 = value; }
        }
        public virtual string HOKHAUPHUONGXA
        {
            get { return _CT47; }
            set { _CT47 = value; CT47 = value; }
        }
        public virtual string CT48
        {
            // CT48 to CT51 have no alias and are plain text.
            get { return _CT48; }
            set { _CT48 = value; }
        }
        

        public virtual string CT49
        {
            get { return _CT49; }
            set { _CT49 = value; }
        }

        public virtual string CT50
        {
            get { return _CT50; }
            set { _CT50 = value; }
        }

        public virtual string CT51
        {
            get { return _CT51; }
            set { _CT51 = value; }
        }

        //TBHT
        public virtual string CT52
        {
            // CT52 is also read and written by ChiCoNamSinh below, so it should hold "True",
            // "False" or nothing.
            get { return _CT52; }
            set { _CT52 = value; }
        }

        public virtual string CT53
        {
            // CT53 has no alias.
            get { return _CT53; }
            set { _CT53 = value; }
        }

        public virtual bool ChiCoNamSinh
        {
            get
            {
                // Empty _CT52 reads as false; text other than "True" or "False", ignoring case,
                // makes this getter throw FormatException.
                if (!string.IsNullOrEmpty(_CT52))
                {
                    return Convert.ToBoolean(_CT52);
                }
                return false;
            }
            set
            {
                _CT52 = value.ToString();
                // Writes "True" or "False" into _CT52 and repeats the write through the virtual
                // CT52 setter, as the other alias setters do.
                CT52 = value.ToString();
            
            }
        }

        public virtual string MaNhanVien
        {
            // MaNhanVien is a separate field, not tied to any numbered field.
            get { return _MaNhanVien; }
            set { _MaNhanVien = value; }
        }

        #endregion
		/// <summary>
		/// Form the row was moved to (null while it is in the list), its sort order, and the
		/// declaration it was copied from, as the list queries read them.
		/// </summary>
		public virtual int? IDPhieu { get; set; }
		/// <summary>
		/// Auto-properties with no backing field declared above; being nullable, null stays
		/// distinct from 0 for each of them.
		/// </summary>
		public virtual int? sapxep { get; set; }
		/// <summary>
		/// idRef_saochep is independent of IdRef; setting one does not change the other.
		/// </summary>
		public virtual int? idRef_saochep { get; set; }
    }

 
}
