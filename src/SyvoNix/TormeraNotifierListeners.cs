using System;
using System.Collections.Generic;
using ManagedInterfaces;

public partial class TormeraNotifierListeners: IDisposable
{
    public TormeraNotifierListeners()
    {
        m_listeners = new List<ITormeraNotifierListener>();
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~TormeraNotifierListeners()
    {
        Dispose(false);
    }

    private IList<ITormeraNotifierListener> m_listeners;
}
