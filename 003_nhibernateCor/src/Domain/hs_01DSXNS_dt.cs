/*
 * Holds one record in the same shape as the class above: private int and string fields, each
 * exposed through a public virtual property that only reads or overwrites it, with no validation
 * and no link to other objects beyond the numbers stored in its int fields.
 */
namespace nhibernateCor.Domain
{
      public class hs_01DSXNS_dt
      {
            #region instance properties
            private int _ID; 
            private int _IdRef; 
            /// <summary>
            /// _BHXHType is free text rather than an enum, so any value, including null or empty,
            /// is accepted.
            /// </summary>
            private string _BHXHType; 
            private string _HoTen; 
            private string _SoSoBHXH; 
            /// <summary>
            /// _Tu and _Den are separate strings; nothing here parses or compares them.
            /// </summary>
            private string _Tu; 
            private string _Den; 
            private string _GhiChu; 
            private string _NguoiKy; 
            private string _NgayKy; 
            /// <summary>
            /// _HoSoId and _IdMas are ints that default to 0; they hold keys only as numbers, and
            /// no existence check is made.
            /// </summary>
            private int _HoSoId; 
            private int _IdMas; 
            #endregion
            #region virtual properties
      
            /// <summary>
            /// As above, the virtual accessors let a subclass override them, while the base
            /// versions only touch the field.
            /// </summary>
            public virtual int ID {
                  get{ return _ID; }
                  set{ _ID=value; }
            }
            
            public virtual int IdRef {
                  get{ return _IdRef; }
                  set{ _IdRef=value; }
            }
            
            public virtual string BHXHType {
                  get{ return _BHXHType; }
                  set{ _BHXHType=value; }
            }
            
            public virtual string HoTen {
                  get{ return _HoTen; }
                  set{ _HoTen=value; }
            }
            
            public virtual string SoSoBHXH {
                  get{ return _SoSoBHXH; }
                  set{ _SoSoBHXH=value; }
            }
            
            public virtual string Tu {
                  get{ return _Tu; }
                  set{ _Tu=value; }
            }
            
            public virtual string Den {
                  get{ return _Den; }
                  set{ _Den=value; }
            }
            
            public virtual string GhiChu {
                  get{ return _GhiChu; }
                  set{ _GhiChu=value; }
            }
            
            public virtual string NguoiKy {
                  get{ return _NguoiKy; }
                  set{ _NguoiKy=value; }
            }
            
            public virtual string NgayKy {
                  get{ return _NgayKy; }
                  set{ _NgayKy=value; }
            }
            
            public virtual int HoSoId {
                  get{ return _HoSoId; }
                  set{ _HoSoId=value; }
            }
            
            public virtual int IdMas {
                  get{ return _IdMas; }
                  set{ _IdMas=value; }
            }
            
            #endregion
            
            #region constructors
            /// <summary>
            /// This is the only constructor and it takes no arguments, so strings stay null and
            /// ints stay 0 until they are assigned.
            /// </summary>
            public hs_01DSXNS_dt() { }
            #endregion
      }
}
