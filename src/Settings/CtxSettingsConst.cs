/*
 * Holds the shared constants for the settings layer: registry key paths and value names, native
 * library file names with their module paths, a set of strings that repeat their own field names,
 * and the enums whose numbers travel as uint or int codes. None of it runs on its own. Other code
 * reads these fields, so changing a value changes every caller that uses it.
 */
using System;

namespace Settings {
  public class CtxSettingsConst {

    public const string SETTINGS_FEATURE_FLAGS_PATH = "GlobalAppConfig";
    public const string SETTINGS_FEATURE_FLAG_NAME = "multiStorageConfigurationEnabled";

    public const string CNFGMGR_FEATURE_FLAG_NAME = "configManagerEnabled";
    public const string CONFIG_MANAGER_FEARURE_FLAG_IN_LAUNCH_DARKLY = "rfwin21475cwaconfigmanagerenable";
    public const string CONFIG_MANAGER_ADS_FEARURE_FLAG_IN_LAUNCH_DARKLY = "rfwin21665configmanageradsenabled";

    /// <summary>
    /// The x64 key puts the same ICA Client path under Wow6432Node, the registry view that 32-bit
    /// programs see on 64-bit Windows. X64BitRegistryLocation and X86BitRegistryLocation hold just
    /// those two prefixes.
    /// </summary>
    public const string CWARegistryLocationX64 = "Software\\Wow6432Node\\Obrotro\\Install\\ICA Client";
    public const string CWARegistryLocationX86 = "Software\\Obrotro\\Install\\ICA Client";
    public const string X64BitRegistryLocation = "Software\\Wow6432Node\\";
    public const string X86BitRegistryLocation = "Software\\";
    /// <summary>
    /// Unlike the keys above, these paths have no Software prefix, so each one is relative to a
    /// parent key.
    /// </summary>
    public const string CWADazzleRegistryLocation = @"Obrotro\Dazzle";
    public const string CWAPolicyComplaince = @"Policies\Obrotro\ICA Client\Compliance\Disable3rdPartyData";
    public const string CEIPPolicyRegistry = @"Policies\Obrotro\ICA Client\CEIP";
    public const string CEIPRegistryLocation = @"Obrotro\ICA Client\CEIP";
    /// <summary>
    /// These are registry value names, not key paths.
    /// </summary>
    public const string EnableCEIP = "Enable_CEIP";
    public const string DisableSend = "DisableSend";
    public const string DisableCrashReporting = "DisableCrashReporting";
    public const string CWALaunchLocation = "InstallFolder";

    /// <summary>
    /// These are bare file names. The next two groups give each DLL again, once as a full path
    /// under Software\Obrotro\Receiver\Modules and once as a path that starts with Receiver.
    /// </summary>
    public const string SettingsLibName = "SettingsInterface.dll";
    public const string UtilityCppName = "UtilityCpp.dll";
    public const string SslSdkLibName = "sslsdk_b.dll";

    public const string CtxSettingsInterfacePath = @"Software\Obrotro\Receiver\Modules\SettingsInterface.dll";
    public const string CtxUtilityCppPath = @"Software\Obrotro\Receiver\Modules\UtilityCpp.dll";
    public const string CtxSslSdkPath = @"Software\Obrotro\Receiver\Modules\sslsdk_b.dll";

    public const string SettingsLibNameInReceiver = @"Receiver\SettingsInterface.dll";
    public const string SslSdkLibNameInReceiver = @"Receiver\sslsdk_b.dll";
    public const string CppUtility = @"Receiver\UtilityCpp.dll";

    public static int MAX_LENGTH = 10924;

    /// <summary>
    /// Each string here equals its own field name. These are static fields, not const like the
    /// strings above.
    /// </summary>
    public static string CtxGetPermission = "CtxGetPermission";
    public static string CtxGetBoolean = "CtxGetBoolean";
    public static string CtxGetNumeric = "CtxGetNumeric";
    public static string CtxGetString = "CtxGetString";
    public static string CtxGetBlock = "CtxGetBlock";

    public static string CtxSetBoolean = "CtxSetBoolean";
    public static string CtxSetNumeric = "CtxSetNumeric";
    public static string CtxSetString = "CtxSetString";
    public static string CtxSetBlock = "CtxSetBlock";
    public static string CtxSetFeatureFlag = "CtxSetFeatureFlag";
    public static string CtxGetFeatureFlag = "CtxGetFeatureFlag";

    public static string CtxAddBlockToList = "CtxAddBlockToList";
    public static string CtxGetBlockFromList = "CtxGetBlockFromList";
    public static string CtxRemoveBlockFromList = "CtxRemoveBlockFromList";
    public static string CtxValidateBlockInList = "CtxValidateBlockInList";

    public static string CtxSetPathMapping = "CtxSetPathMapping";
    public static string CtxGetPathMapping = "CtxGetPathMapping";
    public static string CtxResetPathMapping = "CtxResetPathMapping";

    public static string CtxRemoveBoolean = "CtxRemoveBoolean";
    public static string CtxRemoveNumeric = "CtxRemoveNumeric";
    public static string CtxRemoveString = "CtxRemoveString";

    public static string CtxSetStoragePath = "CtxSetStoragePath";
    public static string CtxGetStoragePath = "CtxGetStoragePath";

    public static string CtxGetSubPathCount = "CtxGetSubPathCount";
    public static string CtxGetSubPath = "CtxGetSubPath";

    public static string CtxGetValueCount = "CtxGetValueCount";
    public static string CtxGetValue = "CtxGetValue";

    public static string CtxSetSignature = "CtxSetSignature";
    public static string CtxGetSignature = "CtxGetSignature";
    public static string CtxResetSignature = "CtxResetSignature";

    public static string CtxSetPublicKey = "CtxSetPublicKey";
    public static string CtxGetPublicKey = "CtxGetPublicKey";
    public static string CtxResetPublicKey = "CtxResetPublicKey";
    public static string CtxResetStorage = "CtxResetStorage";
    public static string CtxRemoveBlocks = "CtxRemoveBlocks";

    public static string CtxVerifyCertChain = "CtxVerifyCertChain";
    public static string CtxVerifyCertChainV2 = "CtxVerifyCertChainV2";

    public static string CtxInitSettingsOrder = "CtxInitSettingsOrder";

    public static string CtxGetFeatureFlagWithoutLD = "CtxGetFeatureFlagWithoutLD";
    public static string IsCEIPLogCollectionAllowed = "IsCEIPLogCollectionAllowed";

    /// <summary>
    /// JSON is the only named format and its value is 1, so 0 is not a named format.
    /// </summary>
    public enum BlockFormatType : UInt32 {
      SETTINGSBLOCKFORMATJSON = 01,
    };

    /// <summary>
    /// Values count up from None = 0 to PolicyRoot = 8. The UInt32 base lets a cast value be passed
    /// as a uint category argument, for example (uint)Category.Workspace, which is 7.
    /// </summary>
    public enum Category : UInt32 {
      None, Policy, Company, Automation, CompanyRoot, CompanyReceiver, StoreUrl, Workspace,
      PolicyRoot,
    };

    /// <summary>
    /// The values are None = 0, All = 1 and OnlyCloud = 2.
    /// </summary>
    public enum SettingsOrder: UInt32 {
      None,
      All,
      OnlyCloud
    };
    /// <summary>
    /// This enum starts at 1, so SETTINGS_FROM_ALL and SETTINGS_FROM_CLOUD_ONLY have the same
    /// numbers, 1 and 2, as SettingsOrder.All and SettingsOrder.OnlyCloud.
    /// </summary>
    public enum SettingsFromStorage : UInt32 {
      SETTINGS_FROM_ALL = 1,
      SETTINGS_FROM_CLOUD_ONLY
    };

    /// <summary>
    /// The values run from None = 0 to Internal = 5. For example, (uint)StorageType.User is 4.
    /// </summary>
    public enum StorageType: UInt32 {
      None, Application, GPO, Cloud, User, Internal,
    };

    /// <summary>
    /// This is a plain int enum: SUCCESS is 0, FAILURE is 1, and the list ends at
    /// DATA_INTEGRITY_VIOLATED = 10. A member added anywhere but at the end renumbers every member
    /// after it.
    /// </summary>
    public enum StatusTypes {
      SETTINGS_STATUS_SUCCESS,
      SETTINGS_STATUS_FAILURE,
      SETTINGS_STATUS_NOT_SUPPORTED,
      SETTINGS_STATUS_UNSUPPORTED_BLOCK_FORMAT,
      SETTINGS_STATUS_INVALID_BLOCK_FORMAT,
      SETTINGS_STATUS_INVALID_ARGUMENT,
      SETTINGS_STATUS_READONLY,
      SETTINGS_STATUS_NOT_FOUND,
      SETTINGS_STATUS_NOT_A_LIST,
      SETTINGS_STATUS_FEATURE_DISABLED,
      SETTINGS_STATUS_DATA_INTEGRITY_VIOLATED,
    };

    /// <summary>
    /// The values are CEIP = 0, GoogleAnalytics = 1, Sentry = 2 and ThirdPartyData = 3.
    /// </summary>
    public enum Analytics {
      CEIP,
      GoogleAnalytics,
      Sentry,
      ThirdPartyData
    }


  }
}
