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
        string b = currentTormeraProxyString;
        return b;
    }

    private ICredentials credentials;
    private string currentTormeraProxyString;
    private Uri currentTormeraProxyUri;
    private int requestsCounter;
    private ulong lastProxyCheck;
}
