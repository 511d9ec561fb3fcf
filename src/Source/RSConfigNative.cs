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
	internal static RSConfig* cpk()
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

	internal static int cla(string section, string key, int defaultValue)
	{
		return _RSConfigC.RSConfig.getRSConfig().GetInt(section, key, defaultValue);
	}

	internal static int cpl(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "SoftStopTimeOut", 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool cpj(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "DontBotherQualityWarning", false);
	}

	internal static int cph(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "MaxNrOfServers", 0);
	}

	internal static void cpg(RSConfig* self, int n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "MaxNrOfServers", n);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool cpf(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "LimitServers", false);
	}

	internal static void cpe(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "LimitServers", b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool cor(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "NoLimitAutoRipRipping", false);
	}

	internal static void coq(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "NoLimitAutoRipRipping", b);
	}

	internal static int cpd(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "UserBandwidth", 0);
	}

	internal static void cpc(RSConfig* self, int n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "UserBandwidth", n);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool cpb(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "LimitBandwidth", false);
	}

	internal static void cpa(RSConfig* self, int v)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "LimitBandwidth", v);
	}

	internal static int coy(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "DebugShowRipCutSDK", 0);
	}

	internal static int cox(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "DebugDoNotStartPlayStationOnForwardBtn", 0);
	}

	internal static int cov(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "SortType", 0);
	}

	internal static void cou(RSConfig* self, int n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "SortType", n);
	}

	internal static int cot(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("AutoRipConfig", "CurrentSingleStationTab", 0);
	}

	internal static void cos(RSConfig* self, int n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "CurrentSingleStationTab", n);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool cop(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "NoLimitJob", false);
	}

	internal static void coo(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "NoLimitJob", b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool con(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "ShowOnlyLocalHistoryTracks", false);
	}

	internal static void com(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "ShowOnlyLocalHistoryTracks", b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool col(RSConfig* self)
	{
		return GetRSConfigStore(self).GetBool("AutoRipConfig", "StopStationIfLongSong", false);
	}

	internal static void cok(RSConfig* self, [MarshalAs(UnmanagedType.U1)] bool b)
	{
		GetRSConfigStore(self).SetBool("AutoRipConfig", "StopStationIfLongSong", b);
	}

	internal static uint coj(RSConfig* self)
	{
		return (uint)GetRSConfigStore(self).GetInt("AutoRipConfig", "MaxSongLengthMinutes", 0);
	}

	internal static void coi(RSConfig* self, uint n)
	{
		GetRSConfigStore(self).SetInt("AutoRipConfig", "MaxSongLengthMinutes", (int)n);
	}

	internal static int czy(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "UnitTime", 0);
	}

	internal static int czx(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "UnitTimeRel", 0);
	}

	internal static int czw(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "BadLimit", 0);
	}

	internal static int czv(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "GoodLimit", 0);
	}

	internal static int czu(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "BadLimitThresholdRel", 0);
	}

	internal static int czt(RSConfig* self)
	{
		return GetRSConfigStore(self).GetInt("RippingThresholdConfig", "GoodLimitThresholdRel", 0);
	}
}
