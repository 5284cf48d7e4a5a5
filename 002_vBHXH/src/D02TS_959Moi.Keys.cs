namespace vBHXH
{
    public partial class D02TS_959Moi
    {
        // Codes of the D02-TS cases (column PA) after which a staff member is off work: maternity, study, death.
        private const string textThaiSan = "TS", textDaiHoc = "DH", textMenhBenh = "MB";

        // The module this screen serves; the additional-declaration module ("d02-ts-bsung") reads its own kind of rows.
        public ModuleInfo _ModuleInfo { get; set; } = new ModuleInfo();

        public class ModuleInfo
        {
            public string ModuleName { get; set; } = "";
        }
    }
}
