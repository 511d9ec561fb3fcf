// The host's part, as a console program: what the Tormera WPF program does with the kernel at start, while it runs and at the end.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using ManagedInterfaces;
using SyvoNix;
using TormeraComponents;

class NotifierListener : ITormeraNotifierListener
{
    public void onTormeraNotifierStopped()
    {
        Console.WriteLine("host: the notifier stopped");
    }
}

class Program
{
    static void Main()
    {
        Trace.Listeners.Add(new ConsoleTraceListener());
        SetupCrashHandlerManagedWrapper.InstallCrashHandlers();
        ICommonConfig commonConfig = TormeraConfigImpl.CreateTormeraConfigImpl().getCommonConfig();

        ManagedKernel kernel = new ManagedKernel();
        kernel.SetMainEnteredTime(DateTime.Now, Environment.TickCount);
        kernel.InitDPISettings();
        kernel.AddComponentDlls(new List<ITormeraComponent>());
        kernel.registerLicenseManagerListener();
        kernel.StartShowDialogInitProfiling();
        kernel.showLicenseDialogOnAppStart();

        commonConfig.MusicUniverseDataFileVersion = commonConfig.MusicUniverseDataFileVersion + 1;
        Console.WriteLine("settings: MusicUniverseDataFileVersion is now " + commonConfig.MusicUniverseDataFileVersion + ", temp folder " + commonConfig.getTempFolder());

        IFeaturesValidator features = kernel.GetTormeraInterfaces().getFeaturesValidator();
        Console.WriteLine("licence: capture visible " + features.isFeatureVisible(EnumTormeraFeatures.FeatureCapture) + ", limited " + features.isFeatureLimited(EnumTormeraFeatures.FeatureCapture) + ", allowed " + features.isFeatureAllowed(EnumTormeraFeatures.FeatureCapture, true));
        Console.WriteLine("licence: convert visible " + features.isFeatureVisible(EnumTormeraFeatures.FeatureConvert));

        kernel.addTormeraNotifierListener(new NotifierListener());
        kernel.StartTormeraNotifier();
        Console.WriteLine("notifier running: " + kernel.IsTormeraNotifierRunning());
        kernel.StopTormeraNotifier();
        Thread.Sleep(500);
        Console.WriteLine("notifier running: " + kernel.IsTormeraNotifierRunning());

        kernel.onFoldersListChange();
        kernel.ShowRadioStationsRestrictionsDialog();
        kernel.OnPingWarning();
        kernel.reloadSkin();
        kernel.Test();
        Console.WriteLine("audio cutter: " + kernel.getAudioCutter());

        kernel.setTormeraStateForCrashHandlerOnShutdown();
        kernel.showLicenseDialogOnAppEnd();
        kernel.Dispose();
    }
}
