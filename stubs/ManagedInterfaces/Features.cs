// Stand-in for the ManagedInterfaces assembly: the features the licence decides on and the validator interface the host asks.
namespace ManagedInterfaces
{
    public enum EnumTormeraFeatures
    {
        FeatureCapture,
        FeatureAudioSource,
        FeatureAutotagger,
        FeatureAudioPlatform,
        featureTormeraOnline,
        FeatureConvert
    }

    public interface IFeaturesValidator
    {
        bool isFeatureAllowed(EnumTormeraFeatures feature, bool showLicenseDlg);

        bool isFeatureVisible(EnumTormeraFeatures feature);

        bool isFeatureLimited(EnumTormeraFeatures feature);

        void incrementDemoCounter(EnumTormeraFeatures feature, int value, bool showLicenseDlg);

        int getFeatureTimeLimit(EnumTormeraFeatures feature, bool silent);

        int getFeatureSizeLimit(EnumTormeraFeatures feature, bool silent);

        void onLimitExceeded(EnumTormeraFeatures feature);
    }
}
