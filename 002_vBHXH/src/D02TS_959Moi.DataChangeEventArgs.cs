/*
 * Event data nested in D02TS_959Moi that carries two Guid identifiers, a grid row and a TrangThai
 * value, along with four field-name dictionaries from the static Mapping classes so a handler can
 * match D02 fields to the related forms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using log4net;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        public class DataChangeEventArgs : EventArgs
        {
            public Guid IDTK01_D02 { get; set; }
            public Guid IDBBTraThe_D02 { get; set; }
            public UltraGridRow ultraGridRow { get; set; }
            public TrangThai trangthai { get; set; }
            /// <summary>
            /// Each dictionary field holds a reference to the shared static mapping, so changing
            /// one here changes it for every other user.
            /// </summary>
            public Dictionary<string, string> dicMap_TK01_D02 = Mapping_D02_TK01_959.mapping;
            public Dictionary<string, string> dicMap_BBTraThe_D02 = Mapping_D02_BBTraThe_959.mapping;
            public Dictionary<string, string> dicMap_DaThuTheBHYT_D02 = Mapping_D02_DaThuTheBHYT.mapping;
            public Dictionary<string, string> dicMap_ChuaThuTheBHYT_D02 = Mapping_D02_ChuaThuTheBHYT.mapping;
        }
    }
}
