using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Frm;
using AppLimit.CloudComputing.SharpBox;
using AppLimit.CloudComputing.SharpBox.StorageProvider.DropBox;

namespace vBHXH.Utils
{
    public class CloudProcess
    {
        private FrmWebLoginCloud _formLogin;
        private DropBoxConfiguration _configDropBox;
        private DropBoxRequestToken _requestTokenDropBox;
        private ICloudStorageAccessToken _accessToken;
        private readonly CloudStorage _cloudStorage;
        private readonly string _apiKey;
        private readonly string _apiSecret;
        private readonly TypeCloud _typeCloud;
        private bool _openConnected;

        private static readonly string PathFileToken;

        /// <summary>
        /// Lay danh sach cac loai server cloud
        /// </summary>
        /// <returns></returns>
        public static Dictionary<TypeCloud, string> ListCloud()
        {
            return new Dictionary<TypeCloud, string> { { TypeCloud.DropBox, AppConfig.CloudAccount } };
        }

        /// <summary>
        /// Ten thu muc trong cloud
        /// Mac dinh la root
        /// </summary>
        public string NameFolder { get; private set; }

        /// <summary>
        /// Khoi tao doi tuong CloudProcess
        /// </summary>
        /// <param name="typeCloud">Kieu cloud: DropBox, One Drive, Google Drive</param>
        /// <param name="apiKey">Ma api</param>
        /// <param name="apiSecret">ma bi mat</param>
        public CloudProcess(TypeCloud typeCloud, string apiKey, string apiSecret)
        {
            _apiKey = apiKey;
            _apiSecret = apiSecret;
            _typeCloud = typeCloud;
            _cloudStorage = new CloudStorage();
            NameFolder = "/";
        }

        /// <summary>
        /// Huy doi tuong CloudProcess
        /// </summary>
        ~CloudProcess()
        {
            _cloudStorage.Close();
        }

        /// <summary>
        /// Ket noi tai khoan tren cloud
        /// </summary>
        public void Login()
        {
            switch (_typeCloud)
            {
                case TypeCloud.DropBox:
                    LoginDropBox();
                    break;
            }
        }

        #region DropBox

        /// <summary>
        /// Ket noi tai khoan DropBox
        /// </summary>
        private void LoginDropBox()
        {
            if (_accessToken != null)
                return;
            //Cau hinh
            _configDropBox = CloudStorage.GetCloudConfigurationEasy(nSupportedCloudConfigurations.DropBox) as DropBoxConfiguration;
            if (_configDropBox != null)
                _configDropBox.AuthorizationCallBack = new Uri(AppConfig.CloudDropBoxUri);

            //test truoc xem dang nha co va token hop le k?
            if (File.Exists(PathFileToken))
            {
                var fs = File.Open(PathFileToken, FileMode.Open, FileAccess.Read, FileShare.None);
                try
                {
                    _accessToken = _cloudStorage.DeserializeSecurityToken(fs);
                }
                finally
                {
                    fs.Close();
                }
            }
            else
            {
                //xu ly dang nhap
                _requestTokenDropBox = DropBoxStorageProviderTools.GetDropBoxRequestToken(_configDropBox, _apiKey, _apiSecret);
                var sUrl = DropBoxStorageProviderTools.GetDropBoxAuthorizationUrl(_configDropBox, _requestTokenDropBox);
                _formLogin = new FrmWebLoginCloud(sUrl, AppConfig.CloudDropBoxUri, LoginSuccess);
                _formLogin.ShowDialog();
            }
            if (_accessToken != null && !_openConnected)
            {
                _cloudStorage.Open(_configDropBox, _accessToken);
                _openConnected = true;
            }
        }

        /// <summary>
        /// Xu ly dang nhap thanh cong
        /// </summary>
        private void LoginSuccess(AuthCloudComple eCloudComple)
        {
            CloseFormLogin();
            _accessToken = DropBoxStorageProviderTools.ExchangeDropBoxRequestTokenIntoAccessToken(_configDropBox, _apiKey, _apiSecret, _requestTokenDropBox);
            _cloudStorage.SerializeSecurityTokenEx(_accessToken, _configDropBox.GetType(), null, PathFileToken);
        }

        /// <summary>
        /// Dong form dang nhap
        /// </summary>
        private void CloseFormLogin()
        {
            if (_formLogin != null)
            {
                _formLogin.Close();
            }

        }

        #endregion

        #region Thu muc

        /// <summary>
        /// Mo thu muc
        /// </summary>
        /// <param name="nameFolder">Ten thu muc theo dang: /Folder1/Folder2/Folder3, /Folder1/..</param>
        public void OpenFolder(string nameFolder)
        {
            var nameFolderOld = NameFolder;
            if (nameFolder.StartsWith("/"))
                NameFolder = nameFolder;
            else if (nameFolder.StartsWith(".."))
            {
                var folders = NameFolder.Split('/');
                var pathFolder = nameFolder.Split('/');
                var length = pathFolder.Count(arr => arr == "..");
                if (folders.Length - 1 < length)
                    throw new Exception("Không tìm thấy đường dẫn!");
                NameFolder = string.Empty;
                for (int i = 1; i < folders.Length - length; i++)
                {
                    NameFolder += "/" + folders[i];
                }
                if (NameFolder == string.Empty)
                    NameFolder = "/";
                for (var i = length; i < pathFolder.Length; i++)
                {
                    if (NameFolder == "/")
                        NameFolder += pathFolder[i];
                    else
                        NameFolder += "/" + pathFolder[i];
                }
            }
            else if (nameFolder.StartsWith("."))
            {
                if (NameFolder == "/")
                    throw new Exception("Không tìm thấy đường dẫn!");
                var folders = NameFolder.Split('/');
                NameFolder = string.Empty;
                for (int i = 1; i < folders.Length - 1; i++)
                {
                    NameFolder += "/" + folders[i];
                }
                if (NameFolder == string.Empty)
                    NameFolder = "/";
            }
            else
            {
                if (NameFolder == "/")
                    NameFolder += nameFolder;
                else
                    NameFolder += "/" + nameFolder;
            }

            if (!ExistFolder(NameFolder))
            {
                NameFolder = nameFolderOld;
                throw new Exception("Không tìm thấy thư mục!");
            }
        }

        /// <summary>
        /// Lay thong tin thu muc tren cloud
        /// </summary>
        public ICloudDirectoryEntry GetFolderInfo()
        {
            LoginDropBox();
            ICloudDirectoryEntry dirInfo = _cloudStorage.GetFolder(NameFolder);
            return dirInfo;
        }

        /// <summary>
        /// Lay thong tin thu muc tren cloud
        /// </summary>
        /// <param name="nameFolder">Ten thu muc</param>
        public ICloudDirectoryEntry GetFolderInfo(string nameFolder)
        {
            LoginDropBox();
            ICloudDirectoryEntry dirInfo = _cloudStorage.GetFolder(NameFolder + "/" + nameFolder);
            return dirInfo;
        }

        /// <summary>
        /// Lay thong tin file tren cloud
        /// </summary>
        public ICloudFileSystemEntry GetFileInfo(string nameFile)
        {
            LoginDropBox();
            ICloudDirectoryEntry dirInfo = _cloudStorage.GetFolder(NameFolder);
            ICloudFileSystemEntry fileInfo = _cloudStorage.GetFile(nameFile, dirInfo);
            return fileInfo;
        }

        /// <summary>
        /// Lay danh sach thu muc dang co tren cloud
        /// </summary>
        public List<string> GetFolder()
        {
            LoginDropBox();
            var listFilePath = new List<string>();

            var dirInfo = _cloudStorage.GetFolder(NameFolder);

            foreach (var file in dirInfo)
            {
                var folder = file as ICloudDirectoryEntry;
                if (folder != null)
                    listFilePath.Add(folder.Name);
            }
            return listFilePath;
        }

        /// <summary>
        /// Lay danh sach thu muc dang co tren cloud
        /// </summary>
        /// <param name="nameFolder">Ten thu muc</param>
        public List<string> GetFolder(string nameFolder)
        {
            if (!ExistFolder(NameFolder + "/" + nameFolder))
                throw new Exception("Không tìm thấy thư mục!");
            LoginDropBox();
            var listFilePath = new List<string>();

            var dirInfo = _cloudStorage.GetFolder(NameFolder + "/" + nameFolder);

            foreach (var file in dirInfo)
            {
                var folder = file as ICloudDirectoryEntry;
                if (folder != null)
                    listFilePath.Add(_cloudStorage.GetFileSystemObjectPath(folder));
            }
            return listFilePath;
        }

        /// <summary>
        /// Lay danh sach file dang co tren cloud
        /// </summary>
        public List<string> GetFile()
        {
            LoginDropBox();
            var listFilePath = new List<string>();

            var dirInfo = _cloudStorage.GetFolder(NameFolder);

            foreach (var file in dirInfo)
            {
                if (file != null)
                    listFilePath.Add(file.Name);
            }
            return listFilePath;
        }

        /// <summary>
        /// Lay danh sach file dang co tren cloud
        /// </summary>
        /// <param name="nameFolder">Ten thu muc</param>
        public List<string> GetFile(string nameFolder)
        {
            if (!ExistFolder(NameFolder + "/" + nameFolder))
                throw new Exception("Không tìm thấy thư mục!");
            LoginDropBox();
            var listFile = new List<string>();

            var dirInfo = _cloudStorage.GetFolder(NameFolder + "/" + nameFolder);

            foreach (var file in dirInfo)
            {
                if (file != null)
                    listFile.Add(nameFolder + "/" + file.Name);
            }
            return listFile;
        }

        /// <summary>
        /// Download file
        /// </summary>
        /// <param name="fileName">Ten file</param>
        /// <param name="pathSave">Duong dan luu file</param>
        public void DownloadFile(string fileName, string pathSave)
        {
            if (!ExistFile(NameFolder + "/" + fileName))
                throw new Exception("Không tìm thấy file!");
            LoginDropBox();
            var dirInfo = _cloudStorage.GetFolder(NameFolder);
            _cloudStorage.DownloadFile(dirInfo, fileName, pathSave);
        }

        /// <summary>
        /// Tai file len Cloud
        /// </summary>
        /// <param name="pathFileUpload">Duong dan file can tai len Cloud</param>
        public ICloudFileSystemEntry UploadFile(string pathFileUpload)
        {
            LoginDropBox();
            var dirInfo = _cloudStorage.GetFolder(NameFolder);
            var file = _cloudStorage.UploadFile(pathFileUpload, dirInfo);
            return file;
        }

        /// <summary>
        /// Tao thu muc tren cloud
        /// </summary>
        public ICloudDirectoryEntry CreateFolder(string nameFolder)
        {
            LoginDropBox();
            ICloudDirectoryEntry root = _cloudStorage.GetFolder(NameFolder);
            ICloudDirectoryEntry folder = _cloudStorage.CreateFolder(nameFolder, root);
            return folder;
        }

        /// <summary>
        /// Xoa file
        /// </summary>
        /// <param name="nameFile">Ten file</param>
        public bool DeleteFile(string nameFile)
        {
            if (!ExistFile(NameFolder + "/" + nameFile))
                throw new Exception("Không tìm thấy file!");
            LoginDropBox();
            var result = _cloudStorage.DeleteFileSystemEntry(NameFolder + "/" + nameFile);
            return result;
        }

        /// <summary>
        /// Xoa thu muc
        /// </summary>
        /// <param name="nameFolder">Ten thu muc</param>
        public bool DeleteFolder(string nameFolder)
        {
            if (!ExistFolder(NameFolder + "/" + nameFolder))
                throw new Exception("Không tìm thấy thư mục!");
            LoginDropBox();
            var result = _cloudStorage.DeleteFileSystemEntry(NameFolder + "/" + nameFolder);
            return result;
        }

        /// <summary>
        /// Kiem tra file co ton tai k
        /// </summary>
        /// <param name="pathFileCloud">Ten file</param>
        public bool ExistFile(string pathFileCloud)
        {
            var ret = true;
            LoginDropBox();
            try
            {
                _cloudStorage.GetFile(pathFileCloud, _cloudStorage.GetRoot());
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Kiem tra thu muc co ton tai k
        /// </summary>
        /// <param name="pathFolderCloud">Ten thu muc</param>
        public bool ExistFolder(string pathFolderCloud)
        {
            var ret = true;
            if (pathFolderCloud == "/")
                return true;
            LoginDropBox();
            try
            {
                _cloudStorage.GetFolder(pathFolderCloud);
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }


        #endregion

        /// <summary>
        /// Dang xuat
        /// </summary>
        public void Logout()
        {
            switch (_typeCloud)
            {
                case TypeCloud.DropBox:
                    LogoutDropBox();
                    break;
            }
        }

        /// <summary>
        /// Dang xuat DropBox
        /// </summary>
        private void LogoutDropBox()
        {
            _openConnected = false;
            _accessToken = null;
            if (File.Exists(PathFileToken))
                File.Delete(PathFileToken);
        }

        /// <summary>
        /// Kiem tra da tung dang nhap
        /// </summary>
        /// <param name="typeCloud"></param>
        public static bool RememberLogin(TypeCloud typeCloud)
        {
            if (typeCloud == TypeCloud.DropBox)
                return File.Exists(PathFileToken);
            return false;
        }

        static CloudProcess()
        {
            PathFileToken = Application.StartupPath + @"\TokenDropBox.xml";
        }
    }
}
