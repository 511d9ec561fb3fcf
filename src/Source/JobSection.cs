using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	internal static uint mRemoveJobTimerId;

	internal static void NotifyJobListeners(CJobSectionManager* self, eJobListenerNotification ntCode, uint param)
	{
		JobSectionListenerList* listeners = (JobSectionListenerList*)((byte*)self + 8);
		JobSectionListenerList.CNode* node = (JobSectionListenerList.CNode*)(*(int*)((byte*)listeners + 4));
		while (node != null)
		{
			IJobSectionListener* listener = (IJobSectionListener*)(*(int*)((byte*)node + 8));
			node = (JobSectionListenerList.CNode*)(*(int*)node);
			var notify = (delegate* unmanaged[Thiscall]<IJobSectionListener*, eJobListenerNotification, uint, void>)(*(int*)(*(int*)listener));
			notify(listener, ntCode, param);
		}
	}

	internal static void KillJobTimer(uint timerId)
	{
		KillTimer(null, (UIntPtr)timerId);
	}

	[DllImport("user32.dll")]
	internal static extern int KillTimer(HWND__* hWnd, UIntPtr uIDEvent);
}
