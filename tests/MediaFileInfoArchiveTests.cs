using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace SyvoNix.Tests
{
    public class MediaFileInfoArchiveTests
    {
        private static unsafe void Serialize(CMediaFileInfoArray* array, Stream stream, uint mode)
        {
            CArchive ar = default;
            GCHandle handle = GCHandle.Alloc(stream);
            *(int*)&ar = ((IntPtr)handle).ToInt32();
            ar.m_nMode = mode;
            try
            {
                Module1.MediaFileInfoArraySerialize(array, &ar);
            }
            finally
            {
                handle.Free();
            }
        }

        private static unsafe void Load(Stream stream)
        {
            CMediaFileInfoArray array = default;
            try
            {
                Serialize(&array, stream, 1u);
            }
            finally
            {
                Module1.MediaFileInfoArraySetSize(&array, 0, -1);
            }
        }

        [Fact]
        public unsafe void RoundTripsThroughAnArchiveAndRejectsATruncatedOne()
        {
            CMediaFileInfoArray stored = default;
            CMediaFileInfoArray loaded = default;
            try
            {
                Module1.MediaFileInfoArraySetSize(&stored, 3, -1);
                for (int i = 0; i < 3 * 1048; i++)
                {
                    ((byte*)stored.m_pData)[i] = (byte)(i * 7);
                }
                MemoryStream stream = new MemoryStream();
                Serialize(&stored, stream, 0u);
                Assert.Equal(2 + 3 * 1048, stream.Length);

                stream.Position = 0;
                Serialize(&loaded, stream, 1u);
                Assert.Equal(3, loaded.m_nSize);
                for (int i = 0; i < 3 * 1048; i++)
                {
                    Assert.Equal((byte)(i * 7), ((byte*)loaded.m_pData)[i]);
                }

                Assert.Throws<IOException>(() => Load(new MemoryStream(stream.ToArray(), 0, 2 + 2 * 1048)));
                Assert.Throws<IOException>(() => Load(new MemoryStream(new byte[1])));
            }
            finally
            {
                Module1.MediaFileInfoArraySetSize(&stored, 0, -1);
                Module1.MediaFileInfoArraySetSize(&loaded, 0, -1);
            }
        }
    }
}
