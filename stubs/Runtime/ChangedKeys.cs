// Stand-in for the C++ standard library: the set of changed settings keys handed to the config listeners.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ip
    {
    }
}
