using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	internal static uint afj;

	internal static void bul(CJobSectionManager* self, eJobListenerNotification ntCode, uint param)
	{
		it* listeners = (it*)((byte*)self + 8);
		it.CNode* node = (it.CNode*)(*(int*)((byte*)listeners + 4));
		while (node != null)
		{
			IJobSectionListener* listener = (IJobSectionListener*)(*(int*)((byte*)node + 8));
			node = (it.CNode*)(*(int*)node);
			var notify = (delegate* unmanaged[Thiscall]<IJobSectionListener*, eJobListenerNotification, uint, void>)(*(int*)(*(int*)listener));
			notify(listener, ntCode, param);
		}
	}

	internal static void bum(uint timerId)
	{
		KillTimer(null, (UIntPtr)timerId);
	}

	[DllImport("user32.dll")]
	internal static extern int KillTimer(HWND__* hWnd, UIntPtr uIDEvent);
}
