/*
 * Wraps a native license manager so managed code can ask whether a licensed feature is allowed,
 * visible or limited, read its time and size limits, and remove or inspect licenses. The
 * constructor allocates and initializes the native object, and each query passes that pointer with
 * its arguments to a Module1 function. The object is released once, from Dispose or the finalizer,
 * and the pointer is null afterwards. A registered listener is stored both in the native object
 * and in a field, so a view change from the buy-now dialog can ask the application to restart.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using ManagedInterfaces;

using ManagedConfig;
using TormeraComponents;
using TormeraComponents.TormeraSessions;
using BelsaTra.Tormera;
using Dialog_API;

public class FeaturesValidator : LicensesManager, IFeaturesValidator, IDisposable
{
    /// <summary>
    /// Native object created in the constructor and freed in ReleaseLicenseManager; it is null
    /// after release.
    /// </summary>
    private unsafe CRSLicenseManagerImpl* m_pLicenseManager;

    private string currentLicenseKey;

    /// <summary>
    /// Set by registerLicenseChangeListener and cleared by unregisterLicenseChangeListener;
    /// ChangeViewFromBuyNowDialog calls it when a restart is requested.
    /// </summary>
    private IRSManagedLicenseManagerListener licenseManagerListener;

    public unsafe FeaturesValidator()
    {
        // The size given to new here must match the size given to delete in ReleaseLicenseManager,
        // so both change together.
        CRSLicenseManagerImpl* licenseManager = (CRSLicenseManagerImpl*)Module1.@new(40u);
        this.m_pLicenseManager = Module1.InitLicenseManager(licenseManager);
        // Keeps this object reachable until the native setup returns, so the finalizer cannot
        // release the manager during the call; the same pattern follows every native call below.
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer path: frees the native manager when Dispose was never called.
    /// </summary>
    ~FeaturesValidator()
    {
        this.Dispose(false);
    }

    private void OnDisposing()
    {
        this.ReleaseLicenseManager();
    }

    private unsafe void ReleaseLicenseManager()
    {
        // The null check together with nulling the pointer below makes a second release do
        // nothing.
        if (this.m_pLicenseManager != null)
        {
            CRSLicenseManagerImpl* licenseManager = this.m_pLicenseManager;
            // The native object is first passed to Module1.bri, and only then is its memory
            // deleted with the allocation size.
            Module1.bri(licenseManager);
            Module1.delete((void*)licenseManager, 40u);
            this.m_pLicenseManager = null;
        }
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool isFeatureAllowed(EnumTormeraFeatures feature, [MarshalAs(UnmanagedType.U1)] bool showLicenseDlg)
    {
        // Feature and dialog flag are passed on unchanged; the native side decides the answer.
        bool result = Module1.brr(this.m_pLicenseManager, feature, showLicenseDlg);
        GC.KeepAlive(this);
        bool result2 = result;
        return result2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool isFeatureVisible(EnumTormeraFeatures feature)
    {
        bool result = Module1.brq(this.m_pLicenseManager, feature);
        GC.KeepAlive(this);
        bool result2 = result;
        return result2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool isFeatureLimited(EnumTormeraFeatures feature)
    {
        bool result = Module1.brs(this.m_pLicenseManager, feature);
        GC.KeepAlive(this);
        bool result2 = result;
        return result2;
    }

    public virtual unsafe void incrementDemoCounter(EnumTormeraFeatures feature, int value, [MarshalAs(UnmanagedType.U1)] bool showLicenseDlg)
    {
        Module1.brw(this.m_pLicenseManager, feature, value, showLicenseDlg);
        GC.KeepAlive(this);
    }

    public virtual unsafe int getFeatureTimeLimit(EnumTormeraFeatures feature, [MarshalAs(UnmanagedType.U1)] bool silent)
    {
        int num = Module1.brt(this.m_pLicenseManager, feature, silent);
        GC.KeepAlive(this);
        int result = num;
        return result;
    }

    public virtual unsafe int getFeatureSizeLimit(EnumTormeraFeatures feature, [MarshalAs(UnmanagedType.U1)] bool silent)
    {
        int num = Module1.bru(this.m_pLicenseManager, feature, silent);
        GC.KeepAlive(this);
        int result = num;
        return result;
    }

    /// <summary>
    /// Leaves the native manager alone and reports the feature as unavailable through the DialogAPI
    /// singleton.
    /// </summary>
    public virtual void onLimitExceeded(EnumTormeraFeatures feature)
    {
        DialogAPI.Instance.featureUnavailable(feature);
    }

    public override unsafe void removeLicense(int serialNumberIndex)
    {
        // The int index is cast to uint, so an index of -1 arrives as 4294967295. After removal a
        // new session starts with reason LogoutCurrentAccount.
        Module1.brp(this.m_pLicenseManager, (uint)serialNumberIndex);
        TormeraSession.Instance.createNewSession(null, true, null, TormeraSessionBase.NewSessionRequestReason.LogoutCurrentAccount);
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool IsLicenseContainingAbo()
    {
        bool result;
        // This query checks the pointer first and answers false once the manager has been
        // released.
        if (this.m_pLicenseManager != null)
        {
            bool flag = Module1.bsg(this.m_pLicenseManager);
            GC.KeepAlive(this);
            result = flag;
        }
        else
        {
            GC.KeepAlive(this);
            result = false;
        }
        return result;
    }

    public override void ChangeViewFromBuyNowDialog(int newView, [MarshalAs(UnmanagedType.U1)] bool restartApp)
    {
        // Config is written and visible tabs reset only when the view really changes, while the
        // restart below depends only on restartApp; for example, moving from view 2 to view 2 with
        // restartApp true restarts without resetting tabs.
        if (CommonConfig.Instance.TormeraView != newView)
        {
            CommonConfig.Instance.TormeraView = newView;
            VisibleTabsConfig.Instance.ResetToDefaults();
        }
        if (restartApp)
        {
            this.licenseManagerListener.restartTormeraOnActiveViewChanged();
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool IsDemoLicense()
    {
        bool result = Module1.bsl(this.m_pLicenseManager);
        GC.KeepAlive(this);
        bool result2 = result;
        return result2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsGenericPremiumLicense()
    {
        List<LicenseDetailedInfo> licensesDetailedListSorted = null;
        bool result;
        LicenseDetailedInfo licenseDetailedInfo = null;
        // Only the first entry of the base class's sorted list counts: an empty list or a first
        // entry that is not premium gives false.
        licensesDetailedListSorted = base.getLicensesDetailedListSorted();
        if (licensesDetailedListSorted.Count > 0)
        {
            licenseDetailedInfo = licensesDetailedListSorted[0];
            if (licenseDetailedInfo.regtype == RSSubscriptionplanType.RSSubscriptionplanTypePremium)
            {
                result = true;
                return result;
            }
        }
        result = false;
        return result;
    }

    public unsafe void registerLicenseChangeListener(IRSManagedLicenseManagerListener listener)
    {
        {
            // The listener goes to Module1.bzb at a fixed byte offset into the native object and
            // is also kept in licenseManagerListener for restart requests.
            Module1.bzb((void*)((IntPtr)this.m_pLicenseManager + 28), listener);
            this.licenseManagerListener = listener;
            GC.KeepAlive(this);
        }
    }

    public unsafe void unregisterLicenseChangeListener()
    {
        CRSLicenseManagerImpl* ptr = this.m_pLicenseManager;
        {
            // Passing null clears the native registration at the same offset that registration
            // used.
            Module1.bzb((void*)((IntPtr)ptr + 28), null);
            this.licenseManagerListener = null;
            GC.KeepAlive(this);
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // Both branches end in ReleaseLicenseManager; the explicit path reaches it through
        // OnDisposing.
        if (A_0)
        {
            this.OnDisposing();
        }
        else
        {
            this.ReleaseLicenseManager();
        }
    }

    public sealed override void Dispose()
    {
        this.Dispose(true);
        // The finalizer is suppressed because the native object has already been released.
        GC.SuppressFinalize(this);
    }
}
