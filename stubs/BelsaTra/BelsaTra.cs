// Stand-in for the BelsaTra.Tormera and BelsaTra.Utils assemblies: the program state and the GUI scaling switch.
namespace BelsaTra.Tormera
{
    public enum TormeraState
    {
        TormeraState_Running,
        TormeraState_ShutdownRunning
    }
}

namespace BelsaTra.Utils
{
    public static class GUIUtils
    {
        public static bool useWinXpStyleScaling;
    }
}
