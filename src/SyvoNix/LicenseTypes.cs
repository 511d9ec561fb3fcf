using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CRSLicenseManagerImpl
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct SRSLicenseInfo
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct CRSLicenseValidator
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct id
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ie
{
}

internal enum FeatureLimitationType
{
    FeatureNotAvailable,
    FeatureDemo,
    FeatureFull
}

internal enum eRSProduct
{
    Tormera
}

namespace RSLicense
{
    internal enum eTormeraFeatures
    {
    }
}
