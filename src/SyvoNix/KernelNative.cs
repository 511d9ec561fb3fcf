using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using ManagedInterfaces;

internal struct CTormeraDiskSpaceChecker
{
}

internal struct CFingerprintManager
{
}

internal unsafe partial class Module1
{
	internal const long MinimumFreeDiskSpace = 100L * 1024 * 1024;

	[SecuritySafeCritical]
	internal static CTormeraDiskSpaceChecker* InitDiskSpaceChecker(CTormeraDiskSpaceChecker* self, OnDiskSpaceNotificationDelegate notification)
	{
		*(int*)self = ((IntPtr)GCHandle.Alloc(notification)).ToInt32();
		return self;
	}

	[SecurityCritical]
	internal static void FreeDiskSpaceChecker(CTormeraDiskSpaceChecker* self)
	{
		((GCHandle)new IntPtr(*(int*)self)).Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal static TormeraManagerImpl* InitTormeraManager(TormeraManagerImpl* self)
	{
		*self = default(TormeraManagerImpl);
		*(int*)((byte*)self + 196) = ((IntPtr)GCHandle.Alloc(new TormeraComponents.CloseApplicationHelper())).ToInt32();
		*(int*)((byte*)self + 200) = ((IntPtr)GCHandle.Alloc(new TormeraComponents.MainWindowAsyncHelper())).ToInt32();
		return self;
	}

	[SecurityCritical]
	internal static void FreeTormeraManager(TormeraManagerImpl* self)
	{
		((GCHandle)new IntPtr(*(int*)((byte*)self + 196))).Free();
		((GCHandle)new IntPtr(*(int*)((byte*)self + 200))).Free();
	}

	internal static void CheckDiskSpace(CTormeraDiskSpaceChecker* self)
	{
		OnDiskSpaceNotificationDelegate notification = (OnDiskSpaceNotificationDelegate)((GCHandle)new IntPtr(*(int*)self)).Target;
		string folder = RSConfigWrapper.Instance.getCommonConfig().getTempFolder();
		if (!Directory.Exists(folder))
		{
			notification("The temp folder does not exist: " + folder);
			return;
		}
		string path = Path.GetFullPath(folder);
		DriveInfo drive = null;
		foreach (DriveInfo candidate in DriveInfo.GetDrives())
		{
			string root = candidate.RootDirectory.FullName;
			if (path.StartsWith(root, StringComparison.OrdinalIgnoreCase) && (drive == null || root.Length > drive.RootDirectory.FullName.Length))
				drive = candidate;
		}
		if (drive != null && drive.AvailableFreeSpace < MinimumFreeDiskSpace)
			notification("The temp folder is low on disk space: " + folder);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool UseWinXpStyleScaling()
	{
		OperatingSystem os = Environment.OSVersion;
		return os.Platform == PlatformID.Win32NT && os.Version.Major < 6;
	}

	internal static void SetLanguageInDll(TormeraManagerImpl* manager, int moduleId)
	{
		*(int*)((byte*)manager + 8) = moduleId;
	}

	internal static void OnPingWarning()
	{
		Dialog_API.DialogAPI.Instance.showServerPingWarning();
	}

	internal static void OnPingError()
	{
		Dialog_API.DialogAPI.Instance.showServerPingError();
	}
}
