// Stand-in for MFC: CArchive, the sync objects, the thread base class, CArray<_MediaFileInfo>, CList blocks and the AfxThrow functions.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

// +0 holds a GCHandle of the Stream the archive reads or writes.
[StructLayout(LayoutKind.Explicit)]
internal struct CArchive
{
	[FieldOffset(24)]
	public uint m_nMode;
}

internal struct CObject
{
}

// x86 layout: +0 the sync object (a GCHandle of the object locked with Monitor), +4 its handle, +8 m_bAcquired.
internal struct CSingleLock
{
}

internal struct CCriticalSection
{
	public _RTL_CRITICAL_SECTION m_sect;
}

internal struct __POSITION
{
}

// +0 holds a GCHandle of the thread's state.
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CTThreadObject
{
}

[StructLayout(LayoutKind.Sequential, Size = 1048)]
internal struct _MediaFileInfo
{
}

internal struct CMediaFileInfoArray
{
	public unsafe _MediaFileInfo* m_pData;
	public int m_nSize;
}

internal unsafe partial class Module1
{
	private static Stream GetArchiveStream(CArchive* ar)
	{
		return (Stream)((GCHandle)new IntPtr(*(int*)ar)).Target;
	}

	internal static void CArchiveWrite(CArchive* ar, void* data, uint bytes)
	{
		byte[] buffer = new byte[bytes];
		Marshal.Copy((IntPtr)data, buffer, 0, (int)bytes);
		GetArchiveStream(ar).Write(buffer, 0, (int)bytes);
	}

	internal static uint CArchiveRead(CArchive* ar, void* data, uint bytes)
	{
		Stream stream = GetArchiveStream(ar);
		byte[] buffer = new byte[bytes];
		int total = 0;
		while (total < (int)bytes)
		{
			int read = stream.Read(buffer, total, (int)bytes - total);
			if (read == 0)
			{
				break;
			}
			total += read;
		}
		Marshal.Copy(buffer, 0, (IntPtr)data, total);
		return (uint)total;
	}

	internal static void CArchiveWriteCount(CArchive* ar, uint count)
	{
		if (count < 65535u)
		{
			ushort word = (ushort)count;
			CArchiveWrite(ar, &word, 2u);
		}
		else
		{
			ushort escape = 65535;
			CArchiveWrite(ar, &escape, 2u);
			CArchiveWrite(ar, &count, 4u);
		}
	}

	internal static uint CArchiveReadCount(CArchive* ar)
	{
		ushort word;
		if (CArchiveRead(ar, &word, 2u) != 2u)
		{
			AfxThrowArchiveException(3, 0);
		}
		if (word != 65535)
		{
			return word;
		}
		uint count;
		if (CArchiveRead(ar, &count, 4u) != 4u)
		{
			AfxThrowArchiveException(3, 0);
		}
		return count;
	}

	internal static void CSingleLockUnlock(CSingleLock* singleLock)
	{
		if (*(int*)((byte*)singleLock + 8) != 0)
		{
			Monitor.Exit(((GCHandle)new IntPtr(*(int*)singleLock)).Target);
			*(int*)((byte*)singleLock + 8) = 0;
		}
	}

	private sealed class ThreadObjectState
	{
		public Thread Thread;
		public uint SuspendCount;
		public bool StopRequested;
	}

	private static ThreadObjectState GetThreadObjectState(CTThreadObject* thread)
	{
		return (ThreadObjectState)((GCHandle)new IntPtr(*(int*)thread)).Target;
	}

	// The thread's work is not revealed: once resumed it runs until it is asked to stop.
	private static void ThreadObjectRun(ThreadObjectState state)
	{
		lock (state)
		{
			while (state.SuspendCount > 0u || !state.StopRequested)
			{
				Monitor.Wait(state);
			}
		}
	}

	internal static int ThreadCreate(CTThreadObject* thread)
	{
		ThreadObjectState state = new ThreadObjectState();
		state.SuspendCount = 1u;
		state.Thread = new Thread(() => ThreadObjectRun(state));
		state.Thread.IsBackground = true;
		state.Thread.Start();
		*(int*)thread = ((IntPtr)GCHandle.Alloc(state)).ToInt32();
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ThreadIsRunning(CTThreadObject* thread)
	{
		return *(int*)thread != 0 && GetThreadObjectState(thread).Thread.IsAlive;
	}

	internal static void ThreadRequestStop(CTThreadObject* thread)
	{
		ThreadObjectState state = GetThreadObjectState(thread);
		lock (state)
		{
			state.StopRequested = true;
			Monitor.PulseAll(state);
		}
	}

	internal static uint ThreadResume(CTThreadObject* thread)
	{
		ThreadObjectState state = GetThreadObjectState(thread);
		lock (state)
		{
			uint previous = state.SuspendCount;
			if (previous > 0u)
			{
				state.SuspendCount = previous - 1u;
				Monitor.PulseAll(state);
			}
			return previous;
		}
	}

	internal static void AfxThrowArchiveException(int cause, int unused)
	{
		throw new IOException("CArchiveException, cause " + cause);
	}

	internal static void AfxThrowInvalidArgException()
	{
		throw new ArgumentException("CInvalidArgException");
	}

	internal static void AfxThrowMemoryException()
	{
		throw new OutOfMemoryException();
	}

	internal static void AfxThrowOleException(int hr)
	{
		throw new COMException("COleException", hr);
	}

	internal static void CPlexFreeDataChain(int blocks)
	{
		void* block = (void*)blocks;
		while (block != null)
		{
			void* next = (void*)*(int*)block;
			delete(block);
			block = next;
		}
	}

	internal static void MediaFileInfoArraySetSize(CMediaFileInfoArray* array, int newSize, int growBy)
	{
		if (newSize < 0)
		{
			AfxThrowInvalidArgException();
		}
		_MediaFileInfo* data = null;
		if (newSize > 0)
		{
			uint bytes = checked((uint)newSize * 1048u);
			uint kept = (uint)Math.Min(array->m_nSize, newSize) * 1048u;
			data = (_MediaFileInfo*)@new(bytes);
			memmove(data, array->m_pData, kept);
			for (uint i = kept; i < bytes; i++)
			{
				((byte*)data)[i] = 0;
			}
		}
		delete(array->m_pData);
		array->m_pData = data;
		array->m_nSize = newSize;
	}

	internal static void MediaFileInfoArrayCopy(CMediaFileInfoArray* dst, CMediaFileInfoArray* src)
	{
		if (dst != src)
		{
			MediaFileInfoArraySetSize(dst, src->m_nSize, -1);
			memmove(dst->m_pData, src->m_pData, (uint)src->m_nSize * 1048u);
		}
	}
}
