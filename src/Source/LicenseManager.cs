using ManagedInterfaces;
using System;
using System.IO;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	internal static string DemoCounterFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BelsaTra", "Tormera", "democounter.dat");

	internal static CRSLicenseManagerImpl* InitLicenseManager(CRSLicenseManagerImpl* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 16) = ((IntPtr)GCHandle.Alloc(new TormeraComponents.FeatureLimitations())).ToInt32();
		Version version = typeof(Module1).Assembly.GetName().Version;
		*(ushort*)((byte*)self + 24) = (ushort)((version.Major << 8) | (version.Minor << 4));
		AllocLicenseManagerListener((id*)((byte*)self + 28));
		*((byte*)self + 32) = 0;
		return self;
	}

	internal static void bri(CRSLicenseManagerImpl* self)
	{
		FreeLicenseManagerListener((id*)((byte*)self + 28));
		FreeFeatureLimitations((ie*)((byte*)self + 16));
		TidyLicenseInfos((std.ib*)self);
	}

	internal static FeatureLimitationType bse(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature)
	{
		if (!IsSupportedFeature(self, feature))
		{
			return FeatureLimitationType.FeatureNotAvailable;
		}
		if (!bsl(self))
		{
			return FeatureLimitationType.FeatureFull;
		}
		return FeatureLimitationType.FeatureDemo;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool brr(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature, [MarshalAs(UnmanagedType.U1)] bool showLicenseDlg)
	{
		bool allowed = bse(self, feature) == FeatureLimitationType.FeatureFull;
		if (!allowed && showLicenseDlg)
		{
			Dialog_API.DialogAPI.Instance.featureUnavailable(feature);
		}
		return allowed;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool brq(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature)
	{
		return bse(self, feature) != FeatureLimitationType.FeatureNotAvailable;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool brs(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature)
	{
		return IsFeatureDemo(self, feature);
	}

	internal static int brt(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature, [MarshalAs(UnmanagedType.U1)] bool silent)
	{
		return bse(self, feature) == FeatureLimitationType.FeatureFull ? int.MaxValue : 0;
	}

	internal static int bru(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature, [MarshalAs(UnmanagedType.U1)] bool silent)
	{
		return bse(self, feature) == FeatureLimitationType.FeatureFull ? int.MaxValue : 0;
	}

	internal static void brw(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature, int value, [MarshalAs(UnmanagedType.U1)] bool showLicenseDlg)
	{
		uint counter = GetDemoCounter2(self, feature) + (uint)value;
		int offset = GetDemoCounterFileOffset(eRSProduct.Tormera, *(ushort*)((byte*)self + 24), (RSLicense.eTormeraFeatures)feature);
		Directory.CreateDirectory(Path.GetDirectoryName(DemoCounterFilePath));
		using (BinaryWriter writer = new BinaryWriter(new FileStream(DemoCounterFilePath, FileMode.OpenOrCreate, FileAccess.Write)))
		{
			writer.Seek(offset, SeekOrigin.Begin);
			writer.Write(counter);
		}
		GetFeatureLimitations((ie*)((byte*)self + 16)).setDemoCounter(feature, counter);
	}

	internal static int brz(CRSLicenseManagerImpl* self, ushort version, EnumTormeraFeatures feature)
	{
		int offset = GetDemoCounterFileOffset(eRSProduct.Tormera, version, (RSLicense.eTormeraFeatures)feature);
		if (!File.Exists(DemoCounterFilePath))
		{
			return 0;
		}
		using (BinaryReader reader = new BinaryReader(new FileStream(DemoCounterFilePath, FileMode.Open, FileAccess.Read)))
		{
			if (reader.BaseStream.Length < offset + 4)
			{
				return 0;
			}
			reader.BaseStream.Seek(offset, SeekOrigin.Begin);
			return reader.ReadInt32();
		}
	}

	internal static void bzb(void* root, TormeraComponents.IRSManagedLicenseManagerListener listener)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Target = listener;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bsl(CRSLicenseManagerImpl* self)
	{
		return *(int*)((byte*)self + 4) == *(int*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bsg(CRSLicenseManagerImpl* self)
	{
		return GetLicenseFlag(self);
	}

	internal static void brk(CRSLicenseManagerImpl* self)
	{
		ClearLicenseInfos((std.ia*)self);
		*((byte*)self + 32) = 0;
	}

	internal static void brp(CRSLicenseManagerImpl* self, uint serialNumberIndex)
	{
		SRSLicenseInfo* first = (SRSLicenseInfo*)*(int*)self;
		SRSLicenseInfo* last = (SRSLicenseInfo*)*(int*)((byte*)self + 4);
		if (serialNumberIndex >= (uint)(last - first))
		{
			return;
		}
		SRSLicenseInfo* item = first + serialNumberIndex;
		btw(item, 0u);
		memmove((void*)item, (void*)(item + 1), (uint)((byte*)last - (byte*)(item + 1)));
		*(int*)((byte*)self + 4) -= 24;
		if (*(int*)((byte*)self + 4) == *(int*)self)
		{
			*((byte*)self + 32) = 0;
		}
	}

	internal static void brg(int where, SRSLicenseInfo* info)
	{
		memmove((void*)where, (void*)info, 24u);
	}

	internal static void btw(SRSLicenseInfo* info, uint flags)
	{
		if ((flags & 1u) != 0u)
		{
			delete((void*)info, 24u);
		}
	}
}
