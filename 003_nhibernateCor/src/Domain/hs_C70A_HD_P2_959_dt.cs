/*
 * Holds one flat record that shares its int keys and several string fields with
 * hs_C70A_HD_P1_959_dt, and adds its own string fields and a HasDeleted flag. Values pass straight
 * through private fields with no checks, and every member is virtual so a subclass or proxy can
 * override it. Binary serialization copies the fields, and XmlSerializer maps each public property
 * to an element named after it, under a root element that carries the class name.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("hs_C70A_HD_P2_959_dt")]
    [System.Xml.Serialization.XmlRootAttribute("hs_C70A_HD_P2_959_dt")]
    public class hs_C70A_HD_P2_959_dt
    {
        #region "Properties"
        private int _ID;
        public virtual int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
        private int _IdRef;
        public virtual int IdRef
        {
            get { return this._IdRef; }
            set { this._IdRef = value; }
        }
        private string _BHXHType;
        public virtual string BHXHType
        {
            get { return this._BHXHType; }
            set { this._BHXHType = value; }
        }
        private string _CT01;
        public virtual string CT01
        {
            get { return this._CT01; }
            set { this._CT01 = value; }
        }
        private string _HoTen;
        public virtual string HoTen
        {
            get { return this._HoTen; }
            set { this._HoTen = value; }
        }
        private string _SoSoBHXH;
        public virtual string SoSoBHXH
        {
            get { return this._SoSoBHXH; }
            set { this._SoSoBHXH = value; }
        }
        private string _DotGiaiQuyet;
        public virtual string DotGiaiQuyet
        {
            get { return this._DotGiaiQuyet; }
            set { this._DotGiaiQuyet = value; }
        }
        private string _NoiDungDieuChinh;
        public virtual string NoiDungDieuChinh
        {
            get { return this._NoiDungDieuChinh; }
            set { this._NoiDungDieuChinh = value; }
        }
        private string _LyDoDieuChinh;
        public virtual string LyDoDieuChinh
        {
            get { return this._LyDoDieuChinh; }
            set { this._LyDoDieuChinh = value; }
        }
        private string _DOT;
        public virtual string DOT
        {
            get { return this._DOT; }
            set { this._DOT = value; }
        }
        private string _LOAI;
        public virtual string LOAI
        {
            get { return this._LOAI; }
            set { this._LOAI = value; }
        }
        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return this._HoSoId; }
            set { this._HoSoId = value; }
        }
        /// <summary>
        /// Ints start at 0, so a HoSoId, IdMas or STT that was never set cannot be told apart from
        /// one explicitly set to 0.
        /// </summary>
        private int _IdMas;
        public virtual int IdMas
        {
            get { return this._IdMas; }
            set { this._IdMas = value; }
        }
        private int _STT;
        public virtual int STT
        {
            get { return this._STT; }
            set { this._STT = value; }
        }
        private string _HinhThucTroCap;
        public virtual string HinhThucTroCap
        {
            get { return this._HinhThucTroCap; }
            set { this._HinhThucTroCap = value; }
        }
        private string _GhiChu;
        public virtual string GhiChu
        {
            get { return this._GhiChu; }
            set { this._GhiChu = value; }
        }
        #endregion
		/// <summary>
		/// HasDeleted is an auto-implemented property outside the Properties region, so it has no
		/// named field. It starts false and is the only bool in these classes; XmlSerializer always
		/// writes it as true or false.
		/// </summary>
		public virtual bool HasDeleted { get; set; }
    }
}
