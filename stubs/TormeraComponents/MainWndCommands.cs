// Stand-in for the TormeraComponents assembly: the commands of the host's main window.
using System;

namespace TormeraComponents
{
    internal class MainWndCommands
    {
        internal enum MinimizeBehavior
        {
        }

        private static readonly MainWndCommands instance = new MainWndCommands();

        private bool stopAllCommandAvailable;

        public static MainWndCommands Instance
        {
            get { return instance; }
        }

        public event EventHandler StopAllCommandAvailableChanged;

        public bool StopAllCommandAvailable
        {
            get { return stopAllCommandAvailable; }
            set
            {
                if (stopAllCommandAvailable == value)
                    return;
                stopAllCommandAvailable = value;
                StopAllCommandAvailableChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Activate()
        {
            Console.WriteLine("MainWndCommands: activate the main window");
        }

        public void activateAndShowUpdateDialog()
        {
            Console.WriteLine("MainWndCommands: activate the main window and show the update dialog");
        }

        public void StopAll()
        {
            Console.WriteLine("MainWndCommands: stop all");
        }

        public void ChangeMinimizeBehavior(MinimizeBehavior behavior)
        {
            Console.WriteLine("MainWndCommands: change the minimize behavior to " + (uint)behavior);
        }

        public void Minimize()
        {
            Console.WriteLine("MainWndCommands: minimize the main window");
        }

        public void Close()
        {
            Console.WriteLine("MainWndCommands: close the main window");
        }
    }
}
