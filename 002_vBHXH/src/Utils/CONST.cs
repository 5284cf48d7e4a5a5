using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;

using nhibernateCor.Domain;

namespace vBHXH.Utils
{
    public class CONST
    {
        public static string LocalVersionApp = "LocalVersionApp.xml";
        public static string linkXML = System.Configuration.ConfigurationManager.AppSettings["linkXML"] ?? "http://update.example/updatesoftware/updateVersionChannelDVBHXH.aspx?t=";
        public static string ZipUpdateFile = "UpdateSoftware.rar";
        public static string UpdateFile = "capnhat.exe";
        /// <summary>Process name of the updater, which must have ended before its package is unpacked.</summary>
        public static string AppName = "capnhat";
        public static string startUpFile = "BHXHSign.exe";
        public static string CaseLogin = @"Config\login_config.config";
        public static string ConfigProxy = @"Config\ConfigProxy.xml";
        public static string Sendtimeout = "";
        public static string UpdateDB = @"DB\vBHXH9.exe";
        public static string Database = @"Database/RENRATIAFullData.dll";
        public static string AppDB = Database;
        public static string Teamview = "";
        /// <summary>
        /// The backtick is the separator character used when joining or splitting fields.
        /// </summary>
        public const char CHARSPLIT = '`';

     

        #region P/KEY ISM
        public static string PrivateKey = "<PRIVATE_KEY>";
        #endregion P/KEY ISM

        public static string AppSetting = "";
        public static string KeyAPI= "";
        /// <summary>Settings of the gateway's signed tokens (off unless the file enables them).</summary>
        public static string GatewayAuthConfig = @"Config\GatewayAuth.json";
        public static string GatewayAuthSecret = "";
    }

    /// <summary>
    /// File CẤU HÌNH QUẢN LÝ THÔNG TIN VỀ KHỞI TẠO, CẬP NHẬT PHIÊN BẢN VBHXH
    /// </summary>
    public class UpdateApp
    {
        //Danh sách info phien bản
        public List<VersionApp> item;
    }


    /// <summary>
    /// An entry in the update list: the version number, the download link, the files to replace,
    /// and the date.
    /// </summary>
    public class VersionApp
    {
        public string number;//số hiệu phiên bản
        public string linkUrl;//link tải file update
        public List<String> fileName; //danh sách file  cập nhật
        public string dateModified;// ngày tạo = tool ivan
    }

  

    /// <summary>
    /// This is the locally stored version list read by GetLocalVersionNumber. Its last item is
    /// treated as the installed version.
    /// </summary>
    public class UpdateAppLocal
    {
        //Danh sách info phien bản
        public List<VersionAppLocal> item;
    }

    public class VersionAppLocal
    {
        public string number;//số hiệu phiên bản
        public string dateModified;// ngày nhận = ivan
    }
   
}
