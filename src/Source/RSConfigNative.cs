using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct RSConfig
{
	private static readonly List<IntPtr> listeners = new List<IntPtr>();

	internal static unsafe void registerListenerP(CDummyRSConfigListener* listener)
	{
		listeners.Add((IntPtr)listener);
	}

	internal static unsafe void unregisterListenerP(CDummyRSConfigListener* listener)
	{
		listeners.Remove((IntPtr)listener);
	}

	internal static unsafe void notifyListeners(string changedKey)
	{
		std.ip changedKeys;
		*(int*)&changedKeys = ((IntPtr)GCHandle.Alloc(new List<string> { changedKey })).ToInt32();
		foreach (IntPtr listener in listeners.ToArray())
			Module1.OnDummyConfigChanged((CDummyRSConfigListener*)listener, &changedKeys);
		((GCHandle)new IntPtr(*(int*)&changedKeys)).Free();
	}
}

[StructLayout(LayoutKind.Sequential)]
internal struct CDummyRSConfigListener
{
}

internal unsafe partial class Module1
{
	private static RSConfig* theRSConfig;

	[SecuritySafeCritical]
	internal static RSConfig* GetRSConfig()
	{
		if (theRSConfig == null)
		{
			theRSConfig = (RSConfig*)@new((uint)sizeof(RSConfig));
			*(int*)theRSConfig = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		}
		GCHandle handle = (GCHandle)new IntPtr(*(int*)theRSConfig);
		handle.Target = _RSConfigC.RSConfig.getRSConfig();
		return theRSConfig;
	}

	[SecuritySafeCritical]
	internal static _RSConfigC.RSConfig GetRSConfigStore(RSConfig* self)
	{
		return (_RSConfigC.RSConfig)((GCHandle)new IntPtr(*(int*)self)).Target;
	}

	internal static int GetConfigInt(string section, string key, int defaultValue)
	{
		return _RSConfigC.RSConfig.getRSConfig().GetInt(section, key, defaultValue);
	}

	internal static int GetSoftStopTimeOut(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "SoftStopTimeOut", 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetDontBotherQualityWarning(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "DontBotherQualityWarning", false);
	}

	internal static int GetMaxNrOfServers(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "MaxNrOfServers", 0);
	}

	internal static void SetMaxNrOfServers(RSConfig* self, int n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "MaxNrOfServers", n);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetLimitServers(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "LimitServers", false);
	}

	internal static void SetLimitServers(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "LimitServers", b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetNoLimitAutoRipRipping(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "NoLimitAutoRipRipping", false);
	}

	internal static void SetNoLimitAutoRipRipping(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "NoLimitAutoRipRipping", b);
	}

	internal static int GetUserBandwidth(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "UserBandwidth", 0);
	}

	internal static void SetUserBandwidth(RSConfig* self, int n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "UserBandwidth", n);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetLimitBandwidth(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "LimitBandwidth", false);
	}

	internal static void SetLimitBandwidth(RSConfig* self, int v)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "LimitBandwidth", v);
	}

	internal static int GetDebugShowRipCutSDK(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "DebugShowRipCutSDK", 0);
	}

	internal static int GetDebugDoNotStartPlayStationOnForwardBtn(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "DebugDoNotStartPlayStationOnForwardBtn", 0);
	}

	internal static int GetSortType(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "SortType", 0);
	}

	internal static void SetSortType(RSConfig* self, int n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "SortType", n);
	}

	internal static int GetCurrentSingleStationTab(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "CurrentSingleStationTab", 0);
	}

	internal static void SetCurrentSingleStationTab(RSConfig* self, int n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "CurrentSingleStationTab", n);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetNoLimitJob(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "NoLimitJob", false);
	}

	internal static void SetNoLimitJob(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "NoLimitJob", b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetShowOnlyLocalHistoryTracks(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "ShowOnlyLocalHistoryTracks", false);
	}

	internal static void SetShowOnlyLocalHistoryTracks(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "ShowOnlyLocalHistoryTracks", b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetStopStationIfLongSong(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "StopStationIfLongSong", false);
	}

	internal static void SetStopStationIfLongSong(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "StopStationIfLongSong", b);
	}

	internal static uint GetMaxSongLengthMinutes(RSConfig* self)
	{
		return (uint)GetRSConfigStore(self).GetInt("AutoRipConfig", "MaxSongLengthMinutes", 0);
	}

	internal static void SetMaxSongLengthMinutes(RSConfig* self, uint n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "MaxSongLengthMinutes", (int)n);
	}

	internal static int GetUnitTime(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "UnitTime", 0);
	}

	internal static int GetUnitTimeRel(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "UnitTimeRel", 0);
	}

	internal static int GetBadLimit(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "BadLimit", 0);
	}

	internal static int GetGoodLimit(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "GoodLimit", 0);
	}

	internal static int GetBadLimitThresholdRel(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "BadLimitThresholdRel", 0);
	}

	internal static int GetGoodLimitThresholdRel(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "GoodLimitThresholdRel", 0);
	}
}
