/*
 * Takes ownership of the native IMovieTagger pointer given to its constructor. It frees that
 * pointer with Module1.delete on Dispose, or in the finalizer if Dispose was never called. The
 * field is nulled after freeing, so repeated disposal does nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using TormeraComponents;

internal partial class MovieAutotaggerWrapper : IMovieAutotagger, IDisposable
{
    public unsafe MovieAutotaggerWrapper(IMovieTagger* pMovieTagger)
    {
        // The caller must not free this pointer afterwards, because the wrapper deletes it.
        this.m_pMovieTagger = pMovieTagger;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        ReleaseMovieTagger();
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

    private unsafe void ReleaseMovieTagger()
    {
        if (m_pMovieTagger != null)
        {
            Module1.delete(m_pMovieTagger, (uint)sizeof(IMovieTagger));
            m_pMovieTagger = null;
        }
    }

    private unsafe IMovieTagger* m_pMovieTagger;
}
