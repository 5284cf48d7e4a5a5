/*
 * Wraps a single M05A_HSB_Word in a settable Content property.
 */
#region

using System.Diagnostics;

#endregion

namespace vBHXH.Models
{
    public class M05A_HSB_Word_3968
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private M05A_HSB_Word content;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Content is created here, so a new instance never starts with null content; only
        /// assigning null later can make it null.
        /// </summary>
        public M05A_HSB_Word_3968()
        {
            this.Content = new M05A_HSB_Word();
        }

        #endregion

        #region **Public Properties**

        public M05A_HSB_Word Content
        {
            get
            {
                return this.content;
            }

            set
            {
                this.content = value;
            }
        }

        #endregion
    }
}
