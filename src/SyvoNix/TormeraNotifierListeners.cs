/*
 * Keeps a list of ITormeraNotifierListener objects and tells each one when the notifier process
 * stops. add and remove lock on the list itself. notifyTormeraNotifierStopped copies the list
 * under that lock and calls the listeners outside it. A callback can therefore add or remove
 * listeners without deadlock, and those changes take effect from the next notification.
 */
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

    public void add(ITormeraNotifierListener listener)
    {
        lock (m_listeners)
        {
            // Duplicates are allowed: a listener added twice is notified twice, and one remove
            // call takes out only one entry.
            m_listeners.Add(listener);
        }
    }

    public void remove(ITormeraNotifierListener listener)
    {
        lock (m_listeners)
        {
            m_listeners.Remove(listener);
        }
    }

    public void notifyTormeraNotifierStopped()
    {
        List<ITormeraNotifierListener> listeners;
        lock (m_listeners)
        {
            listeners = new List<ITormeraNotifierListener>(m_listeners);
        }
        foreach (ITormeraNotifierListener listener in listeners)
        {
            listener.onTormeraNotifierStopped();
        }
    }

    private IList<ITormeraNotifierListener> m_listeners;
}
