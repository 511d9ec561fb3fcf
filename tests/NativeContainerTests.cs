using Xunit;

namespace SyvoNix.Tests
{
    public unsafe class NativeContainerTests
    {
        private static void Assign(std.WString* s, string value, char* heap)
        {
            char* data = s->_Buf;
            s->_Myres = 7u;
            if (value.Length >= 8)
            {
                data = heap;
                *(char**)s = heap;
                s->_Myres = (uint)value.Length;
            }
            for (int i = 0; i < value.Length; i++)
                data[i] = value[i];
            data[value.Length] = '\0';
            s->_Mysize = (uint)value.Length;
        }

        [Fact]
        public void WideStringsCompareByCharactersThenByLength()
        {
            std.WString left, right;
            char* leftHeap = stackalloc char[32];
            char* rightHeap = stackalloc char[32];

            Assign(&left, "abc", leftHeap);
            Assign(&right, "abcd", rightHeap);
            Assert.True(Module1.WStringLess(&left, &right));
            Assert.False(Module1.WStringLess(&right, &left));
            Assert.False(Module1.WStringLess(&left, &left));

            Assign(&left, "Recording 2", leftHeap);
            Assign(&right, "Recording 10", rightHeap);
            Assert.False(Module1.WStringLess(&left, &right));
            Assert.True(Module1.WStringLess(&right, &left));
            fixed (char* text = "Recording 2")
                Assert.True(Module1.WStringEquals(&left, text));
            fixed (char* text = "ing 1")
                Assert.Equal(6u, Module1.WStringFind(&right, text, 0u));
        }

        [Fact]
        public void VectorTidyReleasesStorageOfEverySizeAndClearsThePointers()
        {
            foreach (uint capacity in new[] { 0u, 16u, 2000u })
            {
                std.UIntVector vector;
                std.VectorPointers* pointers = (std.VectorPointers*)&vector;
                uint* first = capacity == 0u ? null : Module1.UIntAllocate(null, capacity);
                pointers->_Myfirst = first;
                pointers->_Mylast = first;
                pointers->_Myend = first + capacity;

                Module1.UIntVectorDestroy(&vector);

                Assert.True(pointers->_Myfirst == null && pointers->_Mylast == null && pointers->_Myend == null);
            }
        }
    }
}
