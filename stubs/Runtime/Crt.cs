// Stand-in for the C and C++ runtime (operator new/delete, the heap functions, the throw helpers).
using System;
using System.Runtime.InteropServices;

namespace CrtTypes
{
	internal struct __clr_placement_new_t
	{
	}
}

internal unsafe partial class Module1
{
	internal static void* @new(uint size)
	{
		return (void*)Marshal.AllocHGlobal(new IntPtr(size));
	}

	internal static void delete(void* p, uint size)
	{
		Marshal.FreeHGlobal((IntPtr)p);
	}

	internal static void delete(void* p)
	{
		Marshal.FreeHGlobal((IntPtr)p);
	}

	internal static void free(void* p)
	{
		Marshal.FreeHGlobal((IntPtr)p);
	}

	internal static void* calloc(uint count, uint size)
	{
		uint bytes = checked(count * size);
		byte* p = (byte*)Marshal.AllocHGlobal(new IntPtr(bytes));
		for (uint i = 0; i < bytes; i++)
		{
			p[i] = 0;
		}
		return p;
	}

	// The old block's size is not kept, so only a fresh block is zeroed.
	internal static void* _recalloc(void* p, uint count, uint size)
	{
		if (p == null)
		{
			return calloc(count, size);
		}
		return (void*)Marshal.ReAllocHGlobal((IntPtr)p, new IntPtr(checked(count * size)));
	}

	internal static void* memmove(void* dst, void* src, uint count)
	{
		Buffer.MemoryCopy(src, dst, count, count);
		return dst;
	}

	internal static void ThrowBadArrayNewLength()
	{
		throw new OverflowException("bad array new length");
	}

	internal static void _invalid_parameter_noinfo_noreturn()
	{
		throw new ArgumentException("invalid parameter");
	}
}
