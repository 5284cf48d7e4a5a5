/*
 * Holds a record with the same ID, IdRef, BHXHType, CT01, HoTen, SoSoBHXH, GROUPTEXT, DOT, LOAI,
 * HoSoId, IdMas and STT fields as hs_C70B_HD_PA_Muc1_959_dt. In place of that class's ThoiGianDong
 * through KyNhan fields, it has LyDo and GhiChu. Every property is a virtual pass-through, and the
 * class is marked for runtime and XML serialization.
 */
using System;

using System.Xml.Serialization;
using NHibernate;

namespace nhibernateCor.Domain
{
  /// <summary>
  /// Đối tượng hs_C70B_HD_PA_Muc2_959_dt
  /// </summary>
  [Serializable]
  [XmlRoot("hs_C70B_HD_PA_Muc2_959_dt")]
  [XmlType("hs_C70B_HD_PA_Muc2_959_dt")]
  public class hs_C70B_HD_PA_Muc2_959_dt
  {
    #region Thuộc tính
    private int _ID;
    private int _IdRef;
    private string _BHXHType;
    private string _CT01;
    private string _HoTen;
    private string _SoSoBHXH;
    /// <summary>
    /// LyDo and GhiChu are the only members this class has that the PA_Muc1 class lacks. Like the
    /// other strings, they stay null until set and are stored exactly as given.
    /// </summary>
    private string _LyDo;
    private string _GhiChu;
    private string _GROUPTEXT;
    private string _DOT;
    private string _LOAI;
    private int _HoSoId;
    private int _IdMas;
    private int _STT;

    /// <summary>
    /// The property order here is not the field order: SoSoBHXH and HoTen come after GROUPTEXT.
    /// Name-based mapping and XML element names do not depend on this order.
    /// </summary>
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

    public virtual string BHXHType
    {
      get { return _BHXHType; }
      set { _BHXHType = value; }
    }

    public virtual string CT01
    {
      get { return _CT01; }
      set { _CT01 = value; }
    }

    public virtual string LyDo
    {
      get { return _LyDo; }
      set { _LyDo = value; }
    }

    public virtual string GhiChu
    {
      get { return _GhiChu; }
      set { _GhiChu = value; }
    }

    public virtual string GROUPTEXT
    {
      get { return _GROUPTEXT; }
      set { _GROUPTEXT = value; }
    }

    public virtual string SoSoBHXH
    {
      get { return _SoSoBHXH; }
      set { _SoSoBHXH = value; }
    }

    public virtual string HoTen
    {
      get { return _HoTen; }
      set { _HoTen = value; }
    }

    public virtual string DOT
    {
      get { return _DOT; }
      set { _DOT = value; }
    }

    public virtual string LOAI
    {
      get { return _LOAI; }
      set { _LOAI = value; }
    }

    public virtual int HoSoId
    {
      get { return _HoSoId; }
      set { _HoSoId = value; }
    }

    public virtual int IdMas
    {
      get { return _IdMas; }
      set { _IdMas = value; }
    }

    public virtual int STT
    {
      get { return _STT; }
      set { _STT = value; }
    }
    #endregion
    #region Object Members

    /// <summary>
    /// This public parameterless constructor lets the serializers and NHibernate create the object
    /// empty, so it must not be removed.
    /// </summary>
    public hs_C70B_HD_PA_Muc2_959_dt() { }
    #endregion
  } // Kết thúc Class hs_C70B_HD_PA_Muc2_959_dt

}
