/*
 * A custom attribute holding one string and three boolean flags as public fields, which usages can
 * set by name.
 */
using System;

namespace vBHXH.FrmUserControl
{
    internal class K29VnUcAttribute : Attribute
    {
        public string StrFileMau;

        public bool ContainGrid;

        public bool CopyData;

        public bool LoadData;

        /// <summary>
        /// The string starts empty rather than null, and every flag starts false.
        /// </summary>
        public K29VnUcAttribute()
        {
            shukHIH51G8MGYO6l6.o2gnkm49wKAohVBvNL.lsBRHnFzOkULO();
            StrFileMau = string.Empty;
            ContainGrid = false;
            CopyData = false;
            LoadData = false;
        }
    }
}
