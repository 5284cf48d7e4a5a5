/*
 * Holds one row as plain virtual get/set properties over private fields. There are three integers
 * (ID, IdRef, HoSoId) and the strings GuID, CT01 to CT12, BHXHType and IDChiTieu. Unlike
 * hs_02BHKV_dt in the same namespace, this type has no IdMas and adds GuID, CT07 to CT12, BHXHType
 * and IDChiTieu. Nothing in this code links the two types. No setter validates, trims or converts
 * its value.
 */
namespace nhibernateCor.Domain
{
    	public class hs_02BHKV_ms
	    {
		    /// <summary>
		    /// Nothing is initialized, so ID, IdRef and HoSoId start at 0 and every string starts
		    /// as null, GuID included.
		    /// </summary>
		    public hs_02BHKV_ms()
		    {
		    }
		    private int _ID;
		    public virtual int ID
		    {
			    get{ return _ID;}
			    set{ _ID=value;}
		    }
		    /// <summary>
		    /// GuID is plain text that is neither generated nor checked for format.
		    /// </summary>
		    private string _GuID;
		    public virtual string GuID
		    {
			    get{ return _GuID;}
			    set{ _GuID=value;}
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
		    private string _BHXHType;
		    public virtual string BHXHType
		    {
			    get{ return _BHXHType;}
			    set{ _BHXHType=value;}
		    }
		    /// <summary>
		    /// IDChiTieu is text, so a numeric value must be written as a string by the caller.
		    /// </summary>
		    private string _IDChiTieu;
		    public virtual string IDChiTieu
		    {
			    get{ return _IDChiTieu;}
			    set{ _IDChiTieu=value;}
		    }
		    private int _HoSoId;
		    public virtual int HoSoId
		    {
			    get{ return _HoSoId;}
			    set{ _HoSoId=value;}
		    }
    }
}
