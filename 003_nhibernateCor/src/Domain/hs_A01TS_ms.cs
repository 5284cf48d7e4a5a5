/*
 * Holds one record as a plain data object: integer keys and links plus a long run of string
 * fields. Each property only reads or writes its own backing field. Nothing is computed, checked
 * or converted, so text put into a string property comes back unchanged, and setting one property
 * never changes another.
 */
namespace nhibernateCor.Domain
{
    /// <summary>
    /// There is no explicit constructor, so a new instance starts with every int at 0 and every
    /// string at null until a caller sets them.
    /// </summary>
    public class hs_A01TS_ms
    {
        /// <summary>
        /// A plain, non-nullable int, so an instance that never had an identifier assigned reads as
        /// 0 rather than as missing.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Kept as a string apart from _ID; the two are never synchronised, so setting one leaves
        /// the other as it was.
        /// </summary>
        private string _GuID;
        /// <summary>
        /// Non-nullable like _ID, so an unset link cannot be told apart from a link whose value is
        /// 0.
        /// </summary>
        private int _IdRef;
        private string _MaSo;
        private string _STT;
        /// <summary>
        /// The numbered fields _CT01 to _CT28 are all strings, so any numeric content stays as text
        /// and callers must parse it themselves. An unset field is null, not an empty string.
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
        private string _CT22;
        private string _CT23;
        private string _CT24;
        private string _CT25;
        private string _CT26;
        private string _CT27;
        private string _CT28;
        private string _BHXHType;
        private string _IDChiTieu;
        private string _DKEM;
        /// <summary>
        /// Declared in its own field after _BHXHType, _IDChiTieu and _DKEM, outside the numbered
        /// run, so it is reached only through its own property and not as part of CT01 to CT28.
        /// </summary>
        private string _CT27A;
        /// <summary>
        /// Another non-nullable int link that reads as 0 when it is never set.
        /// </summary>
        private int _HoSoId;

        /// <summary>
        /// Every property is virtual and the class is not sealed, so a runtime-generated subclass
        /// can override each getter and setter.
        /// </summary>
        public virtual int ID { get { return _ID; } set { _ID = value; } }
        public virtual string GuID { get { return _GuID; } set { _GuID = value; } }
        public virtual int IdRef { get { return _IdRef; } set { _IdRef = value; } }
        public virtual string MaSo { get { return _MaSo; } set { _MaSo = value; } }
        public virtual string STT { get { return _STT; } set { _STT = value; } }
        public virtual string CT01 { get { return _CT01; } set { _CT01 = value; } }
        public virtual string CT02 { get { return _CT02; } set { _CT02 = value; } }
        public virtual string CT03 { get { return _CT03; } set { _CT03 = value; } }
        public virtual string CT04 { get { return _CT04; } set { _CT04 = value; } }
        public virtual string CT05 { get { return _CT05; } set { _CT05 = value; } }
        public virtual string CT06 { get { return _CT06; } set { _CT06 = value; } }
        public virtual string CT07 { get { return _CT07; } set { _CT07 = value; } }
        public virtual string CT08 { get { return _CT08; } set { _CT08 = value; } }
        public virtual string CT09 { get { return _CT09; } set { _CT09 = value; } }
        public virtual string CT10 { get { return _CT10; } set { _CT10 = value; } }
        public virtual string CT11 { get { return _CT11; } set { _CT11 = value; } }
        public virtual string CT12 { get { return _CT12; } set { _CT12 = value; } }
        public virtual string CT13 { get { return _CT13; } set { _CT13 = value; } }
        public virtual string CT14 { get { return _CT14; } set { _CT14 = value; } }
        public virtual string CT15 { get { return _CT15; } set { _CT15 = value; } }
        public virtual string CT16 { get { return _CT16; } set { _CT16 = value; } }
        public virtual string CT17 { get { return _CT17; } set { _CT17 = value; } }
        public virtual string CT18 { get { return _CT18; } set { _CT18 = value; } }
        public virtual string CT19 { get { return _CT19; } set { _CT19 = value; } }
        public virtual string CT20 { get { return _CT20; } set { _CT20 = value; } }
        public virtual string CT21 { get { return _CT21; } set { _CT21 = value; } }
        public virtual string CT22 { get { return _CT22; } set { _CT22 = value; } }
        public virtual string CT23 { get { return _CT23; } set { _CT23 = value; } }
        public virtual string CT24 { get { return _CT24; } set { _CT24 = value; } }
        public virtual string CT25 { get { return _CT25; } set { _CT25 = value; } }
        public virtual string CT26 { get { return _CT26; } set { _CT26 = value; } }
        public virtual string CT27 { get { return _CT27; } set { _CT27 = value; } }
        public virtual string CT28 { get { return _CT28; } set { _CT28 = value; } }
        public virtual string BHXHType { get { return _BHXHType; } set { _BHXHType = value; } }
        public virtual string IDChiTieu { get { return _IDChiTieu; } set { _IDChiTieu = value; } }
        public virtual string DKEM { get { return _DKEM; } set { _DKEM = value; } }
        public virtual string CT27A { get { return _CT27A; } set { _CT27A = value; } }
        /// <summary>
        /// The setter stores any int, including 0 or negative values, without range checks.
        /// </summary>
        public virtual int HoSoId { get { return _HoSoId; } set { _HoSoId = value; } }
    }
}
