/*
 * Holds a short record of two ints and six strings, each behind a virtual pass-through property,
 * and is marked for runtime and XML serialization. It has none of the BHXHType, HoTen, HoSoId,
 * IdMas or STT fields that the _dt classes carry.
 */
using System;

using System.Xml.Serialization;
using NHibernate;

namespace nhibernateCor.Domain
{
  /// <summary>
  /// Đối tượng hs_C70B_HD_PB_959_ms
  /// </summary>
  [Serializable]
  [XmlRoot("hs_C70B_HD_PB_959_ms")]
  [XmlType("hs_C70B_HD_PB_959_ms")]
  public class hs_C70B_HD_PB_959_ms
  {
    #region Thuộc tính
    private int _ID;
    private int _IdRef;
    /// <summary>
    /// Dot, Thang, Quy and Nam are strings with no range or format check, so any text, an empty
    /// string or null is accepted. The property is spelled Dot here but DOT in the _dt classes, so
    /// their XML element names differ.
    /// </summary>
    private string _Dot;
    private string _Thang;
    private string _Quy;
    private string _Nam;
    private string _SoHieuTK;
    private string _MoTai;

    public virtual int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    public virtual int IdRef
    {
      get { return _IdRef; }
      set { _IdRef = value; }
    }

    public virtual string Dot
    {
      get { return _Dot; }
      set { _Dot = value; }
    }

    public virtual string Thang
    {
      get { return _Thang; }
      set { _Thang = value; }
    }

    public virtual string Quy
    {
      get { return _Quy; }
      set { _Quy = value; }
    }

    public virtual string Nam
    {
      get { return _Nam; }
      set { _Nam = value; }
    }

    public virtual string SoHieuTK
    {
      get { return _SoHieuTK; }
      set { _SoHieuTK = value; }
    }

    public virtual string MoTai
    {
      get { return _MoTai; }
      set { _MoTai = value; }
    }
    #endregion
    #region Object Members

    public hs_C70B_HD_PB_959_ms() { }
    #endregion
  } // Kết thúc Class hs_C70B_HD_PB_959_ms

}
