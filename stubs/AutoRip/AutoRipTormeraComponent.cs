// Stand-in for the AutoRip assembly: its component and business logic (the host's part; it prints what it is asked).
using System;
using TormeraComponents.AutoRipContext;

namespace AutoRip
{
    public class AutoRipTormeraComponent
    {
        private static readonly AutoRipTormeraComponent instance = new AutoRipTormeraComponent();
        private readonly RTBusinessLogic businessLogic = new RTBusinessLogic();

        public static AutoRipTormeraComponent Instance()
        {
            return instance;
        }

        public object GetBussinessLogic()
        {
            return businessLogic;
        }
    }
}

namespace TormeraComponents.AutoRipContext
{
    public class RTBusinessLogic
    {
        public void TestReplaceSuggestion()
        {
            Console.WriteLine("AutoRip: test the replace suggestion");
        }
    }
}
