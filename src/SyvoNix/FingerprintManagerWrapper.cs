/*
 * Implements IFingerPrintManager around a private pointer to a native CFingerprintManager.
 */
using log4net;

using TormeraComponents;
using TormeraComponents.AutoRipContext;

internal class FingerprintManagerWrapper : IFingerPrintManager
{
    private unsafe CFingerprintManager* m_pFingerprintManager;
}
