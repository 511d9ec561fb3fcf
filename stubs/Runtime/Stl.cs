// Stand-in for the MSVC STL instantiations the native code uses: the trees of its maps and sets, vector<unsigned int> and wstring.
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 36)]
	internal unsafe struct ModuleLangNode
	{
		internal ModuleLangNode* _Left;
		internal ModuleLangNode* _Parent;
		internal ModuleLangNode* _Right;
		internal byte _Color;
		internal byte _Isnil;
		internal fixed int _Myval[5];
	}

	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct ModuleLangTreeVal
	{
		internal ModuleLangNode* _Myhead;
		internal uint _Mysize;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct ModuleLangNodeAlloc
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct ModuleLangMap
	{
		internal ModuleLangTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct ModuleLangMapBase
	{
		internal ModuleLangTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct ModuleLangMapOwner
	{
		internal ModuleLangTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct StringPair
	{
		internal ATL.CString first;
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct StringNode
	{
		internal StringNode* _Left;
		internal StringNode* _Parent;
		internal StringNode* _Right;
		internal byte _Color;
		internal byte _Isnil;
		internal StringPair _Myval;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct StringTreeVal
	{
		internal StringNode* _Myhead;
		internal uint _Mysize;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StringNodeAlloc
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StringTree
	{
		internal StringTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StringMap
	{
		internal StringTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StringMapBase
	{
		internal StringTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StringMapOwner
	{
		internal StringTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StringVal
	{
		[StructLayout(LayoutKind.Sequential)]
		internal struct _Bxty
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct WString
	{
		internal fixed char _Buf[8];
		internal uint _Mysize;
		internal uint _Myres;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct WStringVal
	{
		[StructLayout(LayoutKind.Sequential)]
		internal struct _Bxty
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct WStringPair
	{
		internal WString first;
	}

	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal unsafe struct WStringNode
	{
		internal WStringNode* _Left;
		internal WStringNode* _Parent;
		internal WStringNode* _Right;
		internal byte _Color;
		internal byte _Isnil;
		internal WStringPair _Myval;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct WStringTreeVal
	{
		internal WStringNode* _Myhead;
		internal uint _Mysize;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct WStringNodeAlloc
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct WStringMap
	{
		internal WStringTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct WStringMapBase
	{
		internal WStringTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct WStringMapOwner
	{
		internal WStringTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct WCharAlloc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal unsafe struct PtrNode
	{
		internal PtrNode* _Left;
		internal PtrNode* _Parent;
		internal PtrNode* _Right;
		internal byte _Color;
		internal byte _Isnil;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct PtrTreeVal
	{
		internal PtrNode* _Myhead;
		internal uint _Mysize;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct PtrNodeAlloc
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct PtrSet
	{
		internal PtrTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct PtrSetBase
	{
		internal PtrTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct PtrSetOwner
	{
		internal PtrTreeVal _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct VectorPointers
	{
		internal void* _Myfirst;
		internal void* _Mylast;
		internal void* _Myend;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct UIntVector
	{
		internal VectorPointers _Mypair;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct UIntAlloc
	{
	}
}

internal unsafe partial class Module1
{
	internal static void ModuleLangMapBaseDestroy(std.ModuleLangMapBase* map)
	{
		ModuleLangTreeEraseHead((std.ModuleLangTreeVal*)map, (std.ModuleLangNodeAlloc*)map);
	}

	internal static void ModuleLangTreeEraseHead(std.ModuleLangTreeVal* tree, std.ModuleLangNodeAlloc* allocator)
	{
		ModuleLangTreeEraseTree(tree, allocator, tree->_Myhead->_Parent);
		delete(tree->_Myhead, 36u);
	}

	internal static void ModuleLangNodeFree(std.ModuleLangNodeAlloc* allocator, std.ModuleLangNode* node)
	{
		CLanguageSupport.ModuleLangInfo* info = (CLanguageSupport.ModuleLangInfo*)(node->_Myval + 1);
		CStringDestroy((ATL.CString*)((byte*)info + 4));
		CStringDestroy((ATL.CString*)((byte*)info + 8));
		CStringDestroy((ATL.CString*)((byte*)info + 12));
		delete(node, 36u);
	}

	internal static void StringMapBaseDestroy(std.StringMapBase* map)
	{
		StringTreeEraseHead((std.StringTreeVal*)map, (std.StringNodeAlloc*)map);
	}

	internal static void StringTreeEraseHead(std.StringTreeVal* tree, std.StringNodeAlloc* allocator)
	{
		StringTreeEraseTree(tree, allocator, tree->_Myhead->_Parent);
		delete(tree->_Myhead, 24u);
	}

	internal static void StringNodeFree(std.StringNodeAlloc* allocator, std.StringNode* node)
	{
		CStringDestroy((ATL.CString*)&node->_Myval);
		delete(node, 24u);
	}

	internal static void WStringMapBaseDestroy(std.WStringMapBase* map)
	{
		std.WStringTreeVal* tree = (std.WStringTreeVal*)map;
		WStringTreeEraseTree(tree, (std.WStringNodeAlloc*)map, tree->_Myhead->_Parent);
		delete(tree->_Myhead, 72u);
	}

	internal static void WStringNodeFree(std.WStringNodeAlloc* allocator, std.WStringNode* node)
	{
		std.WString* key = &node->_Myval.first;
		if (8u <= key->_Myres)
			DeallocateVectorStorage(*(void**)key, (key->_Myres + 1u) * 2u);
		delete(node, 72u);
	}

	internal static int WStringTraitsCompare(char* left, uint leftSize, char* right, uint rightSize)
	{
		uint count = leftSize < rightSize ? leftSize : rightSize;
		for (uint i = 0; i < count; i++)
		{
			if (left[i] != right[i])
				return left[i] < right[i] ? -1 : 1;
		}

		if (leftSize < rightSize)
			return -1;
		if (leftSize > rightSize)
			return 1;
		return 0;
	}

	internal static void PtrSetBaseDestroy(std.PtrSetBase* set)
	{
		std.PtrTreeVal* tree = (std.PtrTreeVal*)set;
		PtrTreeEraseTree(tree, (std.PtrNodeAlloc*)set, tree->_Myhead->_Parent);
		delete(tree->_Myhead, 20u);
	}

	internal static void PtrTreeEraseTree(std.PtrTreeVal* tree, std.PtrNodeAlloc* allocator, std.PtrNode* rootNode)
	{
		while (rootNode->_Isnil == 0)
		{
			PtrTreeEraseTree(tree, allocator, rootNode->_Right);
			std.PtrNode* node = rootNode;
			rootNode = rootNode->_Left;
			delete(node, 20u);
		}
	}

	internal static void UIntVectorTidy(std.UIntVector* vector)
	{
		std.VectorPointers* pointers = (std.VectorPointers*)vector;
		uint* first = (uint*)pointers->_Myfirst;
		if (first == null)
			return;

		UIntDestroyRange(vector, first, (uint*)pointers->_Mylast);
		DeallocateVectorStorage(first, (uint)((byte*)pointers->_Myend - (byte*)first));
		VectorPointersInit(pointers);
	}
}
