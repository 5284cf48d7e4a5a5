/*
 * Holds one record as a plain object of int and string fields, each behind a get/set property that
 * stores and returns the value with no checks or conversion. The class is marked both for runtime
 * serialization, which copies the private fields, and for XmlSerializer, which writes the public
 * properties under a root element named after the class. Every property is virtual so that
 * NHibernate can build lazy-loading proxies that override them.
 */
using System;

using System.Xml.Serialization;
using NHibernate;

namespace nhibernateCor.Domain
{
  /// <summary>
  /// Đối tượng hs_C70B_HD_PA_Muc1_959_dt
  /// </summary>
  [Serializable]
  [XmlRoot("hs_C70B_HD_PA_Muc1_959_dt")]
  [XmlType("hs_C70B_HD_PA_Muc1_959_dt")]
  public class hs_C70B_HD_PA_Muc1_959_dt
  {
    #region Thuộc tính
    /// <summary>
    /// Int fields start at 0 and cannot hold null, so an ID, IdRef, HoSoId, IdMas or STT that was
    /// never set reads back as 0. String fields start as null, and XmlSerializer leaves null
    /// strings out of its output.
    /// </summary>
    private int _ID;
    private int _IdRef;
    private string _BHXHType;
    private string _CT01;
    private string _HoTen;
    private string _SoSoBHXH;
    private string _ThoiGianDong;
    /// <summary>
    /// TienLuong, TuNgay, DenNgay, TongSo, LuyKe and SoTien are strings, so nothing here parses,
    /// sums or checks their format. Callers must convert them before doing any arithmetic or date
    /// comparison.
    /// </summary>
    private string _TienLuong;
    private string _TinhTrang;
    private string _ThoiDiem;
    private string _TuNgay;
    private string _DenNgay;
    private string _TongSo;
    private string _LuyKe;
    private string _SoTien;
    private string _KyNhan;
    private string _GROUPTEXT;
    private string _DOT;
    private string _LOAI;
    private int _HoSoId;
    private int _IdMas;
    private int _STT;

    /// <summary>
    /// If virtual is removed from any public property, NHibernate can no longer proxy this class.
    /// XmlSerializer uses each property name as its element name, so renaming a property also
    /// changes the XML.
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

    public virtual string ThoiGianDong
    {
      get { return _ThoiGianDong; }
      set { _ThoiGianDong = value; }
    }

    public virtual string TienLuong
    {
      get { return _TienLuong; }
      set { _TienLuong = value; }
    }

    public virtual string TinhTrang
    {
      get { return _TinhTrang; }
      set { _TinhTrang = value; }
    }

    public virtual string ThoiDiem
    {
      get { return _ThoiDiem; }
      set { _ThoiDiem = value; }
    }

    public virtual string TuNgay
    {
      get { return _TuNgay; }
      set { _TuNgay = value; }
    }

    public virtual string DenNgay
    {
      get { return _DenNgay; }
      set { _DenNgay = value; }
    }

    public virtual string TongSo
    {
      get { return _TongSo; }
      set { _TongSo = value; }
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
    /// XmlSerializer and NHibernate both create the object through this public parameterless
    /// constructor and then fill it, so it must stay in place.
    /// </summary>
    public hs_C70B_HD_PA_Muc1_959_dt() { }
    #endregion
  } // Kết thúc Class hs_C70B_HD_PA_Muc1_959_dt

}
