using System;
using System.Runtime.ExceptionServices;
using TormeraComponents;

internal partial class MovieAutotaggerWrapper : IMovieAutotagger, IDisposable
{
    public unsafe MovieAutotaggerWrapper(IMovieTagger* pMovieTagger)
    {
        this.m_pMovieTagger = pMovieTagger;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        dbf();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~MovieAutotaggerWrapper()
    {
        Dispose(false);
    }

    private unsafe IMovieTagger* m_pMovieTagger;
}
