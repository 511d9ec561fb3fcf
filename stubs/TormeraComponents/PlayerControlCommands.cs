// Stand-in for the TormeraComponents assembly: the host's player controls.
using System;

namespace TormeraComponents
{
    internal static class PlayerControlCommands
    {
        internal enum PlayerControlCommand
        {
        }

        public static void ExecutePlayerCommand(PlayerControlCommand command)
        {
            Console.WriteLine("PlayerControlCommands: execute player command " + (uint)command);
        }
    }
}
