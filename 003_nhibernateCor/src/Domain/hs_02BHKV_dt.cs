/*
 * Holds one row as six string properties, CT01 to CT06, plus four integers: ID, IdRef, HoSoId and
 * IdMas. Each is a virtual get/set over its own private field, with no checks and no derived
 * values.
 */
namespace nhibernateCor.Domain
{
    	public class hs_02BHKV_dt
	    {
		    /// <summary>
		    /// A fresh instance has 0 in each integer and null in CT01 to CT06, because the
		    /// constructor assigns nothing.
		    /// </summary>
		    public hs_02BHKV_dt()
		    {
		    }
		    private int _ID;
		    public virtual int ID
		    {
			    get{ return _ID;}
			    set{ _ID=value;}
		    }
		    private int _IdRef;
		    public virtual int IdRef
		    {
			    get{ return _IdRef;}
			    set{ _IdRef=value;}
		    }
		    private string _CT01;
		    public virtual string CT01
		    {
			    get{ return _CT01;}
			    set{ _CT01=value;}
		    }
		    private string _CT02;
		    public virtual string CT02
		    {
			    get{ return _CT02;}
			    set{ _CT02=value;}
		    }
		    private string _CT03;
		    public virtual string CT03
		    {
			    get{ return _CT03;}
			    set{ _CT03=value;}
		    }
		    private string _CT04;
		    public virtual string CT04
		    {
			    get{ return _CT04;}
			    set{ _CT04=value;}
		    }
		    private string _CT05;
		    public virtual string CT05
		    {
			    get{ return _CT05;}
			    set{ _CT05=value;}
		    }
		    private string _CT06;
		    public virtual string CT06
		    {
			    get{ return _CT06;}
			    set{ _CT06=value;}
		    }
		    private int _HoSoId;
		    public virtual int HoSoId
		    {
			    get{ return _HoSoId;}
			    set{ _HoSoId=value;}
		    }
		    private int _IdMas;
		    public virtual int IdMas
		    {
			    get{ return _IdMas;}
			    set{ _IdMas=value;}
		    }
    }
}
