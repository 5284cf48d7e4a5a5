namespace nhibernateCor.Domain {

    #region Indici di entità "hs_D02TS_595_ms" classe (Tabella hs_D02TS_595_ms)
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using NHibernate;
    using NHibernate.Criterion;
    using NHibernate.Linq;
    using NHibernate.Transform;
    using nhibernateDa;
    using nhibernateHlp;


    #region Entity class "hs_D02TS_595_ms" mapping

    /// <summary>
	/// Generato automaticamente dal generatore Icaro Net.<br />V4.1.0.0.
	/// Sulla Base dalla tabella "nhibernateGenerator.dbo.hs_D02TS_595_ms".<br />
	/// Tabella dei dati Mapping Classe [hs_D02TS_595_ms].
	///
	/// </summary>
	[XmlType("hs_D02TS_595_ms")]
	[XmlRootAttribute("hs_D02TS_595_ms")]
	[Serializable]
	public class hs_D02TS_595_ms
	{
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor, and NHibernate also builds
        /// instances this way, so removing it or adding required parameters breaks both loading and
        /// XML round trips.
        /// </summary>
        public hs_D02TS_595_ms()
        {
	    }

        #region Proprietà di colonna per "SoTheBHYT"

		/// <summary>
		/// Colonna SoTheBHYT da mappare  (varchar) <br />
		/// MotivoNoAllowNull: nell'xml di mapping usato il campo ha extra-info "not-null" <br />
        /// dove : true significa che il campo && noInsert == false
		/// &&  noUpdate == false pertanto c'è un attributo di mapping "not-null=true"
		/// Tabella:<code>hs_D02TS_595_ms</code>  Nome colonna: <code><b>SoTheBHYT</b></code> 
		/// </summary>
		public virtual string SoTheBHYT
		{
			
			set {
				_SoTheBHYT = value;
			}

			get
			{				
				return _SoTheBHYT;
			}

		} 
		



		private string _SoTheBHYT;
		#endregion
		#region Proprietà di colonna per "SoToBiaSoBHXH"

		/// <summary>
		/// Colonna SoToBiaSoBHXH da mappare  (varchar) <br />
		/// MotivoNoAllowNull: nell'xml di mapping usato il campo ha extra-info "not-null" <br />
        /// dove : true significa che il campo && noInsert == false
		/// &&  noUpdate == false pertanto c'è un attributo di mapping "not-null=true"
		/// Tabella:<code>hs_D02TS_595_ms</code>  Nome colonna: <code><b>SoToBiaSoBHXH</b></code> 
		/// </summary>
		public virtual string SoToBiaSoBHXH
		{
			
			set {
				_SoToBiaSoBHXH = value;
			}

			get
			{				
				return _SoToBiaSoBHXH;
			}

		} 
		



		private string _SoToBiaSoBHXH;
		#endregion
		#region Proprietà di colonna per "SoToRoiSoBHXH"

		/// <summary>
		/// Colonna SoToRoiSoBHXH da mappare  (varchar) <br />
		/// MotivoNoAllowNull: nell'xml di mapping usato il campo ha extra-info "not-null" <br />
        /// dove : true significa che il campo && noInsert == false
		/// &&  noUpdate == false pertanto c'è un attributo di mapping "not-null=true"
		/// Tabella:<code>hs_D02TS_595_ms</code>  Nome colonna: <code><b>SoToRoiSoBHXH</b></code> 
		/// </summary>
		public virtual string SoToRoiSoBHXH
		{
			
			set {
				_SoToRoiSoBHXH = value;
			}

			get
			{				
				return _SoToRoiSoBHXH;
			}

		} 
		



		private string _SoToRoiSoBHXH;
		#endregion
	#region Proprietà di colonna per la chiave primaria "ID" 
		/// <summary>
		/// Colonna ID da mappare  (int) <br />
		/// Nell'xml di mapping il campo è impostato come <b>chiave primaria</b> <br/>
		/// MotivoNoAllowNull: nell'xml di mapping usato il campo é chiave primaria<br />
		/// Tabella:<code>hs_D02TS_595_ms</code>  Nome colonna: <code><b>ID</b></code> 
		/// </summary>
		public virtual int ID
		{
			
			set {
				_ID = value;
			}

			get
			{				
				return _ID;
			}

		} 
		


		private int _ID;
		#endregion
		#region Proprietà di colonna per "Thang"

		/// <summary>
		/// Colonna Thang da mappare  (varchar) <br />
		/// MotivoNoAllowNull: nell'xml di mapping usato il campo ha extra-info "not-null" <br />
        /// dove : true significa che il campo && noInsert == false
		/// &&  noUpdate == false pertanto c'è un attributo di mapping "not-null=true"
		/// Tabella:<code>hs_D02TS_595_ms</code>  Nome colonna: <code><b>Thang</b></code> 
		/// </summary>
		public virtual string Thang
		{
			
			set {
				_Thang = value;
			}

			get
			{				
				return _Thang;
			}

		} 
		



		private string _Thang;
		#endregion
		#region Proprietà di colonna per "Nam"

		/// <summary>
		/// Colonna Nam da mappare  (varchar) <br />
		/// MotivoNoAllowNull: nell'xml di mapping usato il campo ha extra-info "not-null" <br />
        /// dove : true significa che il campo && noInsert == false
		/// &&  noUpdate == false pertanto c'è un attributo di mapping "not-null=true"
		/// Tabella:<code>hs_D02TS_595_ms</code>  Nome colonna: <code><b>Nam</b></code> 
		/// </summary>
		public virtual string Nam
		{
			
			set {
				_Nam = value;
			}

			get
			{				
				return _Nam;
			}

		} 
		



		private string _Nam;
		#endregion
		#region Proprietà di colonna per "So"

		/// <summary>
		/// Colonna So da mappare  (varchar) <br />
		/// MotivoNoAllowNull: nell'xml di mapping usato il campo ha extra-info "not-null" <br />
        /// dove : true significa che il campo && noInsert == false
		/// &&  noUpdate == false pertanto c'è un attributo di mapping "not-null=true"
		/// Tabella:<code>hs_D02TS_595_ms</code>  Nome colonna: <code><b>So</b></code> 
		/// </summary>
		public virtual string So
		{
			
			set {
				_So = value;
			}

			get
			{				
				return _So;
			}

		} 
		



		private string _So;
		#endregion
		/// <summary>
		/// Declared with no property and no mapped column, so it is neither persisted nor written
		/// by XmlSerializer, which only reads public members.
		/// </summary>
		private string _BHXHType;
		#region Proprietà di colonna per "IdRef"

		/// <summary>
		/// Colonna IdRef da mappare  (bigint) <br />
		/// MotivoNoAllowNull: nell'xml di mapping usato il campo ha extra-info "not-null" <br />
        /// dove : true significa che il campo && noInsert == false
		/// &&  noUpdate == false pertanto c'è un attributo di mapping "not-null=true"
		/// Tabella:<code>hs_D02TS_595_ms</code>  Nome colonna: <code><b>IdRef</b></code> 
		/// </summary>
		public virtual int IdRef
		{
			
			set {
				_IdRef = value;
			}

			get
			{				
				return _IdRef;
			}

		} 
		



		private int _IdRef;
		#endregion
#endregion

        #region DaSuaToBia
        /// <summary>
        /// Has no not-null note unlike the generated column properties, so null may be allowed
        /// here, and with XmlSerializer a null string is left out of the XML rather than written
        /// empty.
        /// </summary>
        public virtual string DaSuaToBia
        {
            get
            {
                return _DaSuaToBia;
            }
            set
            {
                _DaSuaToBia = value;
            }
        }
        /// <summary>
        /// Hidden from the debugger's variable view so the public DaSuaToBia shows only once;
        /// storage and serialization are unaffected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _DaSuaToBia;
        #endregion

        #region DaSuaToRoi
        public virtual string DaSuaToRoi
        {
            get
            {
                return _DaSuaToRoi;
            }
            set
            {
                _DaSuaToRoi = value;
            }
        }
        /// <summary>
        /// Hidden from the debugger's variable view so DaSuaToRoi shows only once.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _DaSuaToRoi;
#endregion

    }
    #endregion
}
