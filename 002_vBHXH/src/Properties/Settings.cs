using System;
using System.Configuration;

namespace vBHXH.Properties
{
    /// <summary>
    /// The program's user settings (stored per user by the .NET settings provider):
    /// restart flag, staff-sync flag, backup reminder and the tax/unit codes of the last
    /// password reset.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Set before the program restarts itself; Program clears it on the next start.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool isRestart
        {
            get { return (bool)this["isRestart"]; }
            set { this["isRestart"] = value; }
        }

        /// <summary>Cleared when staff records change and have to be synchronised again.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool isSyncHSNS
        {
            get { return (bool)this["isSyncHSNS"]; }
            set { this["isSyncHSNS"] = value; }
        }

        /// <summary>Remind the user to back up.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool remind
        {
            get { return (bool)this["remind"]; }
            set { this["remind"] = value; }
        }

        /// <summary>Last backup/restore file.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string restore_path
        {
            get { return (string)this["restore_path"]; }
            set { this["restore_path"] = value; }
        }

        /// <summary>Days between backup reminders.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("7")]
        public int daynumber
        {
            get { return (int)this["daynumber"]; }
            set { this["daynumber"] = value; }
        }

        /// <summary>Date of the next backup reminder.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("2000-01-01")]
        public DateTime dayremid
        {
            get { return (DateTime)this["dayremid"]; }
            set { this["dayremid"] = value; }
        }

        /// <summary>Date of the last backup.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("2000-01-01")]
        public DateTime daybackup
        {
            get { return (DateTime)this["daybackup"]; }
            set { this["daybackup"] = value; }
        }

        /// <summary>Tax code last entered in the password reset.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Mst
        {
            get { return (string)this["Mst"]; }
            set { this["Mst"] = value; }
        }

        /// <summary>Unit code last entered in the password reset.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Mdv
        {
            get { return (string)this["Mdv"]; }
            set { this["Mdv"] = value; }
        }
    }
}
