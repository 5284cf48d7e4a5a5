/*
 * Holds one record as ten private fields, each exposed through a public virtual get/set property
 * with no checks, so any value, null included, is stored and returned unchanged. The XmlRoot and
 * XmlType attributes make XmlSerializer write and read an instance under the element and type name
 * taikhoan. Serializable lets runtime serializers copy the private fields directly.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.Schema;

namespace nhibernateCor.Domain
{
    [Serializable]
    [XmlRoot("taikhoan")]
    [XmlType("taikhoan")]
    public class taikhoan 
    {
		#region Memeber Variables
        
        /// <summary>
        /// Until a setter runs, _ID is 0 and every string field is null, since the constructor
        /// assigns nothing.
        /// </summary>
        private int _ID;
        private string _TaiKhoan;
        private string _CongTyId;
        private string _MatKhau;
        private string _updateChucVu;
        private string _updateDuongDan;
        private string _updateMaNhanVien;
        private string _updateMaPhongBan;
        private string _updateHoTenNV;
        private string _updateThayDoiTT;

        #endregion
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// deserializing; removing it stops taikhoan being read from XML.
        /// </summary>
        public taikhoan() {}
        #endregion

        #region Public Properties

        /// <summary>
        /// Properties are virtual so a derived type can override the accessors, and XmlSerializer
        /// handles each one because it has both a public getter and a public setter.
        /// </summary>
        public virtual string UpdateThayDoiTT
        {
            get {  return _updateThayDoiTT; }
            set { _updateThayDoiTT = value; }
        }

        public virtual string UpdateHoTenNV
        {
            get {  return _updateHoTenNV; }
            set { _updateHoTenNV = value; }
        }

        public virtual string UpdateMaPhongBan
        {
            get {  return _updateMaPhongBan; }
            set { _updateMaPhongBan = value; }
        }

        public virtual int ID
        {
            get {  return _ID; }
            set { _ID = value; }
        }                
        public virtual string TaiKhoan
        {
            get {  return _TaiKhoan; }
            set { _TaiKhoan = value; }
        }                
        public virtual string CongTyId
        {
            get {  return _CongTyId; }
            set { _CongTyId = value; }
        }                
        public virtual string MatKhau
        {
            get {  return _MatKhau; }
            set { _MatKhau = value; }
        }                
        public virtual string UpdateChucVu
        {
            get {  return _updateChucVu; }
            set { _updateChucVu = value; }
        }                
        public virtual string UpdateDuongDan
        {
            get {  return _updateDuongDan; }
            set { _updateDuongDan = value; }
        }                
        public virtual string UpdateMaNhanVien
        {
            get {  return _updateMaNhanVien; }
            set { _updateMaNhanVien = value; }
        }
		#endregion
        
    }
}
