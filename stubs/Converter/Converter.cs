// Stand-in for the Converter assembly: the interfaces the kernel hands on.
namespace Converter
{
    public interface IConverterService
    {
    }

    public interface IConverterTrackCollectionAdder
    {
    }
}
