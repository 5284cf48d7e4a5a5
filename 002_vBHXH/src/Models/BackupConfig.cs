/*
 * Plain data: a backup save path and an integer option.
 */
namespace vBHXH.Models
{
    public class BackupConfig
    {
        public string PathSave { get; set; }

        public int Option { get; set; }
    }
}
