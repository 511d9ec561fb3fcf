// Stand-in for boost's shared_ptr pieces: the shared_ptr layouts and the release of a shared-count block.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace boost
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ja
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct jf
	{
	}

	namespace detail
	{
		// Holds a GCHandle of its sp_counted_base.
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct shared_count
		{
		}

		internal sealed class sp_counted_base
		{
			public int use_count_ = 1;
			public int weak_count_ = 1;
			public IDisposable px;
		}
	}
}

internal unsafe partial class Module1
{
	internal static void ReleaseSharedCount(int countBlock)
	{
		GCHandle handle = (GCHandle)new IntPtr(countBlock);
		boost.detail.sp_counted_base block = (boost.detail.sp_counted_base)handle.Target;
		if (Interlocked.Decrement(ref block.use_count_) == 0)
		{
			if (block.px != null)
			{
				block.px.Dispose();
				block.px = null;
			}
			if (Interlocked.Decrement(ref block.weak_count_) == 0)
			{
				handle.Free();
			}
		}
	}
}
