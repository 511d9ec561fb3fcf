using log4net;
using Logging;
using Utils;

using TormeraComponents;
using TormeraComponents.AutoRipContext;
using BelsaTra.BaseServices.DebugUtils.Mem;

internal class FingerprintManagerWrapper : IFingerPrintManager
{
    private unsafe CFingerprintManager* m_pFingerprintManager;
}
