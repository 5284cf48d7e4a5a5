/*
 * Holds one row of values as plain get/set properties with no logic of its own. It has four
 * integers (ID, IdRef, HoSoId, IdMas) and the strings Hoten, Ngaysinh, CT01 to CT13 and BHXHType.
 * Each property reads and writes only its own private backing field, so no value is checked,
 * converted or derived, and setting one property never changes another. Every property is virtual,
 * so a subclass can override it.
 */
namespace nhibernateCor.Domain
{
    	public class hs_01QD613_dt
	    {
		    /// <summary>
		    /// The empty constructor assigns nothing, so a new instance has 0 in ID, IdRef, HoSoId
		    /// and IdMas and null in every string property until a caller sets them. An unset
		    /// integer cannot be told apart from an assigned 0.
		    /// </summary>
		    public hs_01QD613_dt()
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
		    private string _Hoten;
		    public virtual string Hoten
		    {
			    get{ return _Hoten;}
			    set{ _Hoten=value;}
		    }
		    /// <summary>
		    /// Ngaysinh is a string, so whatever text is assigned is stored exactly as given, with
		    /// no parsing and no format check.
		    /// </summary>
		    private string _Ngaysinh;
		    public virtual string Ngaysinh
		    {
			    get{ return _Ngaysinh;}
			    set{ _Ngaysinh=value;}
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
		    private string _CT07;
		    public virtual string CT07
		    {
			    get{ return _CT07;}
			    set{ _CT07=value;}
		    }
		    private string _CT08;
		    public virtual string CT08
		    {
			    get{ return _CT08;}
			    set{ _CT08=value;}
		    }
		    private string _CT09;
		    public virtual string CT09
		    {
			    get{ return _CT09;}
			    set{ _CT09=value;}
		    }
		    private string _CT10;
		    public virtual string CT10
		    {
			    get{ return _CT10;}
			    set{ _CT10=value;}
		    }
		    private string _CT11;
		    public virtual string CT11
		    {
			    get{ return _CT11;}
			    set{ _CT11=value;}
		    }
		    private string _CT12;
		    public virtual string CT12
		    {
			    get{ return _CT12;}
			    set{ _CT12=value;}
		    }
		    private string _CT13;
		    public virtual string CT13
		    {
			    get{ return _CT13;}
			    set{ _CT13=value;}
		    }
		    /// <summary>
		    /// BHXHType is free text, and the setter enforces no set of allowed values.
		    /// </summary>
		    private string _BHXHType;
		    public virtual string BHXHType
		    {
			    get{ return _BHXHType;}
			    set{ _BHXHType=value;}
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
