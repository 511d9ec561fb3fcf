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
	internal static bool adf;

	internal static bool adg;

	[SecuritySafeCritical]
	internal static object DisturberListRootDeref(hq* root)
	{
		return ((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[SecuritySafeCritical]
	internal static TormeraComponents.MainWindowAsyncHelper bym(iz* root)
	{
		return (TormeraComponents.MainWindowAsyncHelper)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[SecuritySafeCritical]
	internal static TormeraComponents.CloseApplicationHelper byq(jh* root)
	{
		return (TormeraComponents.CloseApplicationHelper)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool csm()
	{
		bool createdNew;
		Mutex instanceMutex = new Mutex(false, "Tormera", out createdNew);
		// The mutex stays open while this process lives, so that an instance started later finds it.
		GCHandle.Alloc(instanceMutex);
		return !createdNew;
	}
}
