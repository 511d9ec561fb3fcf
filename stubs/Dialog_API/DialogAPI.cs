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
    }
}
