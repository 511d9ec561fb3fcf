// Stand-in for the Windows API: the WM_COPYDATA message and its data block.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct tagCOPYDATASTRUCT
{
}

internal unsafe partial class Module1
{
	[DllImport("user32.dll")]
	internal static extern int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam);
}
