using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	internal static unsafe void ModuleLangMapDestroy(std.ModuleLangMap* map)
	{
		std.ModuleLangTreeVal* tree = (std.ModuleLangTreeVal*)map;
		ModuleLangTreeEraseHead(tree, (std.ModuleLangNodeAlloc*)map);
	}

	internal static unsafe void SetIso6391LanguageCode(CLanguageSupport* languageSupport, ATL.CString* sIso6391LanguageCode)
	{
		CStringAssign((ATL.CString*)languageSupport, sIso6391LanguageCode);
	}

	internal static unsafe CLanguageSupport.ModuleLangInfo* ModuleLangInfoAssign(CLanguageSupport.ModuleLangInfo* info, CLanguageSupport.ModuleLangInfo* source)
	{
		*(int*)info = *(int*)source;
		CStringAssign((ATL.CString*)((byte*)info + 4), (ATL.CString*)((byte*)source + 4));
		CStringAssign((ATL.CString*)((byte*)info + 8), (ATL.CString*)((byte*)source + 8));
		CStringAssign((ATL.CString*)((byte*)info + 12), (ATL.CString*)((byte*)source + 12));
		return info;
	}

	internal static unsafe std.ModuleLangNode* ModuleLangTreeBuyHeadNode(std.ModuleLangNodeAlloc* allocator)
	{
		std.ModuleLangNode* head = ModuleLangNodeAllocate(allocator, 1u);
		head->_Left = head;
		head->_Parent = head;
		head->_Right = head;
		head->_Color = 1;
		head->_Isnil = 1;
		return head;
	}

	internal static unsafe std.ModuleLangNode* ModuleLangNodeAllocate(std.ModuleLangNodeAlloc* allocator, uint count)
	{
		if (count > 119304647u)
			ThrowBadArrayNewLength();

		uint bytes = count * 36u;
		void* memory;
		if (bytes >= 4096u)
			memory = AllocateManuallyVectorAligned(bytes);
		else if (bytes != 0u)
			memory = @new(bytes);
		else
			memory = null;
		return (std.ModuleLangNode*)memory;
	}

	internal static unsafe void ModuleLangMapOwnerDestroy(std.ModuleLangMapOwner* owner)
	{
		ModuleLangMapBaseDestroy((std.ModuleLangMapBase*)owner);
	}

	internal static unsafe void ModuleLangTreeEraseTree(std.ModuleLangTreeVal* tree, std.ModuleLangNodeAlloc* allocator, std.ModuleLangNode* rootNode)
	{
		while (rootNode->_Isnil == 0)
		{
			ModuleLangTreeEraseTree(tree, allocator, rootNode->_Right);
			std.ModuleLangNode* node = rootNode;
			rootNode = rootNode->_Left;
			ModuleLangNodeFree(allocator, node);
		}
	}

	internal static unsafe void AdjustManuallyVectorAligned(void** ptr, uint* bytes)
	{
		*bytes += 35;
		void* container = ((void**)*ptr)[-1];
		uint backShift = (uint)((byte*)*ptr - (byte*)container);
		if (backShift < 4u || backShift > 35u)
			_invalid_parameter_noinfo_noreturn();
		*ptr = container;
	}

	internal static unsafe void* AllocateManuallyVectorAligned(uint bytes)
	{
		uint blockSize = bytes + 35u;
		if (blockSize <= bytes)
			ThrowBadArrayNewLength();

		void* container = @new(blockSize);
		if (container == null)
			_invalid_parameter_noinfo_noreturn();

		void* aligned = (void*)(((nint)container + 35) & ~(nint)31);
		((void**)aligned)[-1] = container;
		return aligned;
	}

	[SecurityCritical]
	internal static unsafe void delete(void* _Ptr, void* _Where, CrtTypes.__clr_placement_new_t _Placement)
	{
	}

	internal static void SetTormeraStateForCrashHandler(BelsaTra.Tormera.TormeraState tormeraState)
	{
		mTormeraStateForCrashHandler = tormeraState;
	}

	internal static void SetMaxRegTypeForCrashHandler(int maxRegType)
	{
		mMaxRegType = maxRegType;
	}

	internal static void CreateTruncatedFile(string path, string outpath, int maxLength, int maxLines)
	{
		using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
		using (StreamReader sr = new StreamReader(fs))
		{
			if (fs.Length > maxLength)
				fs.Seek(-maxLength, SeekOrigin.End);

			List<string> lines = new List<string>(sr.ReadToEnd().Split(new[] { '\n' }));
			if (fs.Length > maxLength)
				lines.RemoveAt(0);

			if (lines.Count > maxLines)
				lines = lines.GetRange(lines.Count - maxLines, maxLines);

			File.WriteAllText(outpath, String.Join("\n", lines.ToArray()));
		}
	}

	internal static void CleanupCrashHandlers()
	{
		if (crHandler_WasInstalled())
		{
			crUninstall();
		}
	}

	[SecuritySafeCritical]
	internal static unsafe DateTime GetDateTimeRoot(DateTimeRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		return (DateTime)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe DateTimeRoot* SetDateTimeRoot(DateTimeRoot* root, DateTime t)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		handle.Target = t;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeDateTimeRoot(DateTimeRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		handle.Free();
		*(IntPtr*)root = IntPtr.Zero;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe DateTimeRoot* InitDateTimeRoot(DateTimeRoot* root)
	{
		*(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		return root;
	}

	internal static unsafe int DeleteFile(char* lpFileName)
	{
		return DeleteFileW(lpFileName);
	}

	internal static unsafe IAutotag* GetAutotag(CAutotagger* autotagger)
	{
		return NewAutotagInstance();
	}

	internal static unsafe IMovieTagger* GetMovieTagger(CAutotagger* autotagger)
	{
		return NewMovieTagger();
	}

	internal static unsafe void UIntVectorDestroy(std.UIntVector* vector)
	{
		UIntVectorTidy(vector);
	}

	internal static unsafe void UIntDestroyRange(std.UIntVector* vector, uint* _First, uint* _Last)
	{
	}

	internal static unsafe uint* UIntAllocate(std.UIntAlloc* allocator, uint count)
	{
		if (count > 1073741823u)
			ThrowBadArrayNewLength();

		uint bytes = count * 4u;
		void* memory;
		if (bytes >= 4096u)
			memory = AllocateManuallyVectorAligned(bytes);
		else if (bytes != 0u)
			memory = @new(bytes);
		else
			memory = null;
		return (uint*)memory;
	}

	internal static unsafe uint* UIntUninitializedMove(uint* _First, uint* _Last, uint* _Dest, std.UIntAlloc* _Al)
	{
		UIntCopyMemmove(_First, _Last, _Dest);
		return _Dest + (_Last - _First);
	}

	internal static unsafe uint* UIntCopyMemmove(uint* _First, uint* _Last, uint* _Dest)
	{
		uint bytes = (uint)((byte*)_Last - (byte*)_First);
		memmove(_Dest, _First, bytes);
		return (uint*)((byte*)_Dest + bytes);
	}

	internal static unsafe void StringMapDestroy(std.StringMap* map)
	{
		std.StringTreeVal* tree = (std.StringTreeVal*)map;
		StringTreeEraseHead(tree, (std.StringNodeAlloc*)map);
	}

	internal static unsafe std.VectorPointers* VectorPointersInit(std.VectorPointers* pointers)
	{
		pointers->_Myfirst = null;
		pointers->_Mylast = null;
		pointers->_Myend = null;
		return pointers;
	}

	internal static unsafe std.StringNode* StringTreeBuyHeadNode(std.StringNodeAlloc* allocator)
	{
		std.StringNode* head = StringNodeAllocate(allocator, 1u);
		head->_Left = head;
		head->_Parent = head;
		head->_Right = head;
		head->_Color = 1;
		head->_Isnil = 1;
		return head;
	}

	internal static unsafe std.StringNode* StringNodeAllocate(std.StringNodeAlloc* allocator, uint count)
	{
		if (count > 178956970u)
			ThrowBadArrayNewLength();

		uint bytes = count * 24u;
		void* memory;
		if (bytes >= 4096u)
			memory = AllocateManuallyVectorAligned(bytes);
		else if (bytes != 0u)
			memory = @new(bytes);
		else
			memory = null;
		return (std.StringNode*)memory;
	}

	internal static unsafe void StringMapOwnerDestroy(std.StringMapOwner* owner)
	{
		StringMapBaseDestroy((std.StringMapBase*)owner);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringTreeLowerBoundDuplicate(std.StringTree* tree, std.StringNode* bound, ATL.CString* keyval)
	{
		if (bound->_Isnil == 0)
		{
			ATL.CSimpleString* boundKey = (ATL.CSimpleString*)&bound->_Myval;
			if (!(CStringCompare(keyval, CStringGetString(boundKey)) < 0))
				return true;
		}
		return false;
	}

	internal static unsafe void StringTreeEraseTree(std.StringTreeVal* tree, std.StringNodeAlloc* allocator, std.StringNode* rootNode)
	{
		while (rootNode->_Isnil == 0)
		{
			StringTreeEraseTree(tree, allocator, rootNode->_Right);
			std.StringNode* node = rootNode;
			rootNode = rootNode->_Left;
			StringNodeFree(allocator, node);
		}
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	internal static unsafe uint WStringFind(std.WString* str, char* ptr, uint offset)
	{
		char* end = ptr;
		while (*end != '\0')
			end++;
		uint length = (uint)(end - ptr);

		uint size = str->_Mysize;
		char* data = (char*)str;
		if (8u <= str->_Myres)
			data = *(char**)str;

		return WStringTraitsFind(data, size, offset, ptr, length);
	}

	internal static unsafe void WStringMapClear(std.WStringMap* map)
	{
		std.WStringTreeVal* tree = (std.WStringTreeVal*)map;
		std.WStringNode* head = tree->_Myhead;
		std.WStringNodeAlloc* allocator = (std.WStringNodeAlloc*)map;
		std.WStringNode* rootNode = head->_Parent;
		while (rootNode->_Isnil == 0)
		{
			WStringTreeEraseTree(tree, allocator, rootNode->_Right);
			std.WStringNode* node = rootNode;
			rootNode = rootNode->_Left;
			WStringNodeFree(allocator, node);
		}
		head->_Parent = head;
		head->_Left = head;
		head->_Right = head;
		tree->_Mysize = 0;
	}

	internal static unsafe uint WStringTraitsFind(char* haystack, uint haySize, uint startAt, char* needle, uint needleSize)
	{
		if (needleSize > haySize || startAt > haySize - needleSize)
			return uint.MaxValue;

		if (needleSize == 0u)
			return startAt;

		char* possibleMatchesEnd = haystack + (haySize - needleSize) + 1;
		for (char* matchTry = haystack + startAt; ; matchTry++)
		{
			char* found = null;
			uint remaining = (uint)(possibleMatchesEnd - matchTry);
			for (char* current = matchTry; remaining != 0u; current++, remaining--)
			{
				if (*current == *needle)
				{
					found = current;
					break;
				}
			}

			matchTry = found;
			if (matchTry == null)
				return uint.MaxValue;

			bool equal = true;
			for (uint i = 0; i < needleSize; i++)
			{
				if (matchTry[i] != needle[i])
				{
					equal = false;
					break;
				}
			}

			if (equal)
				return (uint)(matchTry - haystack);
		}
	}

	internal static unsafe std.WStringNode* WStringTreeBuyHeadNode(std.WStringNodeAlloc* allocator)
	{
		std.WStringNode* head = WStringNodeAllocate(allocator, 1u);
		head->_Left = head;
		head->_Parent = head;
		head->_Right = head;
		head->_Color = 1;
		head->_Isnil = 1;
		return head;
	}

	internal static unsafe void WStringTreeEraseTree(std.WStringTreeVal* tree, std.WStringNodeAlloc* allocator, std.WStringNode* rootNode)
	{
		while (rootNode->_Isnil == 0)
		{
			WStringTreeEraseTree(tree, allocator, rootNode->_Right);
			std.WStringNode* node = rootNode;
			rootNode = rootNode->_Left;
			WStringNodeFree(allocator, node);
		}
	}

	internal static unsafe std.WStringNode* WStringNodeAllocate(std.WStringNodeAlloc* allocator, uint count)
	{
		if (count > 59652323u)
			ThrowBadArrayNewLength();

		uint bytes = count * 72u;
		void* memory;
		if (bytes >= 4096u)
			memory = AllocateManuallyVectorAligned(bytes);
		else if (bytes != 0u)
			memory = @new(bytes);
		else
			memory = null;
		return (std.WStringNode*)memory;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WStringEquals(std.WString* str, char* ptr)
	{
		char* end = ptr;
		while (*end != '\0')
			end++;
		uint length = (uint)(end - ptr);

		uint size = str->_Mysize;
		char* data = (char*)str;
		if (8u <= str->_Myres)
			data = *(char**)str;

		if (size != length)
			return false;

		for (uint i = 0; i < size; i++)
		{
			if (data[i] != ptr[i])
				return false;
		}
		return true;
	}

	internal static unsafe void WStringMapOwnerDestroy(std.WStringMapOwner* owner)
	{
		WStringMapBaseDestroy((std.WStringMapBase*)owner);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WStringLess(std.WString* left, std.WString* right)
	{
		return WStringCompare(left, right) < 0;
	}

	internal static unsafe int WStringCompare(std.WString* left, std.WString* right)
	{
		uint rightSize = right->_Mysize;
		char* rightData = (char*)right;
		if (8u <= right->_Myres)
			rightData = *(char**)right;

		uint leftSize = left->_Mysize;
		char* leftData = (char*)left;
		if (8u <= left->_Myres)
			leftData = *(char**)left;

		return WStringTraitsCompare(leftData, leftSize, rightData, rightSize);
	}

	internal static unsafe char* WCharAllocate(std.WCharAlloc* allocator, uint count)
	{
		if (count > 2147483647u)
			ThrowBadArrayNewLength();

		uint bytes = count * 2u;
		void* memory;
		if (bytes >= 4096u)
			memory = AllocateManuallyVectorAligned(bytes);
		else if (bytes != 0u)
			memory = @new(bytes);
		else
			memory = null;
		return (char*)memory;
	}

	internal static unsafe void CSingleLockDestroy(CSingleLock* singleLock)
	{
		CSingleLockUnlock(singleLock);
	}

	internal static unsafe void WStringBufferDestroy(std.WStringVal._Bxty* buffer)
	{
	}

	internal static unsafe void WStringPairDestroy(std.WStringPair* pair)
	{
	}

	internal static unsafe void StringBufferDestroy(std.StringVal._Bxty* buffer)
	{
	}

	internal static unsafe void StringPairDestroy(std.StringPair* pair)
	{
	}

	internal static unsafe int CCDWizardFeatureIsRunning(CCDWizardFeature* feature)
	{
		return ThreadIsRunning(feature->m_pCDWizardThread) ? 1 : 0;
	}

	internal static unsafe void MediaFileInfoArraySerialize(CMediaFileInfoArray* array, CArchive* ar)
	{
		if ((ar->m_nMode & 1) == 0)
		{
			CArchiveWriteCount(ar, (uint)array->m_nSize);
		}
		else
		{
			uint newSize = CArchiveReadCount(ar);
			MediaFileInfoArraySetSize(array, (int)newSize, -1);
		}
		SerializeMediaFileInfoElements(ar, array->m_pData, array->m_nSize);
	}

	internal static unsafe void SerializeMediaFileInfoElements(CArchive* ar, _MediaFileInfo* pElements, int nCount)
	{
		const uint ElementSize = 1048u;
		const uint MaxChunk = int.MaxValue / ElementSize;

		if (nCount != 0 && pElements == null)
			AfxThrowInvalidArgException();

		uint remaining = (uint)nCount;
		byte* data = (byte*)pElements;
		if ((ar->m_nMode & 1) == 0)
		{
			while (remaining > 0u)
			{
				uint chunk = remaining < MaxChunk ? remaining : MaxChunk;
				CArchiveWrite(ar, data, chunk * ElementSize);
				remaining -= chunk;
				data += chunk * ElementSize;
			}
		}
		else
		{
			while (remaining > 0u)
			{
				uint chunk = remaining < MaxChunk ? remaining : MaxChunk;
				uint bytes = chunk * ElementSize;
				if (CArchiveRead(ar, data, bytes) != bytes)
					AfxThrowArchiveException(3, 0);
				remaining -= chunk;
				data += bytes;
			}
		}
	}

	internal static unsafe void CObjectDelete(void* p)
	{
		delete(p);
	}

	internal static unsafe void CObjectDestroy(CObject* obj)
	{
	}

	internal static unsafe int CThStartCDWizardStart(CThStartCDWizard* instance)
	{
		CTThreadObject* thread = (CTThreadObject*)instance;
		if (ThreadCreate(thread) != 0)
			return 0;

		ThreadResume(thread);
		return 1;
	}

	internal static unsafe void CThStartCDWizardStop(CThStartCDWizard* instance)
	{
		CTThreadObject* thread = (CTThreadObject*)instance;
		if (ThreadIsRunning(thread))
		{
			ThreadRequestStop(thread);
			while (ThreadResume(thread) > 1u)
			{
			}
			while (ThreadIsRunning(thread))
				Sleep(10u);
		}
	}

	internal static unsafe void InitializeParamsThreadStartCDWizard(CThStartCDWizard* instance, ATL.CString* strCDWizardPath, ATL.CString* strCDWizardIniPath, CMediaFileInfoArray* arMediaFileInfo, ATL.CString* strDirList)
	{
		CStringAssign(&instance->m_strCDWizardIniPath, strCDWizardIniPath);
		CStringAssign(&instance->m_strCDWizardPath, strCDWizardPath);
		CStringAssign(&instance->m_strDirList, strDirList);
		MediaFileInfoArrayCopy(&instance->m_arMediaFileInfo, arMediaFileInfo);
	}

	internal static unsafe void onCODisturbed(CCOInitiatorWraper* instance)
	{
		COInitiatorRootDeref(&instance->mp_CO_Initiator).onCODisturbed();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool COD_isDisturbing(CCODisturberWraper* instance, CriticalOperations.EType coType)
	{
		bool return_value;
		if (CODisturberRootValue(&instance->mp_CO_Disturber) != null)
			return_value = CODisturberRootDeref(&instance->mp_CO_Disturber).isDisturbing(ManagedInterfaces.CriticalOperationType.Recording);
		else
			return_value = false;
		return return_value;
	}

	internal static unsafe void COD_onCOInitiated(CCODisturberWraper* instance, CriticalOperations.EType coType)
	{
		if (CODisturberRootValue(&instance->mp_CO_Disturber) != null)
			CODisturberRootDeref(&instance->mp_CO_Disturber).onCOInitiated(ManagedInterfaces.CriticalOperationType.Recording);
	}

	internal static unsafe void COD_onCOFinalized(CCODisturberWraper* instance, CriticalOperations.EType coType)
	{
		if (CODisturberRootValue(&instance->mp_CO_Disturber) != null)
			CODisturberRootDeref(&instance->mp_CO_Disturber).onCOFinalized(ManagedInterfaces.CriticalOperationType.Recording);
	}

	[SecuritySafeCritical]
	internal static unsafe ManagedInterfaces.ICODisturberManaged CODisturberRootDeref(CODisturberRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		return (ManagedInterfaces.ICODisturberManaged)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ManagedInterfaces.ICODisturberManaged CODisturberRootValue(CODisturberRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		return (ManagedInterfaces.ICODisturberManaged)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe CODisturberRoot* CODisturberRootAssign(CODisturberRoot* root, ManagedInterfaces.ICODisturberManaged t)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		handle.Target = t;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void CODisturberRootFree(CODisturberRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		handle.Free();
		*(IntPtr*)root = IntPtr.Zero;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe CODisturberRoot* CODisturberRootInit(CODisturberRoot* root)
	{
		*(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		return root;
	}

	[SecuritySafeCritical]
	internal static unsafe ManagedInterfaces.ICOInitiatorManaged COInitiatorRootDeref(COInitiatorRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		return (ManagedInterfaces.ICOInitiatorManaged)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe COInitiatorRoot* COInitiatorRootAssign(COInitiatorRoot* root, ManagedInterfaces.ICOInitiatorManaged t)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		handle.Target = t;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void COInitiatorRootFree(COInitiatorRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		handle.Free();
		*(IntPtr*)root = IntPtr.Zero;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe COInitiatorRoot* COInitiatorRootInit(COInitiatorRoot* root)
	{
		*(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		return root;
	}

	internal static unsafe void PtrSetClear(std.PtrSet* set)
	{
		std.PtrTreeVal* tree = (std.PtrTreeVal*)set;
		std.PtrNode* head = tree->_Myhead;
		PtrTreeEraseTree(tree, (std.PtrNodeAlloc*)set, head->_Parent);
		head->_Parent = head;
		head->_Left = head;
		head->_Right = head;
		tree->_Mysize = 0;
	}

	internal static unsafe std.PtrNode* PtrTreeBuyHeadNode(std.PtrNodeAlloc* allocator)
	{
		std.PtrNode* head = PtrNodeAllocate(allocator, 1u);
		head->_Left = head;
		head->_Parent = head;
		head->_Right = head;
		head->_Color = 1;
		head->_Isnil = 1;
		return head;
	}

	internal static unsafe std.PtrNode* PtrNodeAllocate(std.PtrNodeAlloc* allocator, uint count)
	{
		if (count > 214748364u)
			ThrowBadArrayNewLength();

		uint bytes = count * 20u;
		void* memory;
		if (bytes >= 4096u)
			memory = AllocateManuallyVectorAligned(bytes);
		else if (bytes != 0u)
			memory = @new(bytes);
		else
			memory = null;
		return (std.PtrNode*)memory;
	}

	internal static unsafe void PtrSetOwnerDestroy(std.PtrSetOwner* owner)
	{
		PtrSetBaseDestroy((std.PtrSetBase*)owner);
	}

	internal static unsafe int CCriticalSectionInit(CCriticalSection* section)
	{
		uint dwErr;

		if (0 == InitializeCriticalSectionAndSpinCount(&section->m_sect, 0))
		{
			dwErr = GetLastError();
			if ((int)dwErr > 0)
				dwErr = (dwErr & 0x0000FFFF) | (7 << 16) | 0x80000000;

			return (int)dwErr;
		}

		return 0;
	}

	internal static void AtlThrowImpl(int hr)
	{
		const int E_OUTOFMEMORY = unchecked((int)0x8007000E);
		if (hr == E_OUTOFMEMORY)
			AfxThrowMemoryException();
		else
			AfxThrowOleException(hr);
	}

	#region strategies
	internal static unsafe void addverboseCOStrategy(CCOMediator* instance, ManagedInterfaces.ICODisturberManaged coDisturber)
	{
		((List<ManagedInterfaces.ICODisturberManaged>)DisturberListRootDeref(&instance->mp_disturberList)).Add(coDisturber);
	}

	internal static unsafe void removeverboseCOStrategy(CCOMediator* instance, ManagedInterfaces.ICODisturberManaged coDisturber)
	{
		((List<ManagedInterfaces.ICODisturberManaged>)DisturberListRootDeref(&instance->mp_disturberList)).Remove(coDisturber);
	}
	#endregion strategies
}
