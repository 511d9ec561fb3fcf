/*
 * Keeps the system proxy address that Windows would use for a fixed probe URL, checking it again
 * at most once a minute. The constructor clears the state and does a first lookup.
 * getHttpProxyValue checks whether a refresh is due and then returns the cached "host:port", or an
 * empty string when no proxy applies.
 */
using ManagedInterfaces;
using MetaWeb.Config;
using System;
using System.Net;


public partial class TormeraHttpProxy : ITormeraHttpProxy
{
    public TormeraHttpProxy()
    {
        credentials = null;
        requestsCounter = 0;
        currentTormeraProxyString = string.Empty;
        currentTormeraProxyUri = null;
        lastProxyCheck = 0;

        EnsureProxyIsRecentEnough();
    }

    public ICredentials Credentials
    {
        get
        {
            return credentials;
        }
        set
        {
            credentials = value;
        }
    }
    public string getHttpProxyValue()
    {
        EnsureProxyIsRecentEnough();
        return currentTormeraProxyString;
    }

    private void EnsureProxyIsRecentEnough()
    {
        // Milliseconds since DateTime's epoch. Because lastProxyCheck starts at 0, the first call
        // always passes the interval test and does a lookup.
        ulong now = (ulong)(DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond);
        // For example, a check at 1,000,000 ms skips lookups until 1,060,000 ms.
        if (now - lastProxyCheck < ProxyCheckInterval)
            return;

        // The stamp is set before the lookup, so every result, including "no proxy", is kept for
        // the whole interval.
        lastProxyCheck = now;
        Uri probe = new Uri("http://tormera.com/");
        Uri proxy = WebRequest.GetSystemWebProxy().GetProxy(probe);
        // GetProxy hands back the destination itself when the request would go direct, so that
        // case means "no proxy" here.
        if (proxy == null || proxy == probe)
        {
            currentTormeraProxyUri = null;
            currentTormeraProxyString = string.Empty;
        }
        else
        {
            currentTormeraProxyUri = proxy;
            currentTormeraProxyString = proxy.Host + ":" + proxy.Port;
        }
    }

    private const ulong ProxyCheckInterval = 60000;

    private ICredentials credentials;
    private string currentTormeraProxyString;
    private Uri currentTormeraProxyUri;
    private int requestsCounter;
    private ulong lastProxyCheck;
}
