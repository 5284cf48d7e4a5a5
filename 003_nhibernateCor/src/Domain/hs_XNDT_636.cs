  /*
   * A plain data holder whose private fields sit behind public virtual get/set properties, with no
   * validation or logic between them. The class attributes let XmlSerializer write and read it
   * under the element name hs_XNDT_636. Since no setter checks its input, any values, including
   * null strings, are stored as given.
   */
  using System;
  using System.Xml.Serialization;
  using System.Diagnostics;
  
  namespace nhibernateCor.Domain
  {
    /// <summary>
    /// Marks the type for runtime serialization; the two Xml attributes that follow fix both the
    /// type name and the root element name to hs_XNDT_636.
    /// </summary>
    [Serializable]
    [XmlType("hs_XNDT_636")]
    [XmlRoot("hs_XNDT_636")]
    public class hs_XNDT_636
    {
     #region implementation fields
            /// <summary>
            /// Never hides each backing field from debugger variable windows, so only the matching
            /// property shows up while debugging.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int id;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int idRef;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string ma;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string hoTen;
    
            /// <summary>
            /// NgaySinh, TuNgay and DenNgay are held as strings, so no date format or ordering
            /// between TuNgay and DenNgay is enforced here.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string ngaySinh;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string soTheBHYT;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string donViLamViec;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string chuanDoan;
    
            /// <summary>
            /// Nullable, so an unset value stays null and remains distinct from a stored zero.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Nullable<int> soNgayNghi;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string tuNgay;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string denNgay;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string idC70A;
    
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int idSort;
     #endregion
     #region constructor
            
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor to create the object before it
      /// fills in the properties.
      /// </summary>
      public hs_XNDT_636()
        {
        }
     #endregion
    	 
            
      /// <summary>
      /// Every property is virtual, so a subclass can override each accessor while still reading
      /// and writing the same backing field.
      /// </summary>
      public virtual int ID
            {
                get { return this.id; }
                set { this.id = value; }
            }
    
    	 
            
      public virtual int IdRef
            {
                get { return this.idRef; }
                set { this.idRef = value; }
            }
    
    	 
            
      public virtual string Ma
            {
                get { return this.ma; }
                set { this.ma = value; }
            }
    
    	 
            
      public virtual string HoTen
            {
                get { return this.hoTen; }
                set { this.hoTen = value; }
            }
    
    	 
            
      public virtual string NgaySinh
            {
                get { return this.ngaySinh; }
                set { this.ngaySinh = value; }
            }
    
    	 
            
      public virtual string SoTheBHYT
            {
                get { return this.soTheBHYT; }
                set { this.soTheBHYT = value; }
            }
    
    	 
            
      public virtual string DonViLamViec
            {
                get { return this.donViLamViec; }
                set { this.donViLamViec = value; }
            }
    
    	 
            
      public virtual string ChuanDoan
            {
                get { return this.chuanDoan; }
                set { this.chuanDoan = value; }
            }
    
    	 
            
      /// <summary>
      /// Reads and writes null as-is; callers must check HasValue before using the number.
      /// </summary>
      public virtual Nullable<int> SoNgayNghi
            {
                get { return this.soNgayNghi; }
                set { this.soNgayNghi = value; }
            }
    
    	 
            
      public virtual string TuNgay
            {
                get { return this.tuNgay; }
                set { this.tuNgay = value; }
            }
    
    	 
            
      public virtual string DenNgay
            {
                get { return this.denNgay; }
                set { this.denNgay = value; }
            }
    
    	 
            
      public virtual string IdC70A
            {
                get { return this.idC70A; }
                set { this.idC70A = value; }
            }
    
    	 
            
      public virtual int IdSort
            {
                get { return this.idSort; }
                set { this.idSort = value; }
            }
    
		/// <summary>
		/// An auto-property, unlike the rest of the class, so its value has no named backing field
		/// among the fields above.
		/// </summary>
		public virtual int STT { get; set; }
    }
     
  }
