// Stand-in for the TormeraComponents assembly: the licence base classes, the licence listener and the demo-counter cache.
using System;
using System.Collections.Generic;
using ManagedInterfaces;

namespace TormeraComponents
{
    public interface IRSManagedLicenseManagerListener
    {
        void restartTormeraOnActiveViewChanged();
    }

    internal class FeatureLimitations
    {
        private readonly Dictionary<EnumTormeraFeatures, uint> demoCounters = new Dictionary<EnumTormeraFeatures, uint>();

        public bool getDemoCounter(EnumTormeraFeatures feature, ref uint counter)
        {
            return demoCounters.TryGetValue(feature, out counter);
        }

        public void setDemoCounter(EnumTormeraFeatures feature, uint counter)
        {
            demoCounters[feature] = counter;
        }
    }

    public enum RSSubscriptionplanType
    {
        RSSubscriptionplanTypePremium
    }

    public class LicenseDetailedInfo
    {
        public RSSubscriptionplanType regtype;
    }

    public abstract class LicensesManager
    {
        public abstract void removeLicense(int serialNumberIndex);

        public abstract bool IsLicenseContainingAbo();

        public abstract void ChangeViewFromBuyNowDialog(int newView, bool restartApp);

        public abstract bool IsDemoLicense();

        public abstract bool IsGenericPremiumLicense();

        public abstract void Dispose();

        public List<LicenseDetailedInfo> getLicensesDetailedListSorted()
        {
            return new List<LicenseDetailedInfo>();
        }

        public void ShowLicenseDialogOnAppStartOrExit(bool onAppStart)
        {
            Console.WriteLine("Licence dialog: show on app " + (onAppStart ? "start" : "exit"));
        }
    }

    internal abstract class LicenseValidator
    {
        public static LicenseValidator Instance { get; set; }
    }
}
