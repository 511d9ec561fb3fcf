// Stand-in for the Windows headers: the Win32 API functions and structs the native code calls.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct HWND__
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _RTL_CRITICAL_SECTION
{
}

internal unsafe partial class Module1
{
	[DllImport("kernel32.dll")]
	internal static extern uint GetLastError();

	[DllImport("kernel32.dll")]
	internal static extern void Sleep(uint dwMilliseconds);

	[DllImport("kernel32.dll")]
	internal static extern int DeleteFileW(char* lpFileName);

	[DllImport("kernel32.dll")]
	internal static extern int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar);

	[DllImport("user32.dll")]
	internal static extern int PostMessageW(int hWnd, uint Msg, uint wParam, int lParam);

	[DllImport("kernel32.dll")]
	internal static extern int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount);

	[DllImport("kernel32.dll")]
	internal static extern void* GetCurrentProcess();

	[DllImport("kernel32.dll")]
	internal static extern int TerminateProcess(void* hProcess, uint uExitCode);

	[DllImport("oleaut32.dll")]
	internal static extern char* SysAllocString(char* psz);

	[DllImport("oleaut32.dll")]
	internal static extern void SysFreeString(int bstrString);
}
