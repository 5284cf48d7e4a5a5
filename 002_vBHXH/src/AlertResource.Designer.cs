using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
namespace vBHXH
{
    [CompilerGenerated][GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")][DebuggerNonUserCode]
    internal class AlertResource
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

    internal AlertResource()
    {
    }

    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            if (resourceMan == null)
            {
                ResourceManager resourceManager = new ResourceManager("vBHXH.AlertResource", typeof(AlertResource).Assembly);
                resourceMan = resourceManager;
            }
            return resourceMan;
        }
    }

    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return resourceCulture;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]set
        {
            resourceCulture = value;
        }
    }

    internal static string Error_BrokeSend
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_BrokeSend", resourceCulture);
        }
    }

    internal static string Error_Connection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_Connection", resourceCulture);
        }
    }

    internal static string Error_EnterIncorrect
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_EnterIncorrect", resourceCulture);
        }
    }

    internal static string Error_ExportFile
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_ExportFile", resourceCulture);
        }
    }

    internal static string Error_FileBeUsed_Key
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_FileBeUsed_Key", resourceCulture);
        }
    }

    internal static string Error_Format
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_Format", resourceCulture);
        }
    }

    internal static string Error_GetNo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_GetNo", resourceCulture);
        }
    }

    internal static string Error_GetUsernameHN
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_GetUsernameHN", resourceCulture);
        }
    }

    internal static string Error_IncorrectRoomData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_IncorrectRoomData", resourceCulture);
        }
    }

    internal static string Error_InvalidData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_InvalidData", resourceCulture);
        }
    }

    internal static string Error_InvalidDataInExcelImport
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_InvalidDataInExcelImport", resourceCulture);
        }
    }

    internal static string Error_InvalidExcelFormat
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_InvalidExcelFormat", resourceCulture);
        }
    }

    internal static string Error_InvalidFileTemplate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_InvalidFileTemplate", resourceCulture);
        }
    }

    internal static string Error_NoConnectInternet
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_NoConnectInternet", resourceCulture);
        }
    }

    internal static string Error_NotExistsFile
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_NotExistsFile", resourceCulture);
        }
    }

    internal static string Error_NotFoundRoom
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_NotFoundRoom", resourceCulture);
        }
    }

    internal static string Error_NotFoundSalaryOfEmployee
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_NotFoundSalaryOfEmployee", resourceCulture);
        }
    }

    internal static string Error_OverLetters_500
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_OverLetters_500", resourceCulture);
        }
    }

    internal static string Error_QuerySQL
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_QuerySQL", resourceCulture);
        }
    }

    internal static string Error_RegIVAN
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_RegIVAN", resourceCulture);
        }
    }

    internal static string Error_SearchInformationFail
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_SearchInformationFail", resourceCulture);
        }
    }

    internal static string Error_SyncField
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_SyncField", resourceCulture);
        }
    }

    internal static string Error_Systerm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_Systerm", resourceCulture);
        }
    }

    internal static string Error_Title
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_Title", resourceCulture);
        }
    }

    internal static string Error_Unregistered
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_Unregistered", resourceCulture);
        }
    }

    internal static string Error_Unsigned
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_Unsigned", resourceCulture);
        }
    }

    internal static string Error_UpdateIVAN
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_UpdateIVAN", resourceCulture);
        }
    }

    internal static string Error_VersionOffice
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Error_VersionOffice", resourceCulture);
        }
    }

    internal static string GetSoHS_Fail
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("GetSoHS_Fail", resourceCulture);
        }
    }

    internal static string GetSoHS_Timeout
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("GetSoHS_Timeout", resourceCulture);
        }
    }

    internal static string Infomation_DataTransfering
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Infomation_DataTransfering", resourceCulture);
        }
    }

    internal static string Question_AcceptDataTransferHSNS
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Question_AcceptDataTransferHSNS", resourceCulture);
        }
    }

    internal static string Send_Done
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Send_Done", resourceCulture);
        }
    }

    internal static string Send_Error
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Send_Error", resourceCulture);
        }
    }

    internal static string Send_Fail
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Send_Fail", resourceCulture);
        }
    }

    internal static string Signing_Done
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Signing_Done", resourceCulture);
        }
    }

    internal static string Successed_DataTransfering
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Successed_DataTransfering", resourceCulture);
        }
    }

    internal static string Title_WarnSended
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Title_WarnSended", resourceCulture);
        }
    }

    internal static string TooLong_File
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("TooLong_File", resourceCulture);
        }
    }

    internal static string toolTipDauKi
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("toolTipDauKi", resourceCulture);
        }
    }

    internal static string toolTipHienTai
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("toolTipHienTai", resourceCulture);
        }
    }

    internal static string Waring_RowHasError
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Waring_RowHasError", resourceCulture);
        }
    }

    internal static string Warning_CancelProcess
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_CancelProcess", resourceCulture);
        }
    }

    internal static string Warning_CollummFormat
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_CollummFormat", resourceCulture);
        }
    }

    internal static string Warning_DataExist
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_DataExist", resourceCulture);
        }
    }

    internal static string Warning_MaSoBHXH10
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_MaSoBHXH10", resourceCulture);
        }
    }

    internal static string Warning_MissData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_MissData", resourceCulture);
        }
    }

    internal static string Warning_MissDataUnit
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_MissDataUnit", resourceCulture);
        }
    }

    internal static string Warning_MoiQuanHe
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_MoiQuanHe", resourceCulture);
        }
    }

    internal static string Warning_NoConnectInternet
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_NoConnectInternet", resourceCulture);
        }
    }

    internal static string Warning_NoFitData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_NoFitData", resourceCulture);
        }
    }

    internal static string Warning_NotFound
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_NotFound", resourceCulture);
        }
    }

    internal static string Warning_RequiredField
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_RequiredField", resourceCulture);
        }
    }

    internal static string Warning_RequriedDataTransfering
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_RequriedDataTransfering", resourceCulture);
        }
    }

    internal static string Warning_RequriedDataTransferingByPlan
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_RequriedDataTransferingByPlan", resourceCulture);
        }
    }

    internal static string Warning_SelectCert
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_SelectCert", resourceCulture);
        }
    }

    internal static string Warning_Sended
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_Sended", resourceCulture);
        }
    }

    internal static string Warning_SpecialCharField
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_SpecialCharField", resourceCulture);
        }
    }

    internal static string Warning_SystemIsUpgrading
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_SystemIsUpgrading", resourceCulture);
        }
    }

    internal static string Warning_YearOfBirth
    {
        [MethodImpl(MethodImplOptions.NoInlining)]get
        {
            return ResourceManager.GetString("Warning_YearOfBirth", resourceCulture);
        }
    }
    
    internal static string Alert
    {
        get { return ResourceManager.GetString("Alert", resourceCulture); }
    }

    internal static string AlertChildForm_Caption_Notification
    {
        get { return ResourceManager.GetString("AlertChildForm_Caption_Notification", resourceCulture); }
    }

    internal static string Alert_ProssesingTitle
    {
        get { return ResourceManager.GetString("Alert_ProssesingTitle", resourceCulture); }
    }

    internal static string Caption_Confirmation
    {
        get { return ResourceManager.GetString("Caption_Confirmation", resourceCulture); }
    }

    internal static string CertID
    {
        get { return ResourceManager.GetString("CertID", resourceCulture); }
    }

    internal static string Checking_Input
    {
        get { return ResourceManager.GetString("Checking_Input", resourceCulture); }
    }

    internal static string ClientID
    {
        get { return ResourceManager.GetString("ClientID", resourceCulture); }
    }

    internal static string Error
    {
        get { return ResourceManager.GetString("Error", resourceCulture); }
    }

    internal static string Error_CCCDDuplicate
    {
        get { return ResourceManager.GetString("Error_CCCDDuplicate", resourceCulture); }
    }

    internal static string Error_CheckInput
    {
        get { return ResourceManager.GetString("Error_CheckInput", resourceCulture); }
    }

    internal static string Error_DataDuplicated
    {
        get { return ResourceManager.GetString("Error_DataDuplicated", resourceCulture); }
    }

    internal static string Error_FieldMustNotBeBlank
    {
        get { return ResourceManager.GetString("Error_FieldMustNotBeBlank", resourceCulture); }
    }

    internal static string Error_FileNotFound
    {
        get { return ResourceManager.GetString("Error_FileNotFound", resourceCulture); }
    }

    internal static string Error_Format_Email
    {
        get { return ResourceManager.GetString("Error_Format_Email", resourceCulture); }
    }

    internal static string Error_Ghi
    {
        get { return ResourceManager.GetString("Error_Ghi", resourceCulture); }
    }

    internal static string Error_ImportExcel
    {
        get { return ResourceManager.GetString("Error_ImportExcel", resourceCulture); }
    }

    internal static string Error_LogReturnWhenSigning
    {
        get { return ResourceManager.GetString("Error_LogReturnWhenSigning", resourceCulture); }
    }

    internal static string Error_NameContainSpecialChar
    {
        get { return ResourceManager.GetString("Error_NameContainSpecialChar", resourceCulture); }
    }

    internal static string Error_NoData
    {
        get { return ResourceManager.GetString("Error_NoData", resourceCulture); }
    }

    internal static string Error_NotSigning
    {
        get { return ResourceManager.GetString("Error_NotSigning", resourceCulture); }
    }

    internal static string Error_RecordMust10Character
    {
        get { return ResourceManager.GetString("Error_RecordMust10Character", resourceCulture); }
    }

    internal static string Error_RowHasError
    {
        get { return ResourceManager.GetString("Error_RowHasError", resourceCulture); }
    }

    internal static string Error_System
    {
        get { return ResourceManager.GetString("Error_System", resourceCulture); }
    }

    internal static string Error_TabPage
    {
        get { return ResourceManager.GetString("Error_TabPage", resourceCulture); }
    }

    internal static string Error_TienHoTro
    {
        get { return ResourceManager.GetString("Error_TienHoTro", resourceCulture); }
    }

    internal static string Error_Update
    {
        get { return ResourceManager.GetString("Error_Update", resourceCulture); }
    }

    internal static string Exist_Using
    {
        get { return ResourceManager.GetString("Exist_Using", resourceCulture); }
    }

    internal static string ExpiredCert
    {
        get { return ResourceManager.GetString("ExpiredCert", resourceCulture); }
    }

    internal static string ExpiredCert2
    {
        get { return ResourceManager.GetString("ExpiredCert2", resourceCulture); }
    }

    internal static string FileLoad_Error
    {
        get { return ResourceManager.GetString("FileLoad_Error", resourceCulture); }
    }

    internal static string Finish_Sign_XML
    {
        get { return ResourceManager.GetString("Finish_Sign_XML", resourceCulture); }
    }

    internal static string GridHasErrors
    {
        get { return ResourceManager.GetString("GridHasErrors", resourceCulture); }
    }

    internal static string Info_TK1TS959
    {
        get { return ResourceManager.GetString("Info_TK1TS959", resourceCulture); }
    }

    internal static string Info_d01bts2
    {
        get { return ResourceManager.GetString("Info_d01bts2", resourceCulture); }
    }

    internal static string Info_d05ts959
    {
        get { return ResourceManager.GetString("Info_d05ts959", resourceCulture); }
    }

    internal static string Info_dinhkem
    {
        get { return ResourceManager.GetString("Info_dinhkem", resourceCulture); }
    }

    internal static string Infomation_DataLoading
    {
        get { return ResourceManager.GetString("Infomation_DataLoading", resourceCulture); }
    }

    internal static string Infomation_DataSaving
    {
        get { return ResourceManager.GetString("Infomation_DataSaving", resourceCulture); }
    }

    internal static string Label_Benhk70
    {
        get { return ResourceManager.GetString("Label_Benhk70", resourceCulture); }
    }

    internal static string Label_BoHoSo
    {
        get { return ResourceManager.GetString("Label_BoHoSo", resourceCulture); }
    }

    internal static string Label_DangHuongCheDo
    {
        get { return ResourceManager.GetString("Label_DangHuongCheDo", resourceCulture); }
    }

    internal static string Label_DiaChi
    {
        get { return ResourceManager.GetString("Label_DiaChi", resourceCulture); }
    }

    internal static string Label_GhiChu
    {
        get { return ResourceManager.GetString("Label_GhiChu", resourceCulture); }
    }

    internal static string Label_HinhThucKhamGiamDinh
    {
        get { return ResourceManager.GetString("Label_HinhThucKhamGiamDinh", resourceCulture); }
    }

    internal static string Label_Hoten
    {
        get { return ResourceManager.GetString("Label_Hoten", resourceCulture); }
    }

    internal static string Label_KetLuanGiamDinh
    {
        get { return ResourceManager.GetString("Label_KetLuanGiamDinh", resourceCulture); }
    }

    internal static string Label_MaSo
    {
        get { return ResourceManager.GetString("Label_MaSo", resourceCulture); }
    }

    internal static string Label_NgayGDYK
    {
        get { return ResourceManager.GetString("Label_NgayGDYK", resourceCulture); }
    }

    internal static string Label_NgayVb
    {
        get { return ResourceManager.GetString("Label_NgayVb", resourceCulture); }
    }

    internal static string Label_Ngaysinh
    {
        get { return ResourceManager.GetString("Label_Ngaysinh", resourceCulture); }
    }

    internal static string Label_NguoiDn
    {
        get { return ResourceManager.GetString("Label_NguoiDn", resourceCulture); }
    }

    internal static string Label_SoBHXH
    {
        get { return ResourceManager.GetString("Label_SoBHXH", resourceCulture); }
    }

    internal static string Label_SoCMND
    {
        get { return ResourceManager.GetString("Label_SoCMND", resourceCulture); }
    }

    internal static string Label_SoGDYK
    {
        get { return ResourceManager.GetString("Label_SoGDYK", resourceCulture); }
    }

    internal static string Label_SoVb
    {
        get { return ResourceManager.GetString("Label_SoVb", resourceCulture); }
    }

    internal static string Label_Stt
    {
        get { return ResourceManager.GetString("Label_Stt", resourceCulture); }
    }

    internal static string Label_TyleSuygiamkt
    {
        get { return ResourceManager.GetString("Label_TyleSuygiamkt", resourceCulture); }
    }

    internal static string Label_WhithoutContent
    {
        get { return ResourceManager.GetString("Label_WhithoutContent", resourceCulture); }
    }

    internal static string MSG_Dialog_CanhBao_071
    {
        get { return ResourceManager.GetString("MSG_Dialog_CanhBao_071", resourceCulture); }
    }

    internal static string MessageBox_Heading_Warning
    {
        get { return ResourceManager.GetString("MessageBox_Heading_Warning", resourceCulture); }
    }

    internal static string MinistryProject
    {
        get { return ResourceManager.GetString("MinistryProject", resourceCulture); }
    }

    internal static string NgayHetHanKhongBeHoacBangNgayCapSo
    {
        get { return ResourceManager.GetString("NgayHetHanKhongBeHoacBangNgayCapSo", resourceCulture); }
    }

    internal static string NoExpiredCert
    {
        get { return ResourceManager.GetString("NoExpiredCert", resourceCulture); }
    }

    internal static string Notice
    {
        get { return ResourceManager.GetString("Notice", resourceCulture); }
    }

    internal static string Notice_FileDKIVAN_NotContent
    {
        get { return ResourceManager.GetString("Notice_FileDKIVAN_NotContent", resourceCulture); }
    }

    internal static string Notice_FileDKIVAN_NotExist
    {
        get { return ResourceManager.GetString("Notice_FileDKIVAN_NotExist", resourceCulture); }
    }

    internal static string Notice_MST
    {
        get { return ResourceManager.GetString("Notice_MST", resourceCulture); }
    }

    internal static string Notice_NotFindCert
    {
        get { return ResourceManager.GetString("Notice_NotFindCert", resourceCulture); }
    }

    internal static string Notice_Update_Information
    {
        get { return ResourceManager.GetString("Notice_Update_Information", resourceCulture); }
    }

    internal static string Notify_NoHS
    {
        get { return ResourceManager.GetString("Notify_NoHS", resourceCulture); }
    }

    internal static string ProDeclare
    {
        get { return ResourceManager.GetString("ProDeclare", resourceCulture); }
    }

    internal static string QT02_TK
    {
        get { return ResourceManager.GetString("QT02_TK", resourceCulture); }
    }

    internal static string RegexCheckEmail
    {
        get { return ResourceManager.GetString("RegexCheckEmail", resourceCulture); }
    }

    internal static string Report_DVQL
    {
        get { return ResourceManager.GetString("Report_DVQL", resourceCulture); }
    }

    internal static string Report_Date_1
    {
        get { return ResourceManager.GetString("Report_Date_1", resourceCulture); }
    }

    internal static string Report_DiaChi
    {
        get { return ResourceManager.GetString("Report_DiaChi", resourceCulture); }
    }

    internal static string Report_DienThoai
    {
        get { return ResourceManager.GetString("Report_DienThoai", resourceCulture); }
    }

    internal static string Report_Email
    {
        get { return ResourceManager.GetString("Report_Email", resourceCulture); }
    }

    internal static string Report_MaTinh
    {
        get { return ResourceManager.GetString("Report_MaTinh", resourceCulture); }
    }

    internal static string Report_NhaCC
    {
        get { return ResourceManager.GetString("Report_NhaCC", resourceCulture); }
    }

    internal static string Report_SoCTS
    {
        get { return ResourceManager.GetString("Report_SoCTS", resourceCulture); }
    }

    internal static string Report_TenCongTy
    {
        get { return ResourceManager.GetString("Report_TenCongTy", resourceCulture); }
    }

    internal static string Report_Toi
    {
        get { return ResourceManager.GetString("Report_Toi", resourceCulture); }
    }

    internal static string Report_Tu_Ngay
    {
        get { return ResourceManager.GetString("Report_Tu_Ngay", resourceCulture); }
    }

    internal static string RevokedCA
    {
        get { return ResourceManager.GetString("RevokedCA", resourceCulture); }
    }

    internal static string RevokedCert
    {
        get { return ResourceManager.GetString("RevokedCert", resourceCulture); }
    }

    internal static string Send_Fail_Attachement_Error
    {
        get { return ResourceManager.GetString("Send_Fail_Attachement_Error", resourceCulture); }
    }

    internal static string Send_Success
    {
        get { return ResourceManager.GetString("Send_Success", resourceCulture); }
    }

    internal static string Serial_Of
    {
        get { return ResourceManager.GetString("Serial_Of", resourceCulture); }
    }

    internal static string ShowInfoKhaiFind
    {
        get { return ResourceManager.GetString("ShowInfoKhaiFind", resourceCulture); }
    }

    internal static string Sign_Error
    {
        get { return ResourceManager.GetString("Sign_Error", resourceCulture); }
    }

    internal static string Sign_FailToKhai_NotTitle
    {
        get { return ResourceManager.GetString("Sign_FailToKhai_NotTitle", resourceCulture); }
    }

    internal static string Sign_Fail_Content
    {
        get { return ResourceManager.GetString("Sign_Fail_Content", resourceCulture); }
    }

    internal static string Sign_NotExistID_Account
    {
        get { return ResourceManager.GetString("Sign_NotExistID_Account", resourceCulture); }
    }

    internal static string Sign_Success
    {
        get { return ResourceManager.GetString("Sign_Success", resourceCulture); }
    }

    internal static string Sign_service_006
    {
        get { return ResourceManager.GetString("Sign_service_006", resourceCulture); }
    }

    internal static string String_stt
    {
        get { return ResourceManager.GetString("String_stt", resourceCulture); }
    }

    internal static string Tag_Colunm
    {
        get { return ResourceManager.GetString("Tag_Colunm", resourceCulture); }
    }

    internal static string ThoatChuongTrinh
    {
        get { return ResourceManager.GetString("ThoatChuongTrinh", resourceCulture); }
    }

    internal static string Title_Error
    {
        get { return ResourceManager.GetString("Title_Error", resourceCulture); }
    }

    internal static string Title_Information
    {
        get { return ResourceManager.GetString("Title_Information", resourceCulture); }
    }

    internal static string Title_Question
    {
        get { return ResourceManager.GetString("Title_Question", resourceCulture); }
    }

    internal static string Title_Successful
    {
        get { return ResourceManager.GetString("Title_Successful", resourceCulture); }
    }

    internal static string Title_Warning
    {
        get { return ResourceManager.GetString("Title_Warning", resourceCulture); }
    }

    internal static string Validation_LevelColumnNotEmpty
    {
        get { return ResourceManager.GetString("Validation_LevelColumnNotEmpty", resourceCulture); }
    }

    internal static string ValueMaxLength500
    {
        get { return ResourceManager.GetString("ValueMaxLength500", resourceCulture); }
    }

    internal static string Waring_CbbItemDoNotExist
    {
        get { return ResourceManager.GetString("Waring_CbbItemDoNotExist", resourceCulture); }
    }

    internal static string Waring_InfoChuHo_InfoPhuLuc
    {
        get { return ResourceManager.GetString("Waring_InfoChuHo_InfoPhuLuc", resourceCulture); }
    }

    internal static string Waring_InfoChuHo_LackThanhVienCha
    {
        get { return ResourceManager.GetString("Waring_InfoChuHo_LackThanhVienCha", resourceCulture); }
    }

    internal static string Waring_InfoChuHo_NotEnough
    {
        get { return ResourceManager.GetString("Waring_InfoChuHo_NotEnough", resourceCulture); }
    }

    internal static string Waring_MaSoBHXHBatBuoc
    {
        get { return ResourceManager.GetString("Waring_MaSoBHXHBatBuoc", resourceCulture); }
    }

    internal static string Warning
    {
        get { return ResourceManager.GetString("Warning", resourceCulture); }
    }

    internal static string Warning_Cancel
    {
        get { return ResourceManager.GetString("Warning_Cancel", resourceCulture); }
    }

    internal static string Warning_CheckImportFile
    {
        get { return ResourceManager.GetString("Warning_CheckImportFile", resourceCulture); }
    }

    internal static string Warning_ChooseFileExampleForm
    {
        get { return ResourceManager.GetString("Warning_ChooseFileExampleForm", resourceCulture); }
    }

    internal static string Warning_DaCoPhuLuc
    {
        get { return ResourceManager.GetString("Warning_DaCoPhuLuc", resourceCulture); }
    }

    internal static string Warning_DaCoPhuLuc_NeedInfoMember
    {
        get { return ResourceManager.GetString("Warning_DaCoPhuLuc_NeedInfoMember", resourceCulture); }
    }

    internal static string Warning_DiffCCCD
    {
        get { return ResourceManager.GetString("Warning_DiffCCCD", resourceCulture); }
    }

    internal static string Warning_EmailFormat
    {
        get { return ResourceManager.GetString("Warning_EmailFormat", resourceCulture); }
    }

    internal static string Warning_EmailInCorrectFormat
    {
        get { return ResourceManager.GetString("Warning_EmailInCorrectFormat", resourceCulture); }
    }

    internal static string Warning_EmptyData
    {
        get { return ResourceManager.GetString("Warning_EmptyData", resourceCulture); }
    }

    internal static string Warning_HoTenChuHo
    {
        get { return ResourceManager.GetString("Warning_HoTenChuHo", resourceCulture); }
    }

    internal static string Warning_IdBHXH
    {
        get { return ResourceManager.GetString("Warning_IdBHXH", resourceCulture); }
    }

    internal static string Warning_MaHuyen
    {
        get { return ResourceManager.GetString("Warning_MaHuyen", resourceCulture); }
    }

    internal static string Warning_MaNganHang6
    {
        get { return ResourceManager.GetString("Warning_MaNganHang6", resourceCulture); }
    }

    internal static string Warning_Missdata
    {
        get { return ResourceManager.GetString("Warning_MissData", resourceCulture); }
    }

    internal static string Warning_NhapTk01_NgaySinh
    {
        get { return ResourceManager.GetString("Warning_NhapTk01_NgaySinh", resourceCulture); }
    }

    internal static string Warning_NoProfileExists
    {
        get { return ResourceManager.GetString("Warning_NoProfileExists", resourceCulture); }
    }

    internal static string Warning_NotNull
    {
        get { return ResourceManager.GetString("Warning_NotNull", resourceCulture); }
    }

    internal static string Warning_NotValueField
    {
        get { return ResourceManager.GetString("Warning_NotValueField", resourceCulture); }
    }

    internal static string Warning_PhieuK2_CapThe
    {
        get { return ResourceManager.GetString("Warning_PhieuK2_CapThe", resourceCulture); }
    }

    internal static string Warning_RequieredField
    {
        get { return ResourceManager.GetString("Warning_RequieredField", resourceCulture); }
    }

    internal static string Warning_RequireNumber1Month
    {
        get { return ResourceManager.GetString("Warning_RequireNumber1Month", resourceCulture); }
    }

    internal static string Warning_RequiredField_MaSoBHXH
    {
        get { return ResourceManager.GetString("Warning_RequiredField_MaSoBHXH", resourceCulture); }
    }

    internal static string Warning_Tile
    {
        get { return ResourceManager.GetString("Warning_Tile", resourceCulture); }
    }

    internal static string Warning_Title
    {
        get { return ResourceManager.GetString("Warning_Title", resourceCulture); }
    }

    internal static string Window_Information
    {
        get { return ResourceManager.GetString("Window_Information", resourceCulture); }
    }

    internal static string dangkydichvu_nocontent
    {
        get { return ResourceManager.GetString("dangkydichvu_nocontent", resourceCulture); }
    }

    internal static string dangkydichvu_nocontent_notitle
    {
        get { return ResourceManager.GetString("dangkydichvu_nocontent_notitle", resourceCulture); }
    }

    internal static string filter_error
    {
        get { return ResourceManager.GetString("filter_error", resourceCulture); }
    }

    internal static string line_invoice
    {
        get { return ResourceManager.GetString("line_invoice", resourceCulture); }
    }

    internal static string table_ID
    {
        get { return ResourceManager.GetString("table_ID", resourceCulture); }
    }

    internal static string table_STT
    {
        get { return ResourceManager.GetString("table_STT", resourceCulture); }
    }

    internal static string table_TenThuTuc
    {
        get { return ResourceManager.GetString("table_TenThuTuc", resourceCulture); }
    }

    internal static string table_ThuTuc
    {
        get { return ResourceManager.GetString("table_ThuTuc", resourceCulture); }
    }

    internal static string tokhai_nocert_content
    {
        get { return ResourceManager.GetString("tokhai_nocert_content", resourceCulture); }
    }

    internal static string tokhai_nocert_notitle
    {
        get { return ResourceManager.GetString("tokhai_nocert_notitle", resourceCulture); }
    }

    internal static string tokhai_trangthai_notdate
    {
        get { return ResourceManager.GetString("tokhai_trangthai_notdate", resourceCulture); }
    }

    internal static string tokhai_trangthaidakyduyet
    {
        get { return ResourceManager.GetString("tokhai_trangthaidakyduyet", resourceCulture); }
    }

    internal static string tokhai_trangthaikhongphatsinh
    {
        get { return ResourceManager.GetString("tokhai_trangthaikhongphatsinh", resourceCulture); }
    }

    internal static string velraRia_57
    {
        get { return ResourceManager.GetString("velraRia_57", resourceCulture); }
    }

    internal static string velraRia_65
    {
        get { return ResourceManager.GetString("velraRia_65", resourceCulture); }
    }

    internal static string velraRia_66
    {
        get { return ResourceManager.GetString("velraRia_66", resourceCulture); }
    }

}
}
