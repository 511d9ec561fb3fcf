/*
 * Links the main WPF window with a separate ZenviVo.exe helper process, using WM_COPYDATA in both
 * directions. ZenviVoCommandDispatcher decodes incoming messages into main-window and player
 * commands. Outgoing state changes (player button availability, stop-all availability, startup and
 * shutdown) are packed into natively allocated COPYDATASTRUCT blocks and queued by
 * PostNotifierMessage. A background operational thread starts the helper and then sends the queued
 * blocks. The queue and stop flag share operationalLock, while the process object and the helper's
 * window handle share the lock on this. The helper's handle arrives through OnTormeraNotifierReady
 * and is cleared when the process exits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Interop;
using System.Windows;
using TormeraComponents;
using ManagedInterfaces;
using System.Threading;
using System.Runtime.ExceptionServices;

namespace ZenviVo
{
    /// <summary>
    /// Command codes read from the first four bytes of an incoming block. The numbers 1 to 7 must
    /// match what the helper sends; any other value leaves the message unhandled.
    /// </summary>
    internal enum ZenviVoCommand
    {
        ShowTormera = 1,
        ShowUpdateDialog,
        PlayerCommand,
        StopAll,
        ChangeMinimizeBehavior,
        Minimize,
        Shutdown
    }

    public partial class ZenviVoCommandDispatcher
    {
        public ZenviVoCommandDispatcher( ZenviVoNotifier zenviVoNotifier )
        {
            this.zenviVoNotifier = zenviVoNotifier;
        }

        public unsafe bool DispatchCommand(IntPtr wParam, IntPtr lParam)
        {
            // The block is read as 4-byte fields: the command at offset 0, and at offset 4 a value
            // used directly as the command's argument rather than as a buffer size. Neither wParam
            // nor the data pointer at offset 8 is read.
            tagCOPYDATASTRUCT* pCopyDataStruct = (tagCOPYDATASTRUCT*)lParam.ToPointer();
            uint commandParamSize = *(uint*)((byte*)pCopyDataStruct + 4);

            // Returning true marks the message handled for the window hook. For example, a block
            // holding 3 at offset 0 and 2 at offset 4 runs the player command whose enum value is
            // 2.
            switch ((ZenviVoCommand)(*(int*)pCopyDataStruct))
            {
                case ZenviVoCommand.ShowTormera:
                    OnShowTormera();
                    return true;
                case ZenviVoCommand.ShowUpdateDialog:
                    OnShowUpdateDialog();
                    return true;
                case ZenviVoCommand.PlayerCommand:
                    OnPlayerCommand(commandParamSize);
                    return true;
                case ZenviVoCommand.StopAll:
                    OnStopAll();
                    return true;
                case ZenviVoCommand.ChangeMinimizeBehavior:
                    OnChangeMinimizeBehavior(commandParamSize);
                    return true;
                case ZenviVoCommand.Minimize:
                    OnMinimize();
                    return true;
                case ZenviVoCommand.Shutdown:
                    OnShutdown();
                    return true;
                default:
                    return false;
            }
        }

        void OnShowTormera()
        {
            MainWndCommands.Instance.Activate();
        }

        void OnShowUpdateDialog()
        {
            MainWndCommands.Instance.activateAndShowUpdateDialog();
        }

        void OnPlayerCommand( uint commandParamSize )
        {
            PlayerControlCommands.ExecutePlayerCommand( (PlayerControlCommands.PlayerControlCommand)commandParamSize );
        }

        void OnStopAll()
        {
            MainWndCommands.Instance.StopAll();
        }

        void OnChangeMinimizeBehavior(uint commandParamSize)
        {
            // The argument is cast straight to MinimizeBehavior without a range check.
            MainWndCommands.Instance.ChangeMinimizeBehavior((MainWndCommands.MinimizeBehavior)commandParamSize);
        }

        void OnMinimize()
        {
            MainWndCommands.Instance.Minimize();
        }

        void OnShutdown()
        {
            TormeraComponents.MainWndCommands.Instance.Close();
        }        

        private ZenviVoNotifier zenviVoNotifier;
    }

    public partial class ZenviVoNotifier : IDisposable
    {
        public unsafe ZenviVoNotifier()
        {
            // Both handles start null. Until the helper reports its window, the operational thread
            // drops every block it dequeues.
            m_hZenviVoWnd = null;
            m_hMainWnd = null;

            m_OperationalThread = null;
            m_bStoppingOperationalThread = false;
            operationalLock = new Object();
            m_listCopyStruct = new List<uint>();

            listeners = new TormeraNotifierListeners();

            zenviVoCommandDispatcher = new ZenviVoCommandDispatcher( this );

            // These subscriptions forward availability changes from construction onward. Blocks
            // posted before the operational thread runs wait in m_listCopyStruct.
            GlobalPlayer.GlobalPlayerControlsDataModel.Instance.PlayerCommandStateChanged += PlayerCommandAvailabilityChanged;
            MainWndCommands.Instance.StopAllCommandAvailableChanged += StopAllCommandAvailableChanged;
            // Window events are hooked only if the WPF framework assembly is already loaded.
            // Without the hook, MainWindowSourceInitialized never runs, so the operational thread
            // is never started.
            if (AppDomain.CurrentDomain.GetAssemblies().Any(assembly => assembly.GetName().Name == "PresentationFramework"))
                HookMainWindowEvents();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Only explicit disposal stops the thread and frees queued blocks; the finalizer path
            // does nothing.
            if (disposing)
            {
                StopOperationalThread();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        ~ZenviVoNotifier()
        {
            Dispose(false);
        }

        public bool IsRunning()
        {
            // True only while a process started by this instance has not exited; a helper launched
            // any other way is not seen.
            return (GetTormeraNotifierProcess() != null);    
        }

        public void addListener(ITormeraNotifierListener listener)
        {
            listeners.add(listener);
        }

        public void removeListener(ITormeraNotifierListener listener)
        {
            listeners.remove(listener);
        }

        public void StartZenviVo(bool atTormeraStartup)
        {
            lock (this)
            {
                // The check and the launch happen under the same lock on this, so concurrent
                // callers start at most one helper.
                if (GetTormeraNotifierProcess() != null)
                    return;

                var zenviVoProcess = new Process();
                // The executable is looked for next to this assembly's file; CodeBase is turned
                // into a local path through Uri.
                zenviVoProcess.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ZenviVoNotifier).Assembly.CodeBase).LocalPath), "ZenviVo.exe");
                zenviVoProcess.StartInfo.Arguments = atTormeraStartup ? "/startup" : string.Empty;
                zenviVoProcess.StartInfo.UseShellExecute = false;
                // Exited fires only with EnableRaisingEvents set; its handler clears the window
                // handle and notifies listeners.
                zenviVoProcess.EnableRaisingEvents = true;
                zenviVoProcess.Exited += zenviVoProcess_Exited;
                zenviVoProcess.Start();
                // The field is assigned only after Start succeeds; if Start throws, it keeps its
                // previous value.
                m_zenviVoProcess = zenviVoProcess;
            }
        }

        public void StopZenviVo()
        {
            Process zenviVoProcess = GetTormeraNotifierProcess();
            if (zenviVoProcess == null)
                return;

            // Kill and then wait, so the process has ended by the time this returns.
            // GetTormeraNotifierProcess then yields null, and the Exited handler does the rest of
            // the cleanup.
            zenviVoProcess.Kill();
            zenviVoProcess.WaitForExit();
        }

        public unsafe void OnTormeraNotifierReady(IntPtr hWnd)
        {
            // From this point, SendMessage delivers dequeued blocks instead of discarding them.
            SetAudialNotifierWnd((HWND__*)hWnd.ToPointer());
        }

        public Process GetTormeraNotifierProcess()
        {
            lock (this)
            {
                // HasExited becomes true once the process ends, so a dead process reads as null
                // without the field being cleared.
                if (m_zenviVoProcess == null || m_zenviVoProcess.HasExited)
                    return null;
                return m_zenviVoProcess;
            }
        }

        private void HookMainWindowEvents()
        {
            // Application.Current and its MainWindow must already exist when the notifier is
            // constructed.
            Window mainWindow = Application.Current.MainWindow;
            mainWindow.SourceInitialized += MainWindowSourceInitialized;
            mainWindow.Loaded += MainWindowLoaded;
            mainWindow.Closed += MainWindowClosed;
        }

        // private methods

        private void PlayerCommandAvailabilityChanged(object sender, EventArgs e)
        {
            GlobalPlayer.PlayerCommandState playerCommandState = GlobalPlayer.GlobalPlayerControlsDataModel.Instance.PlayerCommandState;
            PlayerFunctionAvailable(
                playerCommandState.PlayCommandEnabled,
                playerCommandState.StopCommandEnabled,
                playerCommandState.PauseCommandEnabled,
                playerCommandState.NextCommandEnabled,
                playerCommandState.PreviousCommandEnabled,
                playerCommandState.IsPaused);
        }

        private void StopAllCommandAvailableChanged(object sender, EventArgs e)
        {
            StopAllAvailable(MainWndCommands.Instance.StopAllCommandAvailable);
        }

        private unsafe void MainWindowSourceInitialized(object sender, EventArgs e)
        {
            var windowInteropHelper = new WindowInteropHelper(Application.Current.MainWindow);
            // Kept so that each WM_COPYDATA can pass it as wParam, the sending window's handle.
            m_hMainWnd = (HWND__ *) windowInteropHelper.Handle.ToPointer();
            var hwndSource = HwndSource.FromHwnd((IntPtr)m_hMainWnd);
            HwndSourceHook hwndSourceHook = new HwndSourceHook(HwndSourceHookHandler);
            // Routes every message for the main window through HwndSourceHookHandler on the UI
            // thread.
            hwndSource.AddHook(hwndSourceHook);
            m_OperationalThread = new Thread(OperationalThreadFunc);
            m_OperationalThread.SetApartmentState(ApartmentState.STA);
            // As a background thread, it does not keep the process alive when the application
            // exits.
            m_OperationalThread.IsBackground = true;
            m_OperationalThread.Start();

            // Queued right after the thread starts. Like any block, it reaches the helper only if
            // the helper's window handle is set by the time the thread sends it; otherwise it is
            // discarded.
            InitiatingStartup();
        }

        private void MainWindowLoaded(object sender, RoutedEventArgs e)
        {
            StartupComplete();
        }

        private void MainWindowClosed(object sender, EventArgs e)
        {
            ShuttingDown();
        }

        private void PlayerFunctionAvailable(bool play, bool stop, bool pause, bool next, bool previous, bool isPaused)
        {
            // Six flags in a fixed order (play, stop, pause, next, previous, isPaused), sent as
            // one byte each.
            PostNotifierMessage(NotifierMessage.PlayerFunctionAvailable, new bool[] { play, stop, pause, next, previous, isPaused });
        }

        private void StopAllAvailable(bool available)
        {
            PostNotifierMessage(NotifierMessage.StopAllAvailable, new bool[] { available });
        }

        private void InitiatingStartup()
        {
            // An empty array posts a block with count 0 and a data field of 0; no flag buffer is
            // allocated.
            PostNotifierMessage(NotifierMessage.InitiatingStartup, new bool[0]);
        }

        private void StartupComplete()
        {
            PostNotifierMessage(NotifierMessage.StartupComplete, new bool[0]);
        }

        private void ShuttingDown()
        {
            PostNotifierMessage(NotifierMessage.ShuttingDown, new bool[0]);
        }

        private unsafe void PostNotifierMessage(NotifierMessage message, bool[] flags)
        {
            // Builds a 12-byte block: message code at offset 0, flag count at 4, flag-buffer
            // address at 8. For example, StopAllAvailable(true) gives 2, 1 and a one-byte buffer
            // holding 1.
            tagCOPYDATASTRUCT* pCopyDataStruct = (tagCOPYDATASTRUCT*)Module1.@new(12u);
            int data = 0;
            if (flags.Length > 0)
            {
                byte* pData = (byte*)Module1.@new((uint)flags.Length);
                for (int i = 0; i < flags.Length; ++i)
                {
                    pData[i] = flags[i] ? (byte)1 : (byte)0;
                }
                data = (int)pData;
            }
            *(int*)pCopyDataStruct = (int)message;
            *(int*)((byte*)pCopyDataStruct + 4) = flags.Length;
            *(int*)((byte*)pCopyDataStruct + 8) = data;

            // Once queued, the block is freed by the operational thread or by
            // StopOperationalThread. If the queue is already gone, both allocations are freed here
            // instead.
            if (!PostMessageW(pCopyDataStruct))
            {
                if (data != 0)
                {
                    Module1.delete((void*)data);
                }
                Module1.delete((void*)pCopyDataStruct, 12u);
            }
            GC.KeepAlive(this);
        }

        private unsafe void SendMessage(tagCOPYDATASTRUCT* pCopyDataStruct)
        {
            HWND__* hZenviVoWnd = GetZenviVoWnd();
            // With no helper window known, the block is not sent, and the caller still frees it,
            // so the notice is lost.
            if (hZenviVoWnd != null)
            {
                // SendMessageW returns only after the helper has handled the message, so the
                // caller can free the block right after this call.
                Module1.SendMessageW(hZenviVoWnd, WM_COPYDATA, (uint)m_hMainWnd, (int)pCopyDataStruct);
            }
            GC.KeepAlive(this);
        }

        private void zenviVoProcess_Exited(object sender, EventArgs e)
        {

            // The handle is cleared before listeners hear of the exit, so later sends find no
            // window and skip sending.
            InvalidateZenviVoWnd();

            listeners.notifyTormeraNotifierStopped();
        }
                
        private unsafe bool PostMessageW(tagCOPYDATASTRUCT* pCopyDataStruct)
        {
            bool boRet = false;

            lock (operationalLock)
            {
                // A null list means the thread has been stopped; returning false tells the caller
                // to free the block itself.
                if (m_listCopyStruct != null)
                {
                    m_listCopyStruct.Add((UInt32)pCopyDataStruct);
                    boRet = true;
                }
            }
            return boRet;
        }

        private unsafe void SetAudialNotifierWnd(HWND__* hWnd)
        {
            // Uses the same lock on this as StartZenviVo and GetTormeraNotifierProcess.
            Monitor.Enter(this);

            m_hZenviVoWnd = hWnd;
 
            Monitor.Exit(this);
        }

        private unsafe HWND__* GetZenviVoWnd()
        {
            Monitor.Enter(this);

            HWND__* hwndRet = m_hZenviVoWnd;

            Monitor.Exit(this);

            return hwndRet;
        }

        private unsafe void InvalidateZenviVoWnd()
        {
            Monitor.Enter(this);

            m_hZenviVoWnd = null;

            Monitor.Exit(this);
        }

        private IntPtr HwndSourceHookHandler(System.IntPtr hwnd, Int32 msg, System.IntPtr wParam, System.IntPtr lParam, ref Boolean handled)
        {
            // Other messages pass through untouched, and the return value is 0 whether or not the
            // command was handled.
            if (msg == WM_COPYDATA)
            {
                handled = zenviVoCommandDispatcher.DispatchCommand(wParam, lParam);
            }
            return (IntPtr)0;
        }

        private unsafe void StopOperationalThread()
        {
            // Returns early if the window never reached SourceInitialized, or on a second call,
            // because the field is nulled below.
            if (m_OperationalThread == null)
                return;

            Monitor.Enter(operationalLock);
            // The thread checks this flag only at the top of its outer loop, so Join may wait for
            // the current drain plus up to one 150 ms sleep.
            m_bStoppingOperationalThread = true;
            Monitor.Exit(operationalLock);

            m_OperationalThread.Join();
            m_OperationalThread = null;

            Monitor.Enter(operationalLock);
            // Blocks queued after the thread's last drain are freed unsent: first the flag buffer
            // when offset 8 is non-zero, then the 12-byte header.
            for (int i = 0; i < m_listCopyStruct.Count; ++i)
            {
                var copyDataStruct = m_listCopyStruct[i];
                if (*(int*)((byte*)copyDataStruct + 8) != 0)
                {
                    Module1.delete((void*)*(int*)((byte*)copyDataStruct + 8));
                }
                Module1.delete((void*)copyDataStruct, 12u);
            }
            m_listCopyStruct.Clear();
            // With the list nulled, later PostMessageW calls fail and each poster frees its own
            // block instead of queuing it.
            m_listCopyStruct = null;
            Monitor.Exit(operationalLock);

            GC.KeepAlive(this);
        }


        private unsafe void OperationalThreadFunc()
        {
            // Launches the helper before the send loop; this does nothing if a helper started by
            // this instance is still running.
            StartZenviVo(true);

            while (true)
            {
                Monitor.Enter(operationalLock);

                bool boStopping = m_bStoppingOperationalThread;
                Monitor.Exit(operationalLock);
                if (boStopping)
                    break;

                // Drains the queue oldest-first, one block per lock, so posters are never held up
                // while a send is in progress.
                while (true)
                {
                    tagCOPYDATASTRUCT* transmittedData = null;
                    
                    Monitor.Enter(operationalLock);
                    if (m_listCopyStruct != null && m_listCopyStruct.Count > 0)
                    {
                        transmittedData = (tagCOPYDATASTRUCT*)(m_listCopyStruct[0]);
                        m_listCopyStruct.RemoveAt(0);
                    }                    
                    
                    Monitor.Exit(operationalLock);

                    if (transmittedData == null)
                        break;

                    // The block is sent synchronously, then both allocations are freed whether or
                    // not a helper window received it.
                    SendMessage(transmittedData);

                    if (*(int*)((byte*)transmittedData + 8) != 0)
                    {
                        Module1.delete((void*)*(int*)((byte*)transmittedData + 8));
                    }
                    Module1.delete((void*)transmittedData, 12u);
                }

                // Polling interval: a posted notice can wait about 150 ms, plus the time taken by
                // earlier sends.
                Thread.Sleep(150);
            }
            GC.KeepAlive(this);
        }

        private const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Codes written at offset 0 of outgoing blocks; the helper must read the same numbers 1 to
        /// 5.
        /// </summary>
        private enum NotifierMessage
        {
            PlayerFunctionAvailable = 1,
            StopAllAvailable,
            InitiatingStartup,
            StartupComplete,
            ShuttingDown
        }

        /// <summary>
        /// Queue of block addresses, guarded by operationalLock together with the stop flag; it is
        /// null after StopOperationalThread.
        /// </summary>
        List<UInt32> m_listCopyStruct;
        Object operationalLock;

        ZenviVoCommandDispatcher zenviVoCommandDispatcher;

        Thread m_OperationalThread;
        bool m_bStoppingOperationalThread;

        TormeraNotifierListeners listeners;

        Process m_zenviVoProcess;

        /// <summary>
        /// Helper's window handle, set by OnTormeraNotifierReady and cleared on process exit;
        /// guarded by the lock on this.
        /// </summary>
        private unsafe HWND__* m_hZenviVoWnd;
        private unsafe HWND__* m_hMainWnd;
    }
}
