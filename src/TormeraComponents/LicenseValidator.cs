/*
 * Installs a LicenseValidatorImpl as the shared LicenseValidator.Instance. The class adds nothing
 * to its base.
 */
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using TormeraComponents;

internal class LicenseValidatorImpl : LicenseValidator
{
    public static void CreateInstance()
    {
        LicenseValidator.Instance = new LicenseValidatorImpl();
    }

    public LicenseValidatorImpl()
    {}
}
