// Stand-in for the BelsaTra profiling library: ScopedTrace, which traces how long a scope took.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace BelsaTra.BaseServices.DebugUtils
{
	// +0 GCHandle of the name, +4 shutdown flag, +8 start timestamp.
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ScopedTrace
	{
		internal static unsafe ScopedTrace* Construct(ScopedTrace* self, string name)
		{
			*(int*)self = ((IntPtr)GCHandle.Alloc(name)).ToInt32();
			*(int*)((byte*)self + 4) = 0;
			*(long*)((byte*)self + 8) = Stopwatch.GetTimestamp();
			return self;
		}
	}
}

internal unsafe partial class Module1
{
	internal static void ScopedTraceEnd(BelsaTra.BaseServices.DebugUtils.ScopedTrace* trace)
	{
		long elapsed = (Stopwatch.GetTimestamp() - *(long*)((byte*)trace + 8)) * 1000L / Stopwatch.Frequency;
		GCHandle name = (GCHandle)new IntPtr(*(int*)trace);
		string line = (string)name.Target + ": " + elapsed + " ms";
		if (*(int*)((byte*)trace + 4) != 0)
		{
			line += " (ended at shutdown)";
		}
		Trace.WriteLine(line);
		name.Free();
		*(int*)trace = 0;
	}

	internal static void ScopedTraceSetShutdown(BelsaTra.BaseServices.DebugUtils.ScopedTrace* trace)
	{
		*(int*)((byte*)trace + 4) = 1;
	}
}
