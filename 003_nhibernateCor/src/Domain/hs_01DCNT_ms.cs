/*
 * Small record pairing an int ID and int IdRef with one string, CQBHXH. Each property is virtual
 * and only forwards to its private field, with 0 and null as the unset values.
 */
namespace nhibernateCor.Domain
{
  public class hs_01DCNT_ms
    {
        private int _ID;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _CQBHXH;
        public virtual string CQBHXH
        {
            get { return _CQBHXH; }
            set { _CQBHXH = value; }
        }

        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }
    }
}
