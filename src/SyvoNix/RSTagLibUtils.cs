/*
 * Declares the RSTagLibUtils class, internal by default, in the SyvoNix namespace.
 */
using log4net;
using ManagedInterfaces;
using CaptureCore;
using BelsaTra.Utils;
using BelsaTra.Tormera;
using TormeraComponents;
using BelsaTra;

namespace SyvoNix
{
    class RSTagLibUtils
    {
    }
}
