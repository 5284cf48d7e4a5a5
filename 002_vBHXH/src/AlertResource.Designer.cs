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
    }
}
