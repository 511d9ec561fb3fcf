using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal class CODisturbersList : List<ManagedInterfaces.ICODisturberManaged>
{
}

internal unsafe partial class Module1
{
	internal static bool mInstanceFlag;

	internal static bool mInstanceFlagInitialized;

	[SecuritySafeCritical]
	internal static object DisturberListRootDeref(DisturberListRoot* root)
	{
		return ((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[SecuritySafeCritical]
	internal static TormeraComponents.MainWindowAsyncHelper GetMainWindowAsyncHelper(MainWindowAsyncHelperRoot* root)
	{
		return (TormeraComponents.MainWindowAsyncHelper)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[SecuritySafeCritical]
	internal static TormeraComponents.CloseApplicationHelper GetCloseApplicationHelper(CloseApplicationHelperRoot* root)
	{
		return (TormeraComponents.CloseApplicationHelper)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAnotherInstanceRunning()
	{
		bool createdNew;
		Mutex instanceMutex = new Mutex(false, "Tormera", out createdNew);
		// The mutex stays open while this process lives, so that an instance started later finds it.
		GCHandle.Alloc(instanceMutex);
		return !createdNew;
	}
}
