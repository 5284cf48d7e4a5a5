/*
 * Plain data holder with an int key ID, two int fields IdRef and IdDt, and two string fields Tu
 * and Thanh. Each accessor only reads or writes its backing field and is virtual, so a subclass
 * may override it.
 */
namespace nhibernateCor.Domain
{
  public class hs_01DCNT_chitiet
    {
        private int _ID;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }


        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }


        private int _IdDt;
        public virtual int IdDt
        {
            get { return _IdDt; }
            set { _IdDt = value; }
        }


        private string _Tu;
        public virtual string Tu
        {
            get { return _Tu; }
            set { _Tu = value; }
        }


        private string _Thanh;
        public virtual string Thanh
        {
            get { return _Thanh; }
            set { _Thanh = value; }
        }

    }
}
