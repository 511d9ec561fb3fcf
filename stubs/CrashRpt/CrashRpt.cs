// Stand-in for the CrashRpt crash reporter and the Win32 exception types it takes: keeps whether it is installed and writes a short crash report.
using System;
using System.IO;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _EXCEPTION_POINTERS
{
}

internal enum _MINIDUMP_TYPE
{
}

internal unsafe partial class Module1
{
	internal static bool crInstalled;

	internal static _MINIDUMP_TYPE crMiniDumpType;

	internal static string crReportPath = Path.Combine(Path.GetTempPath(), "TormeraCrashReport.txt");

	internal static int crInstall(_MINIDUMP_TYPE miniDumpType)
	{
		crMiniDumpType = miniDumpType;
		crInstalled = true;
		return 0;
	}

	internal static int crUninstall()
	{
		crInstalled = false;
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool crHandler_WasInstalled()
	{
		return crInstalled;
	}

	internal static int crExceptionFilter(uint exceptionCode, _EXCEPTION_POINTERS* pep)
	{
		File.WriteAllText(crReportPath, string.Format("Exception code: 0x{0:X8}\nTormera state: {1}\nMinidump type: {2}\n", exceptionCode, mTormeraStateForCrashHandler, (int)crMiniDumpType));
		return 1;
	}
}
