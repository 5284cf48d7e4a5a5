namespace vBHXH.Base
{
    /// <summary>
    /// Keys shared by a declaration screen (_3968_CongVan) and its child controls: tab keys of the forms, keys the
    /// children raise through _event, Dinh_Kem column names, the tab error icon and the child methods run by name.
    /// </summary>
    public class CaseHelper
    {
        private static readonly CaseHelper Instance = new CaseHelper();

        public static CaseHelper GetInstance()
        {
            return Instance;
        }

        public readonly MaHoSoKeys MaHoSo = new MaHoSoKeys();
        public readonly StatusNumberKeys StatusNumber = new StatusNumberKeys();
        public readonly FunctionKeys Function = new FunctionKeys();
        public readonly FieldIDKeys FieldID = new FieldIDKeys();
        public readonly FileNameKeys FileName = new FileNameKeys();
        public readonly ImageIconKeys ImageIcon = new ImageIconKeys();
        public readonly MethodNameKeys methodNames = new MethodNameKeys();

        public class MaHoSoKeys
        {
            public readonly string MS_M05A_HSB = "M05A_HSB";
            public readonly string MS_M08_DN_HDK_HDDT = "M08_DN_HDK_HDDT";
        }

        public class StatusNumberKeys
        {
            /// <summary>Id of a declaration not saved yet; as a link id it lets a new attachment row be named.</summary>
            public readonly string AddnewTK_TreEmInt = "0";
        }

        public class FunctionKeys
        {
            public readonly string InsertF3 = "Xoa";
            public readonly string laydulieutuF8 = "NapDuLieu";
            public readonly string SaochepF7 = "SaoChep";
        }

        public class FieldIDKeys
        {
            public readonly string filename = "TEN_CT";
            public readonly string id = "MaLienKet";
        }

        public class FileNameKeys
        {
            public readonly string th_other = "Tài liệu khác";
        }

        public class ImageIconKeys
        {
            public readonly string Tickicon = "error_icon_24";
        }

        public class MethodNameKeys
        {
            public readonly string CloneToolsingF11 = "XoaDong";
            public readonly string methodInsert = "Keys_Insert";
            public readonly string methodImport = "NapDuLieu";
            public readonly string methodCopy = "ShowDialogSaoChep";
        }
    }
}
