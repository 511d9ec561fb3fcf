/*
 * Owns a native IAutotag pointer and frees it with Module1.delete when disposed or finalized. The
 * field is nulled after freeing, so a second release finds null and frees nothing twice.
 */
using System;
using System.Runtime.ExceptionServices;
using TormeraComponents;

internal partial class LyricsAutotaggerWrapper : ILyricsAutotagger, IDisposable
{
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        ReleaseAutotag();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~LyricsAutotaggerWrapper()
    {
        Dispose(false);
    }

    private unsafe void ReleaseAutotag()
    {
        if (m_pAutotag != null)
        {
            Module1.delete(m_pAutotag, (uint)sizeof(IAutotag));
            m_pAutotag = null;
        }
    }

    private unsafe IAutotag* m_pAutotag;
}
