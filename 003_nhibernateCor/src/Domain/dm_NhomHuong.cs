/*
 * Serializable record with an ID and two strings, named dm_NhomHuong by the XML attributes whether
 * it is the root element or a nested type.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [XmlType("dm_NhomHuong")]
    [XmlRoot("dm_NhomHuong")]
    [Serializable]
    public class dm_NhomHuong
    {
        #region Khai bao thanh phan
         public virtual int ID  {get;set;}
         public virtual string MaNhomHuong  {get;set;}
         public virtual string TenNhomHuong  {get;set;}
        #endregion
    }
}
