/*
 * Holds a second plain data record with three int links (IdRef, HoSoId, IdMas), string fields CT01
 * to CT22 and a few string codes. Each virtual property passes straight through to its private
 * field. As in the first class, there is no constructor logic, validation or derived value.
 */
namespace nhibernateCor.Domain
{
    /// <summary>
    /// There is no explicit constructor, so all four int fields start at 0 and every string starts
    /// at null.
    /// </summary>
    public class hs_A02TS_dt
    {
        private int _ID;
        private int _IdRef;
        private string _BHXHType;
        private string _IDCT;
        /// <summary>
        /// These are numbered string fields, but _MASO is declared between _CT21 and _CT22, so
        /// declaration order does not follow the numbering.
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
        /// This class spells the name MASO, while hs_A01TS_ms uses MaSo. C# names are
        /// case-sensitive, so code written against one class's property does not compile against
        /// the other.
        /// </summary>
        private string _MASO;
        private string _CT22;
        private int _HoSoId;
        /// <summary>
        /// A non-nullable int, so 0 is the only value an unset link can hold.
        /// </summary>
        private int _IdMas;

        /// <summary>
        /// Virtual, like every property here, so a runtime subclass can intercept reads and writes.
        /// </summary>
        public virtual int ID { get { return _ID; } set { _ID = value; } }
        public virtual int IdRef { get { return _IdRef; } set { _IdRef = value; } }
        public virtual string BHXHType { get { return _BHXHType; } set { _BHXHType = value; } }
        public virtual string IDCT { get { return _IDCT; } set { _IDCT = value; } }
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
        public virtual string MASO { get { return _MASO; } set { _MASO = value; } }
        public virtual string CT22 { get { return _CT22; } set { _CT22 = value; } }
        public virtual int HoSoId { get { return _HoSoId; } set { _HoSoId = value; } }
        /// <summary>
        /// The setter stores whatever int it receives, with no checks.
        /// </summary>
        public virtual int IdMas { get { return _IdMas; } set { _IdMas = value; } }
    }
}
