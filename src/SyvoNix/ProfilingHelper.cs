/*
 * Records startup and run-time profiling by holding two native scoped traces, one for the
 * show-dialog phase and one for the running phase, along with the time main was entered and tick
 * counts reported by the starter. StartShowDialogProfiling creates both traces, NotifyShutdown
 * marks only the running one, and release ends and deletes whichever trace exists.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using BelsaTra.BaseServices.DebugUtils;

internal class ProfilingHelper : IDisposable
{
	private DateTime mainEnteredTimeStamp;

	private unsafe ScopedTrace* showDialogScopedTrace;

	private unsafe ScopedTrace* runningScopedTrace;

	private int m_starterElapsedTicks;

	private int m_preloadCompletedElapsedTicks;

	private static string STARTUP_COMPLETE_KEY_NAME = "HKEY_CURRENT_USER\\Software\\BelsaTra\\Starter";

	private static string STARTUP_COMPLETE_VALUE_NAME = "StartupComplete";

	public unsafe ProfilingHelper(DateTime _mainEnteredTimeStamp)
	{
		this.mainEnteredTimeStamp = _mainEnteredTimeStamp;
		this.showDialogScopedTrace = null;
		this.runningScopedTrace = null;
		this.m_starterElapsedTicks = 0;
		this.m_preloadCompletedElapsedTicks = 0;
	}

	~ProfilingHelper()
	{
		this.Dispose(false);
	}

	private void OnDisposing()
	{
		this.ReleaseScopedTraces();
	}

	private unsafe void ReleaseScopedTraces()
	{
		// Each trace is ended before its memory is deleted with size 24 and nulled, so releasing
		// twice does nothing.
		if (this.showDialogScopedTrace != null)
		{
			Module1.ScopedTraceEnd(this.showDialogScopedTrace);
			Module1.delete((void*)this.showDialogScopedTrace, 24u);
			this.showDialogScopedTrace = null;
		}
		if (this.runningScopedTrace != null)
		{
			Module1.ScopedTraceEnd(this.runningScopedTrace);
			Module1.delete((void*)this.runningScopedTrace, 24u);
			this.runningScopedTrace = null;
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Only stores the two tick counts.
	/// </summary>
	public void SetStarterElapsedTicks(int starterElapsedTicks, int preloadElapsedTicks)
	{
		this.m_starterElapsedTicks = starterElapsedTicks;
		this.m_preloadCompletedElapsedTicks = preloadElapsedTicks;
	}

	public unsafe void StartShowDialogProfiling()
	{
		// Both traces start together: the show-dialog one under the first label and the running
		// one under the second.
		this.showDialogScopedTrace = ScopedTrace.Construct((ScopedTrace*)Module1.@new(24u), "Tormera show dialog");
		this.runningScopedTrace = ScopedTrace.Construct((ScopedTrace*)Module1.@new(24u), "Tormera running");
		GC.KeepAlive(this);
	}

	public unsafe void NotifyShutdown()
	{
		// Before StartShowDialogProfiling has run there is no running trace, and this call does
		// nothing.
		if (this.runningScopedTrace != null)
		{
			Module1.ScopedTraceSetShutdown(this.runningScopedTrace);
		}
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both paths end in ReleaseScopedTraces.
		if (disposing)
		{
			this.OnDisposing();
		}
		else
		{
			this.ReleaseScopedTraces();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
