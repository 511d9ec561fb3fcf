// Stand-in for the ManagedInterfaces assembly: the host's listener for the Tormera Notifier.
namespace ManagedInterfaces
{
    public interface ITormeraNotifierListener
    {
        void onTormeraNotifierStopped();
    }
}
