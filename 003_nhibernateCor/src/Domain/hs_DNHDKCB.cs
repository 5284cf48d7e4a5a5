using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// POCO for database table hs_DNHDKCB.
    /// </summary>
    public class hs_DNHDKCB
    {
        /// <summary>
        /// Backing fields are hidden from debugger views so that only the mapped properties appear
        /// when inspecting an entity; values still flow through the properties below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int id;
        /// <summary>
        /// Nullable here, so a record can exist with no IdRef value; the IdRef of the certificate
        /// class is a plain int and cannot hold null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? idRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string soYTe;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string coSoKcb;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string congVanSo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string giayPhepHd;
        /// <summary>
        /// The licence date is kept as text, so no date format is parsed or enforced here, and
        /// comparisons on it are string comparisons.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ngayCapPhep;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string diachi;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string matinh;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string mahuyen;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string maxa;
        /// <summary>
        /// The year is also text; nothing here checks that it is numeric or in any range.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string namDeNghi;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string thuTruong;

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.ID.<br />
        /// </summary>
        public virtual int Id
        {           
			// Every member is virtual, which NHibernate needs to build proxy subclasses for lazy
			// loading; a non-virtual public member would prevent that.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.id; }           
		    // NoInlining keeps each accessor a separate method call, so it shows as its own frame
		    // in stack traces and profilers.
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.id = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.IdRef.<br />
        /// </summary>
        public virtual int? IdRef
        {           
			// Null must round-trip unchanged here; code reading this value has to handle the empty
			// case before using it as a number.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.idRef; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.idRef = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.SoYTe.<br />
        /// </summary>
        public virtual string SoYTe
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.soYTe; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.soYTe = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.CoSoKcb.<br />
        /// </summary>
        public virtual string CoSoKcb
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.coSoKcb; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.coSoKcb = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.CongVanSo.<br />
        /// </summary>
        public virtual string CongVanSo
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.congVanSo; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.congVanSo = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.GiayPhepHd.<br />
        /// </summary>
        public virtual string GiayPhepHd
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.giayPhepHd; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.giayPhepHd = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.NgayCapPhep.<br />
        /// </summary>
        public virtual string NgayCapPhep
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.ngayCapPhep; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.ngayCapPhep = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.Diachi.<br />
        /// </summary>
        public virtual string Diachi
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.diachi; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.diachi = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.MatInh.<br />
        /// </summary>
        public virtual string Matinh
        {           
			// The three region codes are independent strings; nothing in this class checks that
			// the district belongs to the province or the commune to the district.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.matinh; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.matinh = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.Mahuyen.<br />
        /// </summary>
        public virtual string Mahuyen
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.mahuyen; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.mahuyen = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.Maxa.<br />
        /// </summary>
        public virtual string Maxa
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.maxa; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.maxa = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.NamDeNghi.<br />
        /// </summary>
        public virtual string NamDeNghi
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.namDeNghi; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.namDeNghi = value; }        
		}

        /// <summary>
        /// This property corresponds to db field hs_DNHDKCB.ThuTruong.<br />
        /// </summary>
        public virtual string ThuTruong
        {           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.thuTruong; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.thuTruong = value; }        
		}

        /// <summary>
        /// Create an instance of hs_DNHDKCB
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_DNHDKCB()
        {
        }
    }
}
