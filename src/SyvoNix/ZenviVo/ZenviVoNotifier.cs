using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Interop;
using System.Windows;
using TormeraComponents;
using ManagedInterfaces;
using System.Threading;
using System.Runtime.ExceptionServices;

namespace ZenviVo
{
    public partial class ZenviVoCommandDispatcher
    {
        public ZenviVoCommandDispatcher( ZenviVoNotifier zenviVoNotifier )
        {
            this.zenviVoNotifier = zenviVoNotifier;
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
            m_hZenviVoWnd = null;
            m_hMainWnd = null;

            m_OperationalThread = null;
            m_bStoppingOperationalThread = false;
            operationalLock = new Object();
            m_listCopyStruct = new List<uint>();

            listeners = new TormeraNotifierListeners();

            zenviVoCommandDispatcher = new ZenviVoCommandDispatcher( this );
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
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

        // private methods

        private void PlayerCommandAvailabilityChanged(object sender, EventArgs e)
        {
            GlobalPlayer.PlayerCommandState playerCommandState = null;
            playerCommandState = GlobalPlayer.GlobalPlayerControlsDataModel.Instance.PlayerCommandState;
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
            m_hMainWnd = (HWND__ *) windowInteropHelper.Handle.ToPointer();
            var hwndSource = HwndSource.FromHwnd((IntPtr)m_hMainWnd);
            HwndSourceHook hwndSourceHook = new HwndSourceHook(HwndSourceHookHandler);
            hwndSource.AddHook(hwndSourceHook);
            m_OperationalThread = new Thread(OperationalThreadFunc);
            m_OperationalThread.SetApartmentState(ApartmentState.STA);
            m_OperationalThread.IsBackground = true;
            m_OperationalThread.Start();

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

        private void zenviVoProcess_Exited(object sender, EventArgs e)
        {

            InvalidateZenviVoWnd();

            listeners.notifyTormeraNotifierStopped();
        }
                
        private unsafe bool PostMessageW(tagCOPYDATASTRUCT* pCopyDataStruct)
        {
            bool boRet = false;

            lock (operationalLock)
            {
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
            Monitor.Enter(this);

            m_hZenviVoWnd = hWnd;
 
            Monitor.Exit(this);
        }

        private unsafe HWND__* GetZenviVoWnd()
        {
            HWND__* hwndRet = null;

            Monitor.Enter(this);

            hwndRet = m_hZenviVoWnd;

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
            if (msg == WM_COPYDATA)
            {
                handled = zenviVoCommandDispatcher.DispatchCommand(wParam, lParam);
            }
            return (IntPtr)0;
        }

        private unsafe void StopOperationalThread()
        {
            if (m_OperationalThread == null)
                return;

            Monitor.Enter(operationalLock);
            m_bStoppingOperationalThread = true;
            Monitor.Exit(operationalLock);

            m_OperationalThread.Join();
            m_OperationalThread = null;

            Monitor.Enter(operationalLock);
            for (int i = 0; i < m_listCopyStruct.Count; ++i)
            {
                var copyDataStruct = m_listCopyStruct[i];
                Module1.delete((void*)copyDataStruct, 12u);
            }
            m_listCopyStruct.Clear();
            m_listCopyStruct = null;
            Monitor.Exit(operationalLock);

            GC.KeepAlive(this);
        }


        private unsafe void OperationalThreadFunc()
        {
            StartZenviVo(true);

            while (true)
            {
                bool boStopping = false;
                Monitor.Enter(operationalLock);

                boStopping = m_bStoppingOperationalThread;
                Monitor.Exit(operationalLock);
                if (boStopping)
                    break;

                while (true)
                {
                    tagCOPYDATASTRUCT* temp = null;
                    
                    Monitor.Enter(operationalLock);
                    if (m_listCopyStruct != null && m_listCopyStruct.Count > 0)
                    {
                        temp = (tagCOPYDATASTRUCT*)(m_listCopyStruct[0]);
                        m_listCopyStruct.RemoveAt(0);
                    }                    
                    
                    Monitor.Exit(operationalLock);

                    if (temp == null)
                        break;

                    tagCOPYDATASTRUCT* transmittedData = null;
                    transmittedData = temp;
                    temp = null;
                    SendMessage(transmittedData);

                    if (*(int*)((byte*)transmittedData + 8) != 0)
                    {
                        Module1.cmd(*(int*)((byte*)transmittedData + 8));
                    }
                    Module1.delete((void*)transmittedData, 12u);
                }

                Thread.Sleep(150);
            }
            GC.KeepAlive(this);
        }

        private const int WM_COPYDATA = 0x004A;

        List<UInt32> m_listCopyStruct;
        Object operationalLock;

        ZenviVoCommandDispatcher zenviVoCommandDispatcher;

        Thread m_OperationalThread;
        bool m_bStoppingOperationalThread;

        TormeraNotifierListeners listeners;

        private unsafe HWND__* m_hZenviVoWnd;
        private unsafe HWND__* m_hMainWnd;
    }
}
