// Stand-in for the MSVC STL instantiations behind the licence manager: vector<SRSLicenseInfo> and vector<CRSLicenseValidator*>.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ia
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct ib
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ig
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct ih
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct ii
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct il
    {
    }
}

internal unsafe partial class Module1
{
	internal static SRSLicenseInfo* bti(std.ia* self, int where, SRSLicenseInfo* info)
	{
		int first = *(int*)self;
		int last = *(int*)((byte*)self + 4);
		uint count = (uint)(last - first) / 24u;
		uint capacity = (uint)(*(int*)((byte*)self + 8) - first) / 24u;
		uint newCapacity = capacity + capacity / 2u;
		if (newCapacity < count + 1u)
		{
			newCapacity = count + 1u;
		}
		int newFirst = (int)AllocateLicenseInfos((std.ih*)self, newCapacity);
		int inserted = newFirst + (where - first);
		brg(inserted, info);
		memmove((void*)newFirst, (void*)first, (uint)(where - first));
		memmove((void*)(inserted + 24), (void*)where, (uint)(last - where));
		bte((std.ib*)self);
		*(int*)self = newFirst;
		*(int*)((byte*)self + 4) = newFirst + (int)(count + 1u) * 24;
		*(int*)((byte*)self + 8) = newFirst + (int)newCapacity * 24;
		return (SRSLicenseInfo*)inserted;
	}

	internal static void bte(std.ib* self)
	{
		int first = *(int*)self;
		if (first != 0)
		{
			DestroyLicenseInfoRange((std.ia*)self, (SRSLicenseInfo*)first, (SRSLicenseInfo*)*(int*)((byte*)self + 4));
			DeallocateVectorStorage((void*)first, (uint)(*(int*)((byte*)self + 8) - first));
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
	}

	internal static void btf(std.ig* self)
	{
		int first = *(int*)self;
		if (first != 0)
		{
			DestroyValidatorRange(self, (CRSLicenseValidator**)first, (CRSLicenseValidator**)*(int*)((byte*)self + 4));
			DeallocateVectorStorage((void*)first, (uint)(*(int*)((byte*)self + 8) - first));
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
	}

	internal static void DeallocateVectorStorage(void* memory, uint bytes)
	{
		if (bytes >= 4096u)
		{
			AdjustManuallyVectorAligned(&memory, &bytes);
		}
		delete(memory, bytes);
	}
}
