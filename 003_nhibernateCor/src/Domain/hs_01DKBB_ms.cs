/*
 * Holds one record of integer identifiers and text values as a mutable object with no behaviour of
 * its own. Each private field backs exactly one public virtual property: the getter returns the
 * field and the setter overwrites it. All state lives in these fields, so properties can be read
 * or written in any order and any number of times. Nothing validates, trims or converts a value on
 * the way in or out, so every rule about content, format or required values has to be enforced by
 * the code that fills or reads the object.
 */
namespace nhibernateCor.Domain
{
      /// <summary>
      /// Equals and GetHashCode are not overridden, so two instances holding the same ID are still
      /// distinct objects and compare by reference.
      /// </summary>
      public class hs_01DKBB_ms
      {
            #region instance properties
            /// <summary>
            /// _ID, _IdRef and _HoSoId are int, so an instance that was never assigned reports 0
            /// for each; a stored 0 cannot be told apart from an unset one.
            /// </summary>
            private int _ID; 
            private int _IdRef; 
            /// <summary>
            /// Every string field starts as null and stays null until its setter runs, so readers
            /// must handle null as well as empty text.
            /// </summary>
            private string _KinhGui; 
            private string _TenDV; 
            private string _DienThoai; 
            private string _DiaChi; 
            private string _Email; 
            private string _Fax; 
            private string _CNDK_So; 
            private string _CNDK_Ngay; 
            /// <summary>
            /// _CNDK_Ngay, _CNDK_Do and the other string fields keep raw text exactly as assigned;
            /// any format or range rule is left to the caller.
            /// </summary>
            private string _CNDK_Do; 
            private string _LHDV; 
            private string _MST; 
            private string _TK_So; 
            private string _TK_Tai; 
            private string _DD_OngBa; 
            private string _DD_CV; 
            private string _DD_NgaySinh; 
            private string _DD_QuocTich; 
            private string _DD_CMND; 
            private string _DD_NgayCap; 
            private string _DD_NoiCap; 
            private string _DD_NguoiLH; 
            private string _DD_DienThoai; 
            /// <summary>
            /// _TongLD is a string rather than a number, so any arithmetic on it requires parsing
            /// by the reader, and parsing can fail on arbitrary text.
            /// </summary>
            private string _TongLD; 
            /// <summary>
            /// _HoSoId is a plain int, not a reference to another object; nothing here checks that
            /// the number matches an existing record.
            /// </summary>
            private int _HoSoId; 
            #endregion
            #region virtual properties
      
            /// <summary>
            /// Every property is virtual, so a subclass can override its accessors, for example to
            /// intercept reads or writes; the base accessors do nothing beyond the field access.
            /// </summary>
            public virtual int ID {
                  get{ return _ID; }
                  set{ _ID=value; }
            }
            
            public virtual int IdRef {
                  get{ return _IdRef; }
                  set{ _IdRef=value; }
            }
            
            public virtual string KinhGui {
                  get{ return _KinhGui; }
                  set{ _KinhGui=value; }
            }
            
            public virtual string TenDV {
                  get{ return _TenDV; }
                  set{ _TenDV=value; }
            }
            
            public virtual string DienThoai {
                  get{ return _DienThoai; }
                  set{ _DienThoai=value; }
            }
            
            public virtual string DiaChi {
                  get{ return _DiaChi; }
                  set{ _DiaChi=value; }
            }
            
            public virtual string Email {
                  get{ return _Email; }
                  set{ _Email=value; }
            }
            
            public virtual string Fax {
                  get{ return _Fax; }
                  set{ _Fax=value; }
            }
            
            public virtual string CNDK_So {
                  get{ return _CNDK_So; }
                  set{ _CNDK_So=value; }
            }
            
            public virtual string CNDK_Ngay {
                  get{ return _CNDK_Ngay; }
                  set{ _CNDK_Ngay=value; }
            }
            
            public virtual string CNDK_Do {
                  get{ return _CNDK_Do; }
                  set{ _CNDK_Do=value; }
            }
            
            public virtual string LHDV {
                  get{ return _LHDV; }
                  set{ _LHDV=value; }
            }
            
            public virtual string MST {
                  get{ return _MST; }
                  set{ _MST=value; }
            }
            
            public virtual string TK_So {
                  get{ return _TK_So; }
                  set{ _TK_So=value; }
            }
            
            public virtual string TK_Tai {
                  get{ return _TK_Tai; }
                  set{ _TK_Tai=value; }
            }
            
            public virtual string DD_OngBa {
                  get{ return _DD_OngBa; }
                  set{ _DD_OngBa=value; }
            }
            
            public virtual string DD_CV {
                  get{ return _DD_CV; }
                  set{ _DD_CV=value; }
            }
            
            public virtual string DD_NgaySinh {
                  get{ return _DD_NgaySinh; }
                  set{ _DD_NgaySinh=value; }
            }
            
            public virtual string DD_QuocTich {
                  get{ return _DD_QuocTich; }
                  set{ _DD_QuocTich=value; }
            }
            
            public virtual string DD_CMND {
                  get{ return _DD_CMND; }
                  set{ _DD_CMND=value; }
            }
            
            public virtual string DD_NgayCap {
                  get{ return _DD_NgayCap; }
                  set{ _DD_NgayCap=value; }
            }
            
            public virtual string DD_NoiCap {
                  get{ return _DD_NoiCap; }
                  set{ _DD_NoiCap=value; }
            }
            
            public virtual string DD_NguoiLH {
                  get{ return _DD_NguoiLH; }
                  set{ _DD_NguoiLH=value; }
            }
            
            public virtual string DD_DienThoai {
                  get{ return _DD_DienThoai; }
                  set{ _DD_DienThoai=value; }
            }
            
            public virtual string TongLD {
                  get{ return _TongLD; }
                  set{ _TongLD=value; }
            }
            
            /// <summary>
            /// The setter accepts any int, including 0 and negative values, without complaint.
            /// </summary>
            public virtual int HoSoId {
                  get{ return _HoSoId; }
                  set{ _HoSoId=value; }
            }
            
            #endregion
            
            #region constructors
            /// <summary>
            /// This parameterless constructor is the only constructor and sets nothing. Every field
            /// therefore begins at its default (0 for ints, null for strings), and all values
            /// arrive through the setters afterwards.
            /// </summary>
            public hs_01DKBB_ms() { }
            #endregion
      }
}
