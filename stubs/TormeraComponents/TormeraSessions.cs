// Stand-in for the TormeraComponents assembly: the host's user session.
using System;

namespace TormeraComponents.TormeraSessions
{
    internal class TormeraSessionBase
    {
        public enum NewSessionRequestReason
        {
            LogoutCurrentAccount
        }
    }

    internal class TormeraSession : TormeraSessionBase
    {
        public static TormeraSession Instance { get; } = new TormeraSession();

        public void createNewSession(object account, bool showLogin, object owner, NewSessionRequestReason reason)
        {
            Console.WriteLine("TormeraSession: create new session (" + reason + ")");
        }
    }
}
