// Stand-in for the PostProcessing assembly: the interface the kernel hands on.
namespace PostProcessing
{
    public interface IPostProcessing
    {
    }
}
