using System;
using System.Threading;
using ManagedInterfaces;
using Xunit;
using ZenviVo;

namespace SyvoNix.Tests
{
    public class NotifierTests
    {
        private class StopListener : ITormeraNotifierListener
        {
            public readonly ManualResetEventSlim Stopped = new ManualResetEventSlim();

            public void onTormeraNotifierStopped()
            {
                Stopped.Set();
            }
        }

        private static unsafe bool Dispatch(ZenviVoCommandDispatcher dispatcher, int commandId, uint parameter)
        {
            int* copyData = stackalloc int[3];
            copyData[0] = commandId;
            copyData[1] = (int)parameter;
            copyData[2] = 9;
            return dispatcher.DispatchCommand(IntPtr.Zero, (IntPtr)copyData);
        }

        [Fact]
        public void KernelStartsTheNotifierAndListenerHearsItStop()
        {
            var kernel = new ManagedKernel();
            var listener = new StopListener();
            kernel.addTormeraNotifierListener(listener);

            kernel.StartTormeraNotifier();
            bool running = kernel.IsTormeraNotifierRunning();
            kernel.StopTormeraNotifier();

            Assert.True(running);
            Assert.True(listener.Stopped.Wait(10000));
            Assert.False(kernel.IsTormeraNotifierRunning());
        }

        [Fact]
        public void DispatchCommandDrivesTheCommandOfEachIdWithItsParameter()
        {
            var dispatcher = new ZenviVoCommandDispatcher(new ZenviVoNotifier());

            string output = TestConsole.CaptureConsole(() =>
            {
                Assert.True(Dispatch(dispatcher, (int)ZenviVoCommand.ShowTormera, 0));
                Assert.True(Dispatch(dispatcher, (int)ZenviVoCommand.ShowUpdateDialog, 0));
                Assert.True(Dispatch(dispatcher, (int)ZenviVoCommand.PlayerCommand, 2));
                Assert.True(Dispatch(dispatcher, (int)ZenviVoCommand.StopAll, 0));
                Assert.True(Dispatch(dispatcher, (int)ZenviVoCommand.ChangeMinimizeBehavior, 1));
                Assert.True(Dispatch(dispatcher, (int)ZenviVoCommand.Minimize, 0));
                Assert.True(Dispatch(dispatcher, (int)ZenviVoCommand.Shutdown, 0));
            });

            Assert.Equal(new[]
            {
                "MainWndCommands: activate the main window",
                "MainWndCommands: activate the main window and show the update dialog",
                "PlayerControlCommands: execute player command 2",
                "MainWndCommands: stop all",
                "MainWndCommands: change the minimize behavior to 1",
                "MainWndCommands: minimize the main window",
                "MainWndCommands: close the main window",
                ""
            }, output.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }

        [Fact]
        public void DispatchCommandDoesNotHandleAnUnknownId()
        {
            var dispatcher = new ZenviVoCommandDispatcher(new ZenviVoNotifier());
            bool handled = true;

            string output = TestConsole.CaptureConsole(() => handled = Dispatch(dispatcher, 0, 0) || Dispatch(dispatcher, (int)ZenviVoCommand.Shutdown + 1, 0));

            Assert.False(handled);
            Assert.Equal("", output);
        }
    }
}
