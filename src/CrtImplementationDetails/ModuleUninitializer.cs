/*
 * Keeps one process-wide stack of cleanup delegates and runs them when the current AppDomain
 * unloads or the process exits. The static constructor creates the lock and the singleton, and the
 * singleton's constructor subscribes one handler to both events. AddHandler pushes delegates and
 * SingletonDomainUnload walks the stack, both under the same lock. Because a Stack enumerates from
 * the top, the most recently added handler runs first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Security;

namespace CrtImplementationDetails
{
    // Singleton class for registering module uninitializers that take
    // care of releasing managed resources in mixed modules.
    //
    // Code sample:
    //
    //   ModuleUninitializer._ModuleUninitializer.AddHandler(new EventHandler(OnCleanup));
    //
    internal class ModuleUninitializer : Stack
    {

        internal static ModuleUninitializer _ModuleUninitializer;
        /// <summary>
        /// Shared by AddHandler and SingletonDomainUnload, so adding a handler and running the
        /// handlers never overlap.
        /// </summary>
        private static object _lock; // object instance to lock when getting singleton reference

        #region Uninitialize Event Handlers

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // lockTaken becomes true only if the lock is acquired, so the finally block
                // releases only a lock that is actually held.
                Monitor.Enter(_lock, ref lockTaken);

                // Prepares the delegate ahead of time so it can later run inside the constrained
                // region during unload.
                RuntimeHelpers.PrepareDelegate(handler);

                Push(handler);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(_lock);
            }
        }

        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(_lock, ref lockTaken);

                // all flavors of UnloadDomain
                foreach (EventHandler handler in this)
                    handler(source, arguments);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(_lock);
            }
        } // ~SingletonDomainUnload

        #endregion

        // explicit static constructor to tell C# compiler not to mark type as beforefieldinit
        //
        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock is assigned here, before the instance exists, so AddHandler can never enter
            // a null lock.
            _lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
          : base()
        {
            EventHandler handler = new System.EventHandler(SingletonDomainUnload);
            // The same delegate is attached to both events, so either kind of shutdown reaches
            // SingletonDomainUnload.
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    } // ~ModuleUninitializer
}
