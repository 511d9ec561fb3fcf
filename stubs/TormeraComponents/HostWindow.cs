// Stand-in for the TormeraComponents assembly and the host: the program status, the splash screen and the main-window helpers.
using System;

namespace TormeraComponents
{
    internal class TormeraStatus
    {
        internal static TormeraStatus Instance { get; } = new TormeraStatus();

        internal bool IsCriticalOperationInProgress { get; set; }
    }

    internal interface IRSSplashScreen
    {
        void splashSubText(string text);
    }

    internal class MainWindowAsyncHelper
    {
        internal void MinimizeOrRestoreMainWndAsync(bool minimize)
        {
            Console.WriteLine("MainWindow: " + (minimize ? "minimize" : "restore") + " the main window");
        }

        internal void MoveMainWndToBottomRightAsync()
        {
            Console.WriteLine("MainWindow: move the main window to the bottom right");
        }
    }

    internal class CloseApplicationHelper
    {
        internal void invokeCloseApplication()
        {
            Console.WriteLine("MainWindow: close the application");
        }
    }
}

namespace TormeraComponents.Utils
{
    internal class SplashScreenHelper : IRSSplashScreen
    {
        internal static SplashScreenHelper Instance { get; } = new SplashScreenHelper();

        public void splashSubText(string text)
        {
            Console.WriteLine("SplashScreen: show sub text: " + text);
        }
    }
}
