/*
 * Holds one danhmuc_ngaynghile record as plain get/set properties over private fields, with no
 * validation or conversion of its own. Every property is virtual, which NHibernate needs so it can
 * generate lazy-loading proxies for the class.
 */
using System;
using nhibernateDa;
namespace nhibernateCor.Domain
{
    public class danhmuc_ngaynghile
    {
        // variable declaration
        private int _ID;
        private string _CongTyId;
        private string _Name;
        /// <summary>
        /// StartDate, EndDate, CreateDate and Duration are kept as strings, so no date parsing or
        /// range check happens here. Any format rule belongs to the code that fills them.
        /// </summary>
        private string _StartDate;
        private string _EndDate;
        private string _Note;
        private string _CreateDate;
        private string _Duration;
        private string _IsYearly;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public virtual string CongTyId
        {
            get { return _CongTyId; }
            set { _CongTyId = value; }
        }
        public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public virtual string StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        public virtual string EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        public virtual string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }
        public virtual string CreateDate
        {
            get { return _CreateDate; }
            set{ _CreateDate= value; }
        }
        public virtual string Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }
        public virtual string IsYearly
        {
            get { return _IsYearly; }
            set { _IsYearly = value; }
        }
        /// <summary>
        /// Index is declared apart from the other fields but is exposed the same way, as a plain
        /// virtual int property.
        /// </summary>
        private int _Index;
        public virtual int Index { get { return _Index; } set { _Index = value; } }
    }
}
