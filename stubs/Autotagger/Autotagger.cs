// Stand-in for the native tagging engine: the tagger objects the autotagger wrappers hold, and the functions that create them.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IAutotag
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IMovieTagger
{
}

internal struct CAutotagger
{
}

internal unsafe partial class Module1
{
	internal static IAutotag* NewAutotagInstance()
	{
		IAutotag* autotag = (IAutotag*)@new((uint)sizeof(IAutotag));
		*(int*)autotag = 0;
		return autotag;
	}

	internal static IMovieTagger* NewMovieTagger()
	{
		IMovieTagger* movieTagger = (IMovieTagger*)@new((uint)sizeof(IMovieTagger));
		*(int*)movieTagger = 0;
		return movieTagger;
	}
}
