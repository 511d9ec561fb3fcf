using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct CCDWizardFeature
{
    internal CTThreadObject* m_pCDWizardThread;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CODisturberRoot
{
    internal IntPtr _handle;
}

[StructLayout(LayoutKind.Sequential)]
internal struct COInitiatorRoot
{
    internal IntPtr _handle;
}

[StructLayout(LayoutKind.Sequential)]
internal struct DateTimeRoot
{
    internal IntPtr _handle;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CCODisturberWraper
{
    internal CODisturberRoot mp_CO_Disturber;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CCOInitiatorWraper
{
    internal COInitiatorRoot mp_CO_Initiator;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct DisturberListRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct DispatcherRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BussinessLogicRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MainWindowAsyncHelperRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CloseApplicationHelperRoot
{
}

[StructLayout(LayoutKind.Explicit)]
internal struct CCOMediator
{
    [FieldOffset(8)]
    internal DisturberListRoot mp_disturberList;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct JobSectionListenerList
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CNode
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CJobSectionManager
{
}

internal enum eJobListenerNotification
{
    JobRunning,
    JobFinished
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CLanguageSupport
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ModuleLangInfo
    {
    }
}

[StructLayout(LayoutKind.Sequential)]
internal struct CThStartCDWizard
{
    internal CTThreadObject baseClass;
    internal ATL.CString m_strCDWizardIniPath;
    internal ATL.CString m_strCDWizardPath;
    internal ATL.CString m_strDirList;
    internal CMediaFileInfoArray m_arMediaFileInfo;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CThCopyToItunes
{
}

[StructLayout(LayoutKind.Sequential, Size = 208)]
public struct TormeraManagerImpl
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CSkinParsersManager
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CDriverOnDemandManager
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CFormatString
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CKernelConfigListener
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CRingtoneCreator
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CSystemWideFlag
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CTormeraCmdLineParser
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CTormeraHelp
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CTormeraWpfWrapper
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUDESignalSender
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct IJobSectionListener
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct ICODisturber
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct ICOInitiator
{
}

[StructLayout(LayoutKind.Sequential)]
public struct ICOMediator
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct IConverterOptionsHelper
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct IDVDRecorder
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct IEncoderFactory
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct IEncodingProfiles
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct IHookingVideoRecorder
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct INegativeFilter
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct IPodcast
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct IPostProcessingQueue
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct IScreenCapture
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct ITormeraAutotagger
{
}

namespace Fingerprint
{
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct FingerprintCutInformation
    {
    }
}

namespace CriticalOperations
{
    internal enum EType
    {
    }
}
