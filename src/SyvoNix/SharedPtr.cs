/*
 * Mirrors an 8-byte native shared pointer; Destroy reads the count at byte 4 and releases it only
 * when it is nonzero.
 */
using System.Runtime.InteropServices;

namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SharedPtr
    {
        public static unsafe void Destroy(SharedPtr* pointer)
        {
            detail.shared_count* count = (detail.shared_count*)((byte*)pointer + 4);
            if (*(int*)count != 0)
            {
                Module1.ReleaseSharedCount(*(int*)count);
            }
        }
    }
}
