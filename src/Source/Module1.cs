/*
 * Static helpers that let managed code work on native objects by reading and writing fields at
 * fixed byte offsets, with every pointer held as a 32-bit int. They manage ATL-style string and
 * BSTR buffers, grow and walk vectors of 24-byte license records, keep a linked list of job
 * listeners, and reach managed objects through GCHandle values stored in "root" slots. Each root
 * is used in the order Alloc (an empty handle), then Set or Get of the target, then Free, which
 * also zeroes the slot. Job progress goes from CalculateRunningJobPercentsAndCheckIfJobIsFinished
 * to HandleFinishedJob, which stops the job, notifies listeners and posts a window message.
 */
using ManagedInterfaces;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
	/// <summary>
	/// Stores the initiator pointer at offset 4 and updates the global flag to match, so passing
	/// null both clears the pointer and marks that no critical operation is running.
	/// </summary>
	internal static void SetInitiator(CCOMediator* self, ICOInitiator* pInitiator)
	{
		*(int*)((byte*)self + 4) = (int)pInitiator;
		TormeraComponents.TormeraStatus.Instance.IsCriticalOperationInProgress = (pInitiator != null);
	}

	[SecuritySafeCritical]
	internal static CODisturbersList GetCODisturbersList(DisturberListRoot* root)
	{
		// The root's first 4 bytes hold a GCHandle as an int; the slot must have been filled by
		// AllocCODisturbersList and not yet freed, or the handle cast is invalid.
		return (CODisturbersList)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static DisturberListRoot* SetCODisturbersList(DisturberListRoot* root, CODisturbersList value)
	{
		// Only the target of the existing handle changes, so the slot keeps its value and a set
		// with null leaves a live but empty handle.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Target = value;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeCODisturbersList(DisturberListRoot* root)
	{
		((GCHandle)new IntPtr(*(int*)root)).Free();
		*(int*)root = 0;
	}

	/// <summary>
	/// Allocates a handle with no target so that later Set calls can fill it in; the int conversion
	/// fits only while pointers are 32 bits.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static DisturberListRoot* AllocCODisturbersList(DisturberListRoot* root)
	{
		*(int*)root = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return root;
	}

	/// <summary>
	/// Fills five 4-byte fields at offsets 0 to 16 and two 8-byte fields at offsets 24 and 32 with
	/// int.MaxValue; bytes 20 to 23 are not written.
	/// </summary>
	internal static Fingerprint.FingerprintCutInformation* setDefaultValues(Fingerprint.FingerprintCutInformation* b)
	{
		*(int*)b = int.MaxValue;
		*(int*)((byte*)b + 4) = int.MaxValue;
		*(int*)((byte*)b + 8) = int.MaxValue;
		*(int*)((byte*)b + 12) = int.MaxValue;
		*(int*)((byte*)b + 16) = int.MaxValue;
		*(long*)((byte*)b + 24) = 2147483647L;
		*(long*)((byte*)b + 32) = 2147483647L;
		return b;
	}

	internal static void DestroyFormatString(CFormatString* b)
	{
		// The format string is passed to the CString destroy routine as if its layout starts with
		// a CString.
		CStringDestroy((ATL.CString*)b);
	}

	/// <summary>
	/// The converter keeps its current buffer pointer at offset 0 and an inline buffer starting at
	/// offset 4, so only a pointer that differs from the inline buffer came from the heap and is
	/// freed.
	/// </summary>
	internal static void DestroyW2A(ATL.CW2A* self)
	{
		sbyte* buffer = *(sbyte**)self;
		if (buffer != (sbyte*)self + 4)
		{
			free((void*)buffer);
		}
	}

	/// <summary>
	/// A null input leaves the buffer pointer at 0 and does no conversion.
	/// </summary>
	internal static void ConvertW2A(ATL.CW2A* self, char* psz, uint nConvertCodePage)
	{
		if (psz == null)
		{
			*(int*)self = 0;
			return;
		}
		char* ptr = psz;
		while (*(short*)ptr != 0)
		{
			ptr++;
		}
		// The length counts UTF-16 units and includes the terminator, so the terminator is
		// converted too; for "abc" the length is 4.
		int length = (int)(ptr - psz) + 1;
		// Allows 4 bytes per unit as a first guess: "abc" gives 16 bytes, which fits within the
		// 128-byte inline buffer, so no heap memory is used.
		int bufferSize = length * 4;
		AllocConvertBuffer((sbyte**)self, bufferSize, (sbyte*)self + 4, 128);
		bool failed = 0 == WideCharToMultiByte(nConvertCodePage, 0u, psz, length, *(sbyte**)self, bufferSize, null, null);
		// Only after a failure with last-error 122 is WideCharToMultiByte called with a null
		// buffer and size 0, which returns the exact byte count needed; the buffer is then resized
		// and the conversion tried once more.
		if (failed && GetLastError() == 122u)
		{
			bufferSize = WideCharToMultiByte(nConvertCodePage, 0u, psz, length, null, 0, null, null);
			AllocConvertBuffer((sbyte**)self, bufferSize, (sbyte*)self + 4, 128);
			failed = 0 == WideCharToMultiByte(nConvertCodePage, 0u, psz, length, *(sbyte**)self, bufferSize, null, null);
		}
		if (failed)
		{
			// On final failure any heap buffer is released before throwing, so the caller's
			// destroy step is not relied on to free it.
			FreeHeapBuffer(*(sbyte**)self, (sbyte*)self + 4, 128);
			ThrowLastWin32Error();
		}
	}

	internal static void FreeHeapBuffer(sbyte* pBuff, sbyte* pszFixedBuffer, int nFixedBufferLength)
	{
		if (pBuff != pszFixedBuffer)
		{
			free((void*)pBuff);
		}
	}

	/// <summary>
	/// Keeps the buffer pointer in one of two states: pointing at the inline buffer when nLength is
	/// at most nFixedBufferLength, or at a zero-filled heap block otherwise. A heap block is
	/// resized with _recalloc, or freed when the inline buffer is large enough; starting from the
	/// inline buffer, calloc is used.
	/// </summary>
	internal static void AllocConvertBuffer(sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength)
	{
		if (ppBuff == null)
		{
			// The same error value is raised for a null pointer slot, a negative length or a null
			// inline buffer, before any memory is touched.
			AtlThrowImpl(-2147024809);
		}
		if (nLength < 0)
		{
			AtlThrowImpl(-2147024809);
		}
		if (pszFixedBuffer == null)
		{
			AtlThrowImpl(-2147024809);
		}
		if (*ppBuff != pszFixedBuffer)
		{
			if (nLength > nFixedBufferLength)
			{
				// The old pointer is replaced only after _recalloc succeeds, so on failure the old
				// heap block is still owned through ppBuff.
				sbyte* ptr = (sbyte*)_recalloc((void*)*ppBuff, (uint)nLength, 1u);
				if (ptr == null)
				{
					AtlThrowImpl(-2147024882);
				}
				*ppBuff = ptr;
			}
			else
			{
				free((void*)*ppBuff);
				*ppBuff = pszFixedBuffer;
			}
		}
		else if (nLength > nFixedBufferLength)
		{
			*ppBuff = (sbyte*)calloc((uint)nLength, 1u);
		}
		else
		{
			*ppBuff = pszFixedBuffer;
		}
		// This check catches a null result from the calloc path, which has no check of its own.
		if (*ppBuff == null)
		{
			AtlThrowImpl(-2147024882);
		}
	}

	internal static void ThrowLastWin32Error()
	{
		uint lastError = GetLastError();
		// Positive Win32 codes are turned into HRESULTs by keeping the low 16 bits and setting
		// 0x80070000, so error 5 becomes 0x80070005; zero and values whose high bit is set pass
		// through unchanged.
		AtlThrowImpl((int)(((int)lastError <= 0) ? lastError : (458752u | (lastError & 65535u) | 2147483648u)));
	}

	internal unsafe static _bstr_t* CreateBstr(_bstr_t* self, char* s)
	{
		// The 12-byte data block holds the BSTR at offset 0, a second pointer at offset 4 that
		// FreeBstrData deletes, and a count at offset 8 that starts at 1.
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)@new(12u);
		bool constructed = false;
		_bstr_t.Data_t* data;
		try
		{
			if (ptr != null)
			{
				*(int*)((byte*)ptr + 4) = 0;
				*(int*)((byte*)ptr + 8) = 1;
				*(int*)ptr = (int)SysAllocString(s);
				// A null BSTR is an error only when s was non-null; a null s leaves a data block
				// with a null BSTR.
				if (*(int*)ptr == 0 && s != null)
				{
					_com_issue_error(-2147024882);
				}
				data = ptr;
			}
			else
			{
				data = null;
			}
			constructed = true;
		}
		finally
		{
			// If an exception leaves the try block before constructed is set, the raw block is
			// deleted so it does not leak.
			if (!constructed)
			{
				delete((void*)ptr, 12u);
			}
		}
		*(int*)self = (int)data;
		// A failed @new leaves data null, and that is reported here with the same error value used
		// for a failed SysAllocString.
		if (*(int*)self == 0)
		{
			_com_issue_error(-2147024882);
		}
		return self;
	}

	internal static void ReleaseBstr(_bstr_t* self)
	{
		// Zeroing the pointer after the release makes a second call do nothing.
		if (*(int*)self != 0)
		{
			ReleaseBstrData(*(int*)self);
			*(int*)self = 0;
		}
	}

	/// <summary>
	/// Each of the two owned pointers is freed and zeroed separately, so a partly filled block, or
	/// a second call, frees nothing twice.
	/// </summary>
	internal static void FreeBstrData(_bstr_t.Data_t* self)
	{
		if (*(int*)self != 0)
		{
			SysFreeString(*(int*)self);
			*(int*)self = 0;
		}
		if (*(int*)((byte*)self + 4) != 0)
		{
			delete((void*)*(int*)((byte*)self + 4));
			*(int*)((byte*)self + 4) = 0;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool getInstanceFlag()
	{
		// IsAnotherInstanceRunning is called on the first call only; later calls return the cached
		// result even if other instances start or stop.
		if (!mInstanceFlagInitialized)
		{
			mInstanceFlag = IsAnotherInstanceRunning();
			mInstanceFlagInitialized = true;
		}
		return mInstanceFlag;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool QueryInstanceFlag()
	{
		return getInstanceFlag();
	}

	internal static void StopCopyThread(CThCopyToItunes* self)
	{
		// After the stop request, ThreadResume is repeated while it returns a value above 1, then
		// the caller polls every 10 ms until the thread is no longer running; there is no timeout.
		if (ThreadIsRunning((CTThreadObject*)self))
		{
			ThreadRequestStop((CTThreadObject*)self);
			while (ThreadResume((CTThreadObject*)self) > 1u)
			{
			}
			while (ThreadIsRunning((CTThreadObject*)self))
			{
				Sleep(10u);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFeatureDemo(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature)
	{
		// The result of bse is compared with FeatureDemo only; any other limitation type returns
		// false.
		return bse(self, feature) == FeatureLimitationType.FeatureDemo;
	}

	internal static int GetDemoCounterFileOffset(eRSProduct product, ushort version, RSLicense.eTormeraFeatures feature)
	{
		// Each product has 16 version slots chosen by bits 4 to 7 of the version, each slot holds
		// 2000 features, and each feature entry takes 8 bytes after a 2856-byte start. Product 1,
		// version 0x0123 and feature 5 give ((16 + 2) * 2000 + 5) * 8 + 2856 = 290896.
		return (((int)product * 16 + (version >> 4) % 16) * 2000 + (int)feature) * 4 * 2 + 2856;
	}

	internal static unsafe uint GetDemoCounter2(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature)
	{
		uint result = uint.MaxValue;
		// The managed FeatureLimitations object, reached through the handle at offset 16, acts as
		// a cache: on a miss, brz computes the counter from the ushort at offset 24 and the result
		// is stored for later calls.
		if (!GetFeatureLimitations((ie*)((byte*)self + 16)).getDemoCounter(feature, ref result))
		{
			result = (uint)brz(self, *(ushort*)((byte*)self + 24), feature);
			TormeraComponents.FeatureLimitations limitations = GetFeatureLimitations((ie*)((byte*)self + 16));
			limitations.setDemoCounter(feature, result);
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetLicenseFlag(CRSLicenseManagerImpl* self)
	{
		return *((byte*)self + 32) != 0;
	}

	internal static unsafe void OnConfigChanged(CRSLicenseManagerImpl* self, std.ip* changedKeys)
	{
		brk(self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSupportedFeature(CRSLicenseManagerImpl* self, EnumTormeraFeatures feature)
	{
		// Only these five features are supported; the self pointer is not read.
		switch (feature)
		{
			case EnumTormeraFeatures.FeatureCapture:
			case EnumTormeraFeatures.FeatureAudioSource:
			case EnumTormeraFeatures.FeatureAutotagger:
			case EnumTormeraFeatures.FeatureAudioPlatform:
			case EnumTormeraFeatures.featureTormeraOnline:
				return true;
			default:
				return false;
		}
	}

	internal static unsafe void ClearLicenseInfos(std.ia* self)
	{
		// The vector keeps its begin pointer at offset 0 and its end pointer at offset 4; each
		// element is destroyed with btw in order, then end is set back to begin, which leaves the
		// capacity at offset 8 unchanged.
		SRSLicenseInfo** first = (SRSLicenseInfo**)self;
		SRSLicenseInfo** last = (SRSLicenseInfo**)((byte*)self + 4);
		SRSLicenseInfo* end = *last;
		SRSLicenseInfo* item = *first;
		while (item != end)
		{
			btw(item, 0u);
			item = (SRSLicenseInfo*)((byte*)item + 24);
		}
		*last = *first;
	}

	internal static unsafe SRSLicenseInfo* PushLicenseInfo(std.ia* self, SRSLicenseInfo* info)
	{
		SRSLicenseInfo** last = (SRSLicenseInfo**)((byte*)self + 4);
		SRSLicenseInfo* result;
		// When end differs from the capacity pointer at offset 8 there is room to build in place;
		// otherwise bti handles the full case at the end position.
		if (*(int*)last != *(int*)((byte*)self + 8))
		{
			result = AppendLicenseInfo(self, info);
		}
		else
		{
			result = bti(self, *(int*)last, info);
		}
		return result;
	}

	internal static unsafe SRSLicenseInfo* AppendLicenseInfo(std.ia* self, SRSLicenseInfo* info)
	{
		SRSLicenseInfo** last = (SRSLicenseInfo**)((byte*)self + 4);
		// brg builds the new element at the old end, which is returned, and end then moves forward
		// by one 24-byte element.
		brg(*(int*)last, info);
		SRSLicenseInfo* result = *last;
		*(int*)last += 24;
		return result;
	}

	internal static unsafe void TidyLicenseInfos(std.ib* self)
	{
		bte(self);
	}

	[SecuritySafeCritical]
	internal unsafe static System.Windows.Threading.Dispatcher getThreadDispatcher(DispatcherRoot* root)
	{
		return (System.Windows.Threading.Dispatcher)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static DispatcherRoot* SetThreadDispatcher(DispatcherRoot* root, System.Windows.Threading.Dispatcher value)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Target = value;
		return root;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeThreadDispatcher(DispatcherRoot* root)
	{
		((GCHandle)new IntPtr(*(int*)root)).Free();
		*(int*)root = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static DispatcherRoot* AllocThreadDispatcher(DispatcherRoot* root)
	{
		*(int*)root = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return root;
	}

	[SecuritySafeCritical]
	internal static TormeraComponents.IRSManagedLicenseManagerListener GetLicenseManagerListener(id* root)
	{
		return (TormeraComponents.IRSManagedLicenseManagerListener)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[SecuritySafeCritical]
	internal static TormeraComponents.IRSManagedLicenseManagerListener GetLicenseManagerListenerTarget(id* root)
	{
		return (TormeraComponents.IRSManagedLicenseManagerListener)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeLicenseManagerListener(id* root)
	{
		((GCHandle)new IntPtr(*(int*)root)).Free();
		*(int*)root = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static id* AllocLicenseManagerListener(id* root)
	{
		*(int*)root = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return root;
	}

	[SecuritySafeCritical]
	internal unsafe static TormeraComponents.FeatureLimitations GetFeatureLimitations(ie* root)
	{
		return (TormeraComponents.FeatureLimitations)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeFeatureLimitations(ie* root)
	{
		((GCHandle)new IntPtr(*(int*)root)).Free();
		*(int*)root = 0;
	}

	internal static unsafe void TidyValidators(std.ig* self)
	{
		btf(self);
	}

	/// <summary>
	/// Destroys the elements from _First up to but not including _Last; the range must be a whole
	/// number of 24-byte elements or the loop never meets _Last.
	/// </summary>
	internal static unsafe void DestroyLicenseInfoRange(std.ia* self, SRSLicenseInfo* _First, SRSLicenseInfo* _Last)
	{
		SRSLicenseInfo* ptr = _First;
		while (ptr != _Last)
		{
			btw(ptr, 0u);
			ptr = (SRSLicenseInfo*)((byte*)ptr + 24);
		}
	}

	internal static unsafe void DestroyValidatorRange(std.ig* self, CRSLicenseValidator** _First, CRSLicenseValidator** _Last)
	{
	}

	internal static unsafe SRSLicenseInfo* AllocateLicenseInfos(std.ih* self, uint _Count)
	{
		// The limit is the largest count whose size in bytes (count * 24) still fits in a uint, so
		// the multiplication below cannot wrap.
		if (_Count > 178956970u)
		{
			ThrowBadArrayNewLength();
		}
		uint size = _Count * 24u;
		void* result;
		// Blocks of 4096 bytes or more go through the aligned allocator, smaller ones through
		// @new, and a count of zero returns null without allocating.
		if (size >= 4096u)
		{
			result = AllocateManuallyVectorAligned(size);
		}
		else if (size != 0u)
		{
			result = @new(size);
		}
		else
		{
			result = null;
		}
		return (SRSLicenseInfo*)result;
	}

	internal static unsafe CRSLicenseValidator** AllocateValidators(std.ii* self, uint _Count)
	{
		// The limit is the largest count whose size (count * 4) fits in a uint.
		if (_Count > 1073741823u)
		{
			ThrowBadArrayNewLength();
		}
		uint size = _Count * 4u;
		void* result;
		if (size >= 4096u)
		{
			result = AllocateManuallyVectorAligned(size);
		}
		else if (size != 0u)
		{
			result = @new(size);
		}
		else
		{
			result = null;
		}
		return (CRSLicenseValidator**)result;
	}

	internal unsafe static CRSLicenseValidator** MoveValidators(CRSLicenseValidator** _First, CRSLicenseValidator** _Last, CRSLicenseValidator** _Dest, std.ii* _Al)
	{
		CRSLicenseValidator** first = _First;
		CRSLicenseValidator** last = _Last;
		CopyValidators(first, last, _Dest);
		// Returns the destination end, Dest plus the same number of 4-byte entries as the source
		// range; this equals the pointer CopyValidators returns.
		return (CRSLicenseValidator**)((byte*)_Dest + (((byte*)last - (byte*)first) >> 2) * 4);
	}

	internal static void DestroyConstructedLicenseInfos(std.il* self)
	{
		SRSLicenseInfo* end = *(SRSLicenseInfo**)((byte*)self + 4);
		SRSLicenseInfo* ptr = *(SRSLicenseInfo**)self;
		while (ptr != end)
		{
			btw(ptr, 0u);
			ptr = (SRSLicenseInfo*)((byte*)ptr + 24);
		}
	}

	internal unsafe static CRSLicenseValidator** CopyValidators(CRSLicenseValidator** _First, CRSLicenseValidator** _Last, CRSLicenseValidator** _Dest)
	{
		sbyte* source = (sbyte*)_First;
		sbyte* sourceEnd = (sbyte*)_Last;
		sbyte* destination = (sbyte*)_Dest;
		uint size = (uint)(int)(sourceEnd - source);
		// memmove gives a correct copy even when the source and destination ranges overlap.
		memmove((void*)destination, (void*)source, size);
		return (CRSLicenseValidator**)(destination + (int)size);
	}

	internal static void SetJobBussinessLogic(CJobSectionManager* self, JobLimit.IJobLimitBussinessLogic logic)
	{
		SetBussinessLogic((BussinessLogicRoot*)((byte*)self + 4), logic);
	}

	internal unsafe static eJobListenerNotification CalculateRunningJobPercentsAndCheckIfJobIsFinished(CJobSectionManager* self, int iSec)
	{
		eJobListenerNotification notification = eJobListenerNotification.JobRunning;
		// The elapsed seconds are added before the finished check, so the call that crosses the
		// limit is the one that reports JobFinished and runs the finish handling.
		GetBussinessLogic((BussinessLogicRoot*)((byte*)self + 4)).IncrementSeconds((long)iSec);
		if (GetBussinessLogic((BussinessLogicRoot*)((byte*)self + 4)).IsJobFinished())
		{
			notification = eJobListenerNotification.JobFinished;
			HandleFinishedJob(self, notification);
		}
		return notification;
	}

	internal unsafe static void HandleFinishedJob(CJobSectionManager* self, eJobListenerNotification ntCode)
	{
		// The running job type is read before StopJobLimit, and the listeners are notified before
		// the window message is posted.
		JobLimit.eJobType runningJobType = GetBussinessLogic((BussinessLogicRoot*)((byte*)self + 4)).GetRunningJobType();
		GetBussinessLogic((BussinessLogicRoot*)((byte*)self + 4)).StopJobLimit();
		NotifyJobListeners(self, ntCode, 0u);
		PostUsefullMesasgeToMainWnd(self, runningJobType);
	}

	internal static unsafe void PostUsefullMesasgeToMainWnd(CJobSectionManager* self, JobLimit.eJobType jt)
	{
		// Uses the window handle at offset 48 and the message number at offset 52, both stored by
		// SetHandleAndMsgNotificationErrorViaMessage; the job type argument is not used.
		PostMessageW(*(int*)((byte*)self + 48), (uint)(*(int*)((byte*)self + 52)), 340u, 334);
	}

	internal static unsafe void SetHandleAndMsgNotificationErrorViaMessage(CJobSectionManager* self, HWND__* hWnd, uint msg)
	{
		*(int*)((byte*)self + 48) = (int)hWnd;
		*(int*)((byte*)self + 52) = (int)msg;
	}

	/// <summary>
	/// The callback's arguments are not used; it kills the timer whose id is kept in the static
	/// mRemoveJobTimerId.
	/// </summary>
	internal unsafe static void RemoveJobTimerProc(HWND__* hwnd, uint message, uint idTimer, uint dwTime)
	{
		KillJobTimer(mRemoveJobTimerId);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsJobRunning(CJobSectionManager* self)
	{
		return GetBussinessLogic((BussinessLogicRoot*)((byte*)self + 4)).IsJobRunning();
	}

	[SecuritySafeCritical]
	internal unsafe static JobLimit.IJobLimitBussinessLogic GetBussinessLogic(BussinessLogicRoot* root)
	{
		return (JobLimit.IJobLimitBussinessLogic)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static BussinessLogicRoot* SetBussinessLogic(BussinessLogicRoot* root, JobLimit.IJobLimitBussinessLogic value)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Target = value;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal  unsafe static void FreeBussinessLogic(BussinessLogicRoot* root)
	{
		((GCHandle)new IntPtr(*(int*)root)).Free();
		*(int*)root = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static BussinessLogicRoot* AllocBussinessLogic(BussinessLogicRoot* root)
	{
		*(int*)root = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return root;
	}

	/// <summary>
	/// The list keeps head at offset 4, tail at 8, count at 12, free-node list at 16 and the node
	/// block chain at 20; all are cleared and the block chain is freed, which releases every node
	/// at once.
	/// </summary>
	internal static unsafe void RemoveAllListeners(JobSectionListenerList* self)
	{
		JobSectionListenerList.CNode* node = *(JobSectionListenerList.CNode**)((byte*)self + 4);
		while (node != null)
		{
			node = *(JobSectionListenerList.CNode**)node;
		}
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 4) = 0;
		CPlexFreeDataChain(*(int*)((byte*)self + 20));
		*(int*)((byte*)self + 20) = 0;
	}

	/// <summary>
	/// The search starts at the head when startAfter is null, or at the node after startAfter
	/// otherwise; a node's next pointer is at offset 0 and its element at offset 8, and the first
	/// match is returned, or null if there is none.
	/// </summary>
	internal static unsafe __POSITION* FindListener(JobSectionListenerList* self, IJobSectionListener** searchValue, __POSITION* startAfter)
	{
		JobSectionListenerList.CNode* node = (JobSectionListenerList.CNode*)startAfter;
		if (node == null)
		{
			node = *(JobSectionListenerList.CNode**)((byte*)self + 4);
		}
		else
		{
			node = *(JobSectionListenerList.CNode**)node;
		}
		while (node != null)
		{
			if (CompareListeners((IJobSectionListener**)((byte*)node + 8), searchValue) != 0)
			{
				return (__POSITION*)node;
			}
			node = *(JobSectionListenerList.CNode**)node;
		}
		return null;
	}

	/// <summary>
	/// The node is pushed onto the free list rather than freed; when the count drops to zero the
	/// whole list is reset and its blocks are released.
	/// </summary>
	internal unsafe static void FreeListenerNode(JobSectionListenerList* self, JobSectionListenerList.CNode* node)
	{
		*(int*)node = *(int*)((byte*)self + 16);
		*(int*)((byte*)self + 16) = (int)node;
		*(int*)((byte*)self + 12) = *(int*)((byte*)self + 12) - 1;
		if (*(int*)((byte*)self + 12) == 0)
		{
			RemoveAllListeners(self);
		}
	}

	internal unsafe static int CompareListeners(IJobSectionListener** pElement1, IJobSectionListener** pElement2)
	{
		if (pElement1 == null || pElement2 == null)
		{
			AfxThrowInvalidArgException();
		}
		// Two listeners match only when their pointer values are the same, giving 1; any other
		// pair gives 0.
		return (*(int*)pElement1 == *(int*)pElement2) ? 1 : 0;
	}

	internal static unsafe void SerializeListeners(CArchive* ar, IJobSectionListener** pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		// When bit 1 of the archive flags at offset 24 is clear the elements are written, and when
		// it is set they are read.
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			IJobSectionListener** ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk;
				// Chunks are capped at 536870911 elements so that chunk * 4 bytes still fits in a
				// uint.
				if (remaining < 536870911u)
				{
					chunk = remaining;
				}
				else
				{
					chunk = 536870911u;
				}
				CArchiveWrite(ar, (void*)ptr, chunk * 4u);
				remaining -= chunk;
				ptr += (int)(chunk * 4u) / 4;
			}
			return;
		}
		uint toRead = (uint)nCount;
		IJobSectionListener** ptr2 = pElements;
		while (toRead > 0u)
		{
			uint chunk;
			if (toRead < 536870911u)
			{
				chunk = toRead;
			}
			else
			{
				chunk = 536870911u;
			}
			uint byteCount = chunk * 4u;
			uint bytesRead = CArchiveRead(ar, (void*)ptr2, byteCount);
			// A short read throws an archive exception, so the caller never gets a partly filled
			// array without an error.
			if (bytesRead != byteCount)
			{
				AfxThrowArchiveException(3, 0);
			}
			toRead -= chunk;
			ptr2 += (int)(chunk * 4u) / 4;
		}
	}

	internal unsafe static void OnDummyConfigChanged(CDummyRSConfigListener* self, std.ip* changedKeys)
	{
	}

	/// <summary>
	/// The count pointer is at offset 0 here; a null pointer means nothing is shared and nothing is
	/// released.
	/// </summary>
	internal static unsafe void DestroySharedCount(boost.detail.shared_count* self)
	{
		if (*(int*)self != 0)
		{
			ReleaseSharedCount(*(int*)self);
		}
	}

	internal static unsafe HWND__* GetHWND_FromManagerImpl(TormeraManagerImpl* self)
	{
		return (HWND__*)(*(int*)((byte*)self + 204));
	}

	internal static unsafe void ReleaseSharedPtr(boost.jf* self)
	{
		// In a shared pointer the control block follows the object pointer, at offset 4, and is
		// released only when non-null.
		boost.detail.shared_count* ptr = (boost.detail.shared_count*)((byte*)self + 4);
		if (*(int*)ptr != 0)
		{
			ReleaseSharedCount(*(int*)ptr);
		}
	}

	internal static unsafe void ReleaseSharedPtr(boost.ja* self)
	{
		boost.detail.shared_count* ptr = (boost.detail.shared_count*)((byte*)self + 4);
		if (*(int*)ptr != 0)
		{
			ReleaseSharedCount(*(int*)ptr);
		}
	}

	internal static TormeraComponents.IRSSplashScreen GetSplashScreen()
	{
		return TormeraComponents.Utils.SplashScreenHelper.Instance;
	}

	internal static unsafe void SetSplashSubText(TormeraManagerImpl* self, ATL.CString* subText)
	{
		TormeraComponents.IRSSplashScreen splashScreen = Module1.GetSplashScreen();
		// The CString's characters are copied into a new managed string before being passed to the
		// splash screen.
		string splashText = new string(CStringGetString((ATL.CSimpleString*)subText));
		splashScreen.splashSubText(splashText);
	}

	internal static unsafe void CloseApplication(TormeraManagerImpl* self)
	{
		// The close helper is a managed object held through the GCHandle at offset 196.
		GetCloseApplicationHelper((CloseApplicationHelperRoot*)((byte*)self + 196)).invokeCloseApplication();
	}

	internal static unsafe void MinimizeOrRestoreMainWndAsync(TormeraManagerImpl* self, [MarshalAs(UnmanagedType.U1)] bool bMinimize)
	{
		// The main-window helper is held through the handle at offset 200; the name suggests that
		// the minimize or restore work is requested here and done later.
		GetMainWindowAsyncHelper((MainWindowAsyncHelperRoot*)((byte*)self + 200)).MinimizeOrRestoreMainWndAsync(bMinimize);
	}

	internal static unsafe void MoveMainWndToBottomRightAsync(TormeraManagerImpl* self)
	{
		GetMainWindowAsyncHelper((MainWindowAsyncHelperRoot*)((byte*)self + 200)).MoveMainWndToBottomRightAsync();
	}

	internal static unsafe IScreenCapture* GetScreenCapture(TormeraManagerImpl* self)
	{
		// The component pointers are read from consecutive 4-byte slots starting at offset 96.
		return (IScreenCapture*)(*(int*)((byte*)self + 96));
	}

	internal static unsafe void SetScreenCapture(TormeraManagerImpl* self, IScreenCapture* value)
	{
		*(int*)((byte*)self - 4 + 96) = (int)value;
	}

	internal static unsafe IHookingVideoRecorder* GetHookingVideoRecorder(TormeraManagerImpl* self)
	{
		return (IHookingVideoRecorder*)(*(int*)((byte*)self + 100));
	}

	internal static unsafe void SetHookingVideoRecorder(TormeraManagerImpl* self, IHookingVideoRecorder* value)
	{
		*(int*)((byte*)self - 4 + 100) = (int)value;
	}

	internal static unsafe IConverterOptionsHelper* GetConverterOptionsHelper(TormeraManagerImpl* self)
	{
		return (IConverterOptionsHelper*)(*(int*)((byte*)self + 104));
	}

	internal static unsafe void SetConverterOptionsHelper(TormeraManagerImpl* self, IConverterOptionsHelper* value)
	{
		// When the convert capability is off, the value is ignored and the slot is not written.
		if (TormeraComponents.TormeraInfo.Instance.HasConvert)
		{
			*(int*)((byte*)self - 4 + 104) = (int)value;
		}
	}

	internal static unsafe IDVDRecorder* GetDVDRecorder(TormeraManagerImpl* self)
	{
		return (IDVDRecorder*)(*(int*)((byte*)self + 108));
	}

	internal static unsafe void SetDVDRecorder(TormeraManagerImpl* self, IDVDRecorder* pIDVDRecorder)
	{
		*(int*)((byte*)self - 4 + 108) = (int)pIDVDRecorder;
	}

	internal static unsafe IPodcast* GetPodcast(TormeraManagerImpl* self)
	{
		return (IPodcast*)(*(int*)((byte*)self + 112));
	}

	internal static unsafe void SetPodcast(TormeraManagerImpl* self, IPodcast* value)
	{
		*(int*)((byte*)self - 4 + 112) = (int)value;
	}

	internal static unsafe IPostProcessingQueue* GetPostProcessingQueue(TormeraManagerImpl* self)
	{
		return (IPostProcessingQueue*)(*(int*)((byte*)self + 116));
	}

	internal static unsafe void SetPostProcessingQueue(TormeraManagerImpl* self, IPostProcessingQueue* value)
	{
		*(int*)((byte*)self - 4 + 116) = (int)value;
	}

	internal static unsafe IEncoderFactory* GetEncoderFactory(TormeraManagerImpl* self)
	{
		return (IEncoderFactory*)(*(int*)((byte*)self + 120));
	}

	internal static unsafe void SetEncoderFactory(TormeraManagerImpl* self, IEncoderFactory* value)
	{
		*(int*)((byte*)self - 4 + 120) = (int)value;
	}

	internal static unsafe IEncodingProfiles* GetEncodingProfiles(TormeraManagerImpl* self)
	{
		return (IEncodingProfiles*)(*(int*)((byte*)self + 124));
	}

	internal static unsafe void SetEncodingProfiles(TormeraManagerImpl* self, IEncodingProfiles* value)
	{
		*(int*)((byte*)self - 4 + 124) = (int)value;
	}

	internal static unsafe INegativeFilter* GetNegativeFilter(TormeraManagerImpl* self)
	{
		return (INegativeFilter*)(*(int*)((byte*)self + 128));
	}

	internal static unsafe void SetNegativeFilter(TormeraManagerImpl* self, INegativeFilter* value)
	{
		*(int*)((byte*)self - 4 + 128) = (int)value;
	}

	internal static unsafe ITormeraAutotagger* GetAutotagger(TormeraManagerImpl* self)
	{
		return (ITormeraAutotagger*)(*(int*)((byte*)self + 132));
	}
}
