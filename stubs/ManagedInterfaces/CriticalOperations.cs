// Stand-in for the ManagedInterfaces assembly: the critical-operation interfaces that the mediator connects.
namespace ManagedInterfaces
{
    internal enum CriticalOperationType
    {
        Recording
    }

    internal interface ICODisturberManaged
    {
        bool isDisturbing(CriticalOperationType type);

        void onCOInitiated(CriticalOperationType type);

        void onCOFinalized(CriticalOperationType type);
    }

    internal interface ICOInitiatorManaged
    {
        void onCODisturbed();
    }

    internal interface ICOMediatorManaged
    {
    }
}
