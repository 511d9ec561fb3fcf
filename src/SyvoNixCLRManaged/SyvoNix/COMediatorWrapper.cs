/*
 * Holds a native ICOMediator pointer handed to the constructor in an unsafe field; Dispose runs
 * only an empty managed-release step and finalizer suppression, and leaves every pointer field as
 * it was.
 */
using System;
using ManagedInterfaces;

public class COMediatorWraper : ICOMediatorManaged, IDisposable
{
    public unsafe COMediatorWraper(ICOMediator* mediator)
    {
        m_pMediator = mediator;
    }

    void ReleaseManagedResources()
    {}

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
            ReleaseManagedResources();
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    private unsafe ICOMediator* m_pMediator;
    private unsafe ICOInitiator* m_Initiator;
    private unsafe ICODisturber* m_Disturber;
}
