// Stand-in for ATL and comutil: CString, the CW2A converter buffer and _bstr_t.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CSimpleString
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CString
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 132)]
	internal struct CW2A
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _bstr_t
{
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct Data_t
	{
	}
}

internal unsafe partial class Module1
{
	// A CString holds a pinned GCHandle of its zero-terminated characters; 0 is the empty string.
	private static readonly GCHandle CStringEmptyChars = GCHandle.Alloc(new char[1], GCHandleType.Pinned);

	internal static void CStringAssign(ATL.CString* dst, ATL.CString* src)
	{
		int old = *(int*)dst;
		int copy = 0;
		if (*(int*)src != 0)
		{
			char[] chars = (char[])((GCHandle)new IntPtr(*(int*)src)).Target;
			copy = ((IntPtr)GCHandle.Alloc(chars.Clone(), GCHandleType.Pinned)).ToInt32();
		}
		*(int*)dst = copy;
		if (old != 0)
		{
			((GCHandle)new IntPtr(old)).Free();
		}
	}

	internal static char* CStringGetString(ATL.CSimpleString* s)
	{
		if (*(int*)s == 0)
		{
			return (char*)CStringEmptyChars.AddrOfPinnedObject();
		}
		return (char*)((GCHandle)new IntPtr(*(int*)s)).AddrOfPinnedObject();
	}

	internal static int CStringCompare(ATL.CString* left, char* right)
	{
		return string.CompareOrdinal(new string(CStringGetString((ATL.CSimpleString*)left)), new string(right));
	}

	internal static void CStringDestroy(ATL.CString* s)
	{
		if (*(int*)s != 0)
		{
			((GCHandle)new IntPtr(*(int*)s)).Free();
			*(int*)s = 0;
		}
	}

	internal static void ReleaseBstrData(int data)
	{
		_bstr_t.Data_t* self = (_bstr_t.Data_t*)data;
		if (Interlocked.Decrement(ref *(int*)((byte*)self + 8)) == 0)
		{
			FreeBstrData(self);
			delete((void*)self, 12u);
		}
	}

	internal static void _com_issue_error(int hr)
	{
		throw new COMException("_com_issue_error", hr);
	}
}
