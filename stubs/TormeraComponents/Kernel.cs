// Stand-in for the TormeraComponents assembly: the kernel's base class, the component list and the host's views (these print what they are asked).
using System;
using System.Collections.Generic;
using ManagedInterfaces;

namespace TormeraComponents
{
    public interface ITormeraComponent
    {
    }

    public interface IFingerPrintManager
    {
    }

    public interface ILyricsAutotagger
    {
    }

    public interface IMovieAutotagger
    {
    }

    public class SkinFrameStrings
    {
    }

    public class ZoomFactorStrings
    {
    }

    public class TormeraComponentsList : List<ITormeraComponent>
    {
        public void AddComponent(ITormeraComponent component)
        {
            Add(component);
        }
    }

    public class TormeraInfo
    {
        public static TormeraInfo Instance { get; } = new TormeraInfo();

        public bool HasConvert { get; set; }

        public bool IsTormeraTVPlayer { get; set; }
    }

    public class TormeraView
    {
        public static TormeraView Instance { get; } = new TormeraView();

        public List<SkinFrameStrings> getAvailableSkinList()
        {
            Console.WriteLine("TormeraView: list the available skins");
            return new List<SkinFrameStrings>();
        }

        public void loadRingtoneCreatorSkin()
        {
            Console.WriteLine("TormeraView: load the ringtone creator's skin");
        }

        public void restartTormera()
        {
            Console.WriteLine("TormeraView: restart Tormera for the new view");
        }
    }

    public class TormeraWpfMainWindow
    {
        public void showStationsRestrictionsDialog()
        {
            Console.WriteLine("Main window: show the radio stations restrictions dialog");
        }

        public List<ZoomFactorStrings> getZoomFactorList()
        {
            Console.WriteLine("Main window: list the zoom factors");
            return new List<ZoomFactorStrings>();
        }

        public void showFilterSettingsAdvancedDialog()
        {
            Console.WriteLine("Main window: show the advanced filter settings dialog");
        }
    }

    public abstract class SyvoNixBase : ISyvoNix
    {
        public abstract bool IsTormeraNotifierRunning();
        public abstract InterfacesCollector GetTormeraInterfacesCollector();
        public abstract ITormeraInterfaces GetTormeraInterfaces();
        public abstract List<SkinFrameStrings> getAvailableSkinList();
        public abstract List<ZoomFactorStrings> getZoomFactorList();
        public abstract void addTormeraNotifierListener(ITormeraNotifierListener a_listener);
        public abstract void removeTormeraNotifierListener(ITormeraNotifierListener a_listener);
        public abstract void DumpHeapAllocs(string header);
        public abstract void OnPingError();
        public abstract void OnPingWarning();
        public abstract void OnTormeraNotifierReady(IntPtr hWnd);
        public abstract void registerLicenseManagerListener();
        public abstract void setTormeraStateForCrashHandlerOnShutdown();
        public abstract void showAppStartDialog_FromDialogAPI();
        public abstract void ShowFilterSettingsAdvancedDialog();
        public abstract void showLicenseDialogOnAppEnd();
        public abstract void showLicenseDialogOnAppStart();
        public abstract void ShowRadioStationsRestrictionsDialog();
        public abstract void StartTormeraNotifier();
        public abstract void StopTormeraNotifier();
        public abstract void Test();

        public virtual void reloadSkin()
        {
            Console.WriteLine("Host: reload the skin");
        }
    }
}
