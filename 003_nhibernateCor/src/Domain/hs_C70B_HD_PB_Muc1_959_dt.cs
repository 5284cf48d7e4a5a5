/*
 * Holds a record that shares ID, IdRef, BHXHType, CT01, HoTen, SoSoBHXH, LuyKe, SoTien, KyNhan,
 * GROUPTEXT, DOT, LOAI, HoSoId, IdMas and STT with hs_C70B_HD_PA_Muc1_959_dt, and adds TrongKy,
 * NoiDung and DotXetDuyet. Each field sits behind a virtual get/set property that stores the value
 * as given. The class is marked for runtime and XML serialization.
 */
using System;

using System.Xml.Serialization;
using NHibernate;

namespace nhibernateCor.Domain
{
  /// <summary>
  /// Đối tượng hs_C70B_HD_PB_Muc1_959_dt
  /// </summary>
  [Serializable]
  [XmlRoot("hs_C70B_HD_PB_Muc1_959_dt")]
  [XmlType("hs_C70B_HD_PB_Muc1_959_dt")]
  public class hs_C70B_HD_PB_Muc1_959_dt
  {
    #region Thuộc tính
    private int _ID;
    private int _IdRef;
    private string _BHXHType;
    private string _CT01;
    private string _HoTen;
    private string _SoSoBHXH;
    /// <summary>
    /// TrongKy, LuyKe and SoTien are kept as strings, so this class does no summing or
    /// cross-checking between them. Any such rule has to be applied by the code that fills or reads
    /// the object.
    /// </summary>
    private string _TrongKy;
    private string _LuyKe;
    private string _SoTien;
    private string _NoiDung;
    private string _DotXetDuyet;
    private string _KyNhan;
    private string _GROUPTEXT;
    private string _DOT;
    private string _LOAI;
    private int _HoSoId;
    private int _IdMas;
    /// <summary>
    /// STT is an int and defaults to 0 when unset, so an unset value looks the same as an explicit
    /// 0.
    /// </summary>
    private int _STT;

    /// <summary>
    /// Every property is virtual so that NHibernate proxies can override it. Each property name is
    /// also the XML element name written by XmlSerializer.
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

    public virtual string HoTen
    {
      get { return _HoTen; }
      set { _HoTen = value; }
    }

    public virtual string SoSoBHXH
    {
      get { return _SoSoBHXH; }
      set { _SoSoBHXH = value; }
    }

    public virtual string TrongKy
    {
      get { return _TrongKy; }
      set { _TrongKy = value; }
    }

    public virtual string NoiDung
    {
      get { return _NoiDung; }
      set { _NoiDung = value; }
    }

    public virtual string DotXetDuyet
    {
      get { return _DotXetDuyet; }
      set { _DotXetDuyet = value; }
    }

    public virtual string LuyKe
    {
      get { return _LuyKe; }
      set { _LuyKe = value; }
    }

    public virtual string SoTien
    {
      get { return _SoTien; }
      set { _SoTien = value; }
    }

    public virtual string KyNhan
    {
      get { return _KyNhan; }
      set { _KyNhan = value; }
    }

    public virtual string GROUPTEXT
    {
      get { return _GROUPTEXT; }
      set { _GROUPTEXT = value; }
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
    /// The serializers and NHibernate need this public parameterless constructor to create an empty
    /// instance before setting its properties.
    /// </summary>
    public hs_C70B_HD_PB_Muc1_959_dt() { }
    #endregion
  } // Kết thúc Class hs_C70B_HD_PB_Muc1_959_dt

}
