/*
 * Carries one row as plain virtual properties, each a direct read and write of its private backing
 * field. There are four integers (ID, IdRef, HoSoId, IdMas) and the strings GuID, MaSo, STT, CT01
 * to CT10, BHXH_CHU, BHTN_CHU, BHXHType and IDChiTieu. No setter validates or converts its input,
 * and no property depends on another, so each value holds only what the caller assigned.
 */
namespace nhibernateCor.Domain
{
    	public class hs_01XNTHS_dt
	    {
		    /// <summary>
		    /// Leaves every field at its default: 0 for the four integers and null for each string,
		    /// including GuID, which is not generated here.
		    /// </summary>
		    public hs_01XNTHS_dt()
		    {
		    }
		    private int _ID;
		    public virtual int ID
		    {
			    get{ return _ID;}
			    set{ _ID=value;}
		    }
		    /// <summary>
		    /// GuID is a string rather than a System.Guid, so any text is accepted without a format
		    /// check.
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
		    private string _MaSo;
		    public virtual string MaSo
		    {
			    get{ return _MaSo;}
			    set{ _MaSo=value;}
		    }
		    /// <summary>
		    /// STT is stored as text, so an ordinal comparison orders it by characters: "10" sorts
		    /// before "9".
		    /// </summary>
		    private string _STT;
		    public virtual string STT
		    {
			    get{ return _STT;}
			    set{ _STT=value;}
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
		    private string _BHXH_CHU;
		    public virtual string BHXH_CHU
		    {
			    get{ return _BHXH_CHU;}
			    set{ _BHXH_CHU=value;}
		    }
		    private string _BHTN_CHU;
		    public virtual string BHTN_CHU
		    {
			    get{ return _BHTN_CHU;}
			    set{ _BHTN_CHU=value;}
		    }
		    private string _BHXHType;
		    public virtual string BHXHType
		    {
			    get{ return _BHXHType;}
			    set{ _BHXHType=value;}
		    }
		    /// <summary>
		    /// IDChiTieu is a string while ID and IdRef are int, and the setter does no conversion
		    /// between the two kinds.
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
		    private int _IdMas;
		    public virtual int IdMas
		    {
			    get{ return _IdMas;}
			    set{ _IdMas=value;}
		    }
    }
}
