/*
 * Central managed kernel that creates and owns the application's service objects: the features
 * validator, the TormeraInterfaces registry, the native manager and disk space checker, the main
 * WPF window, the notifier and the component list. Most public members pass the call on to one of
 * these objects or to Module1, and many skip the call when the target is null. The kernel also
 * acts as the license listener and turns view-change notifications into an application restart.
 * Construction order matters because the validator and the native manager are stored into the
 * registry, and Dispose frees the native objects with the sizes they were allocated with.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using log4net;
using BelsaTra.BaseServices.DebugUtils;
using BelsaTra.Utils;
using BelsaTra.Tormera;
using System.Collections.Generic;

using TormeraComponents;
using TormeraComponents.TormeraSessions;
using ManagedConfig;
using ManagedInterfaces;
using ZenviVo;
using PluginsManager;
using eSampleRate = AudioCutterCoreManaged.ESampleRate;
using eBitsPerSample = AudioCutterCoreManaged.EBitsPerSample;
using eChannelMode = AudioCutterCoreManaged.EChannelMode;
using CaptureCore;
using PostProcessing;
using Dialog_API;

namespace SyvoNix
{
    public partial class ManagedKernel : SyvoNixBase, IUnmanagedFeatures, IRSManagedLicenseManagerListener, IDisposable
    {
        /// <summary>
        /// Shared registry returned by GetTormeraInterfaces and GetTormeraInterfacesCollector; it
        /// also holds the native manager pointer that Dispose frees.
        /// </summary>
        private TormeraInterfaces tormeraInterfacesImpl;
        private ZenviVoNotifier zenviVoNotifier;
        private FeaturesValidator featuresValidatorImpl;
        /// <summary>
        /// Null until SetMainEnteredTime creates it.
        /// </summary>
        private ProfilingHelper m_profilingHelper;
        private PluginsManagerComponent pluginsManagerComponent;
        private EncodingProfiles.EncodingProfilesComponent encodingProfilesComponent;
        private unsafe CTormeraDiskSpaceChecker* m_pTormeraDiskSpaceChecker;
        private unsafe CKernelConfigListener* m_pKernelConfigListener;
        private unsafe CTormeraWpfWrapper* m_pWpfWrapper;
        private unsafe HWND__* tormeraWpfWindowHwnd;
        private unsafe CTormeraCmdLineParser* m_pCommandLine;
        private unsafe CTormeraHelp* m_pTormeraHelp;
        private unsafe CCOMediator* m_pCOMediator;
        private unsafe CDriverOnDemandManager* m_pDriverOnDemandManager;
        private unsafe CJobSectionManager* m_pJobSectionManager;
        private unsafe CLanguageSupport* m_pLanguageSupport;
        private unsafe CSystemWideFlag* m_pAppRunning;
        private unsafe boost.SharedPtr* m_pGlobalDownloaderSP;
        private unsafe CUDESignalSender* m_pUDESignalSender;
        private unsafe ATL.CString* invalidTempFolder;
        private bool showSplashScreen;
        private bool checkForCompatibilityMode;
        private unsafe CRingtoneCreator* m_pRCInstance;
        private unsafe CCDWizardFeature* m_pCDWizard;
        /// <summary>
        /// Startup tick count passed to SetMainEnteredTime; this class only stores it.
        /// </summary>
        private int m_ticksAtStartup;
        private IAudioCutter audioCutter;
        private IFingerPrintManager fingerprintManager;
        private TormeraWpfMainWindow tormeraWpfWindow;
        internal TormeraComponentsList tormeraComponentsList;

        public unsafe ManagedKernel()
        {
            // Created before the registry so it can be registered there straight away.
            featuresValidatorImpl = new FeaturesValidator();
            tormeraInterfacesImpl = new TormeraInterfaces(this);
            tormeraInterfacesImpl.setFeaturesValidator(featuresValidatorImpl);
            // Native manager allocated with size 208 and initialized; Dispose frees it with the
            // same size.
            tormeraInterfacesImpl.m_pTormeraManagerImpl = Module1.InitTormeraManager((TormeraManagerImpl*)Module1.@new(208u));
            LicenseValidatorImpl.CreateInstance();
            tormeraWpfWindow = new TormeraWpfMainWindow();
            zenviVoNotifier = new ZenviVoNotifier();
            fingerprintManager = new FingerprintManagerWrapper();
            tormeraComponentsList = new TormeraComponentsList();
            // The disk space checker receives DialogAPI's showDiskSpaceNotification as the
            // callback for its notifications.
            m_pTormeraDiskSpaceChecker = Module1.InitDiskSpaceChecker((CTormeraDiskSpaceChecker*)Module1.@new(4u), DialogAPI.Instance.showDiskSpaceNotification);
        }

        public unsafe void Dispose()
        {
            // Profiling learns of the shutdown before its traces are released, so the running
            // trace gets its shutdown mark.
            if (m_profilingHelper != null)
            {
                m_profilingHelper.NotifyShutdown();
                m_profilingHelper.Dispose();
                m_profilingHelper = null;
            }
            zenviVoNotifier.Dispose();
            featuresValidatorImpl.Dispose();
            // Each native pointer is freed, deleted with its allocation size and set to null, so a
            // repeated Dispose skips it.
            if (m_pTormeraDiskSpaceChecker != null)
            {
                Module1.FreeDiskSpaceChecker(m_pTormeraDiskSpaceChecker);
                Module1.delete((void*)m_pTormeraDiskSpaceChecker, 4u);
                m_pTormeraDiskSpaceChecker = null;
            }
            if (tormeraInterfacesImpl.m_pTormeraManagerImpl != null)
            {
                Module1.FreeTormeraManager(tormeraInterfacesImpl.m_pTormeraManagerImpl);
                Module1.delete((void*)tormeraInterfacesImpl.m_pTormeraManagerImpl, 208u);
                tormeraInterfacesImpl.m_pTormeraManagerImpl = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Listener callback reached through FeaturesValidator.ChangeViewFromBuyNowDialog when a
        /// restart is requested, once registerLicenseManagerListener has registered this kernel.
        /// </summary>
        public void restartTormeraOnActiveViewChanged()
        {
            TormeraView.Instance.restartTormera();
        }

        private void RC_LoadSkin()
        {
            TormeraView.Instance.loadRingtoneCreatorSkin();
        }

        /// <summary>
        /// Must run before StartShowDialogInitProfiling, which uses the helper created here.
        /// </summary>
        public void SetMainEnteredTime(DateTime mainEnteredDateTime, int mainEnteredTicks)
        {
            m_profilingHelper = new ProfilingHelper(mainEnteredDateTime);
            m_ticksAtStartup = mainEnteredTicks;
        }

        public void InitDPISettings()
        {
            // Copies the native scaling choice into the shared GUI setting.
            BelsaTra.Utils.GUIUtils.useWinXpStyleScaling = Module1.UseWinXpStyleScaling();
            GC.KeepAlive(this);
        }

        public void AddComponentDlls(ICollection<ITormeraComponent> componentDlls)
        {
            #region Core Components

            // Core components are added first and in this order, ahead of any components the
            // caller supplies.
            tormeraComponentsList.AddComponent(new CaptureCore.CaptureCoreComponent());

            tormeraComponentsList.AddComponent(new EncodingProfiles.EncodingProfilesComponent());

            // When TormeraInfo reports the TV player, the plugins manager is not added and
            // pluginsManagerComponent stays null.
            if (!TormeraInfo.Instance.IsTormeraTVPlayer)                
            {
                pluginsManagerComponent = new PluginsManagerComponent();
                tormeraComponentsList.AddComponent(pluginsManagerComponent);
            }

            #endregion

            // Caller components are added in enumeration order, exactly as given.
            using (IEnumerator<ITormeraComponent> enumerator = componentDlls.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ITormeraComponent tormeraComponent = enumerator.Current;
                    this.tormeraComponentsList.AddComponent(tormeraComponent);
                }
            }
        }                  

        public unsafe void onFoldersListChange()
        {
            // A change in the folder list triggers a new disk space check.
            Module1.CheckDiskSpace(this.m_pTormeraDiskSpaceChecker);
            GC.KeepAlive(this);
        }

        public void StartShowDialogInitProfiling()
        {
            // Requires SetMainEnteredTime to have created the profiling helper first.
            this.m_profilingHelper.StartShowDialogProfiling();
        }

        public virtual IAudioCutter getAudioCutter()
        {
            // Created on the first request and reused on later calls.
            if (audioCutter == null)
            {
                audioCutter = new AudioCutterCoreManaged.CAudioCutterCoreWrapper();
            }
            return audioCutter;
        }

        public virtual IFingerPrintManager getFingerPrintManager()
        {
            return fingerprintManager;
        }

        public virtual void stopTormeraNotifier()
        {
            // Goes through StopTormeraNotifier, which does nothing when the notifier is null.
            this.StopTormeraNotifier();
        }

        private unsafe void SetLanguageInDll(int moduleId)
        {
            Module1.SetLanguageInDll(this.tormeraInterfacesImpl.m_pTormeraManagerImpl, moduleId);
            GC.KeepAlive(this);
        }

        private unsafe CSkinParsersManager* GetSPManager()
        {
            // Computes an address at a fixed byte offset inside the native manager without
            // allocating anything, so the result is usable only while the manager pointer is.
            return (CSkinParsersManager*)((byte*)this.GetTormeraManager() + 12);
        }

        private unsafe TormeraManagerImpl* GetTormeraManager()
        {
            return this.tormeraInterfacesImpl.m_pTormeraManagerImpl;
        }        

        public override void ShowRadioStationsRestrictionsDialog()
        {
            // With no main window there is no dialog to show.
            if (tormeraWpfWindow == null)
                return;

            tormeraWpfWindow.showStationsRestrictionsDialog();
        }

        public override List<SkinFrameStrings> getAvailableSkinList()
        {
            return TormeraView.Instance.getAvailableSkinList();
        }

        public override List<ZoomFactorStrings> getZoomFactorList()
        {
            // Returns null, not an empty list, when the window is absent.
            if (tormeraWpfWindow == null)
                return null;

            return tormeraWpfWindow.getZoomFactorList();
        }

        public override ITormeraInterfaces GetTormeraInterfaces()
        {
           return this.tormeraInterfacesImpl;
        }

        public override InterfacesCollector GetTormeraInterfacesCollector()
        {
            return tormeraInterfacesImpl;
        }
       
        public override void ShowFilterSettingsAdvancedDialog()
        {
            if (null != tormeraWpfWindow)
            {
                tormeraWpfWindow.showFilterSettingsAdvancedDialog();
            }
        }

        public override bool IsTormeraNotifierRunning()
        {
            // False when the notifier is missing; otherwise the notifier is asked.
            return zenviVoNotifier != null && zenviVoNotifier.IsRunning();
        }

        public override void StartTormeraNotifier()
        {
            if (zenviVoNotifier != null)
            {
                zenviVoNotifier.StartZenviVo(false);
            }
        }

        public override void OnTormeraNotifierReady(IntPtr hWnd)
        {
            if (zenviVoNotifier != null)
                zenviVoNotifier.OnTormeraNotifierReady(hWnd);
        }

        public override void StopTormeraNotifier()
        {
            if (zenviVoNotifier != null)
            {
                zenviVoNotifier.StopZenviVo();
            }
        }

        public override void addTormeraNotifierListener(ITormeraNotifierListener a_listener)
        {
            if (zenviVoNotifier != null)
            {
                zenviVoNotifier.addListener(a_listener);
            }
        }

        public override void removeTormeraNotifierListener(ITormeraNotifierListener a_listener)
        {
            if (zenviVoNotifier != null)
            {
                zenviVoNotifier.removeListener(a_listener);
            }
        }

        public override void setTormeraStateForCrashHandlerOnShutdown()
        {
            // Marks the crash handler state as shutdown running.
            Module1.SetTormeraStateForCrashHandler(TormeraState.TormeraState_ShutdownRunning);
            
            GC.KeepAlive(this);
        }

        public override void registerLicenseManagerListener()
        {          
            // Registers this kernel so license changes can reach
            // restartTormeraOnActiveViewChanged.
            featuresValidatorImpl.registerLicenseChangeListener(this);
        }

        public override void showLicenseDialogOnAppStart()
        {
            // true selects the start-of-app dialog and false the exit one;
            // showAppStartDialog_FromDialogAPI also passes true.
            featuresValidatorImpl.ShowLicenseDialogOnAppStartOrExit(true);
        }

        public override void showLicenseDialogOnAppEnd()
        {
            featuresValidatorImpl.ShowLicenseDialogOnAppStartOrExit(false);
        }

        public override void reloadSkin()
        {
            // The base skin reloads first, then the ringtone creator skin.
            base.reloadSkin();

            RC_LoadSkin();
        }

        public override void OnPingWarning()
        {
            // Ping warnings and errors are passed straight to native handlers.
            Module1.OnPingWarning();
            GC.KeepAlive(this);
        }

        public override void OnPingError()
        {
            Module1.OnPingError();            
            GC.KeepAlive(this);
        }

        public override void showAppStartDialog_FromDialogAPI()
        {
            featuresValidatorImpl.ShowLicenseDialogOnAppStartOrExit(true);
        }
        
        public override void DumpHeapAllocs(string header)
        {
        }

        public override void Test()
        {
            TormeraComponents.AutoRipContext.RTBusinessLogic businessLogic = AutoRip.AutoRipTormeraComponent.Instance().GetBussinessLogic() as TormeraComponents.AutoRipContext.RTBusinessLogic;
            businessLogic.TestReplaceSuggestion();
        }
	}
}
