/*
 * Holds one record of an integer ID, two integer reference values and eleven string values CT01 to
 * CT11, each behind a read/write virtual property over a private field. Nothing is checked or
 * changed on the way in or out, and the properties can be set in any order.
 */
using System;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// [Serializable] makes runtime serialization copy the private fields, so renaming or removing
    /// one changes the serialized form even if the property keeps its name.
    /// </summary>
    [Serializable]
    public class bc_gld_dt
    {
        #region fluent
        /// <summary>
        /// Int32 fields start at 0 and string fields at null until a setter runs, so a new instance
        /// reports ID 0 and null for every CT value.
        /// </summary>
        private Int32 _ID;
        private Int32 _IdRef;
        private String _CT01;
        private String _CT02;
        private String _CT03;
        private String _CT04;
        private String _CT05;
        private String _CT06;
        private String _CT07;
        private String _CT08;
        private String _CT09;
        private String _CT10;
        private String _CT11;
        private Int32 _IdMas;

        /// <summary>
        /// Properties are virtual so a subclass can override their accessors; this class itself
        /// only reads and writes the matching field.
        /// </summary>
        public virtual Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual Int32 IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        public virtual String CT01
        {
            get { return _CT01; }
            set { _CT01 = value; }
        }

        public virtual String CT02
        {
            get { return _CT02; }
            set { _CT02 = value; }
        }

        public virtual String CT03
        {
            get { return _CT03; }
            set { _CT03 = value; }
        }

        public virtual String CT04
        {
            get { return _CT04; }
            set { _CT04 = value; }
        }

        public virtual String CT05
        {
            get { return _CT05; }
            set { _CT05 = value; }
        }

        public virtual String CT06
        {
            get { return _CT06; }
            set { _CT06 = value; }
        }

        public virtual String CT07
        {
            get { return _CT07; }
            set { _CT07 = value; }
        }

        public virtual String CT08
        {
            get { return _CT08; }
            set { _CT08 = value; }
        }

        public virtual String CT09
        {
            get { return _CT09; }
            set { _CT09 = value; }
        }

        public virtual String CT10
        {
            get { return _CT10; }
            set { _CT10 = value; }
        }

        public virtual String CT11
        {
            get { return _CT11; }
            set { _CT11 = value; }
        }

        public virtual Int32 IdMas
        {
            get { return _IdMas; }
            set { _IdMas = value; }
        }

        #endregion
    }
}
