// Stand-in for the Dialog_API assembly: the host's dialogs.
using System;
using ManagedInterfaces;

namespace Dialog_API
{
    internal class DialogAPI
    {
        public static DialogAPI Instance { get; } = new DialogAPI();

        public void featureUnavailable(EnumTormeraFeatures feature)
        {
            Console.WriteLine("DialogAPI: feature unavailable: " + feature);
        }

        public void showServerPingWarning()
        {
            Console.WriteLine("DialogAPI: warn that the server answers pings slowly");
        }

        public void showServerPingError()
        {
            Console.WriteLine("DialogAPI: report that the server does not answer pings");
        }

        public void showDiskSpaceNotification(string message)
        {
            Console.WriteLine("DialogAPI: disk space: " + message);
        }
    }
}
